/*
 * Shows a transparent modal activity in which the user picks a sort order or filter values from an
 * expandable list, then returns the choice as a comma-separated string under RESULT_DATA_KEY. In
 * filter mode the caller fills the static Filters before starting it; sort mode replaces Filters
 * with Util.GetSorters(). The adapter's SelectedFlag holds one child index per group, with -1
 * meaning none. Finish clears Filters.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using pt.dorrerel.mobile.ModelAdapters;
using System;
using System.Collections.Generic;

namespace pt.dorrerel.mobile
{
	[Activity(Theme = "@style/Theme.Transparent", LaunchMode = LaunchMode.SingleTop)]
	class FragmentSearchAction : Activity
	{
		/// <summary>
		/// A static handoff from the caller; it must be set before a non-Sort start and is null
		/// again after Finish.
		/// </summary>
		public static List<Model.Filter> Filters { get; set; }
		public const string SEARCH_ACTION_KEY = "search_action";
		public const string RESULT_DATA_KEY = "result_data";

		private SearchActionListAdapter adapter;
		private SearchAction action;
		private ExpandableListView dataList;

		public FragmentSearchAction() : base()
		{
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			this.SetContentView(Resource.Layout.FragmentSearchAction);

			ImageButton btnCancel = this.FindViewById<ImageButton>(Resource.Id.btnCancel);
			btnCancel.Click += this.btnCancel_Click;
			
			Button btnApply = this.FindViewById<Button>(Resource.Id.btnApply);
			btnApply.Click += this.btnApply_Click;

			ImageButton btnClear = this.FindViewById<ImageButton>(Resource.Id.btnClear);
			btnClear.Click += this.btnClear_Click;

			// Sort is the default when the intent carries no action; the int goes through its
			// string form into the enum.
			this.action = (SearchAction)Enum.Parse(typeof(SearchAction), this.Intent.GetIntExtra(FragmentSearchAction.SEARCH_ACTION_KEY, (int)SearchAction.Sort).ToString());
			// The previous selection, in the same format that btnApply_Click produces.
			string selectedData = this.Intent.GetStringExtra("selected_data");	

			this.dataList = this.FindViewById<ExpandableListView>(Android.Resource.Id.List);
			this.dataList.ChildClick += this.Child_Click;
			
			
			
			if (this.action == SearchAction.Sort)
			{
				FragmentSearchAction.Filters = Util.GetSorters();
			}

			this.adapter = new SearchActionListAdapter(this, FragmentSearchAction.Filters);
			this.dataList.SetAdapter(adapter);

			// Every group is expanded so all choices are visible at once.
			for (int j = 0; j < FragmentSearchAction.Filters.Count; j++)
			{
				this.dataList.ExpandGroup(j);
			}

			if (selectedData != null)
			{
				// For example, in filter mode "12!color,7!size" yields the ids "12" and "7", and
				// each matching value's index is stored for its group. If a group has several
				// matches, the last one wins.
				string[] componentSplited = selectedData.Split(',');
				foreach (string component in componentSplited)
				{
					for (int i = 0; i < FragmentSearchAction.Filters.Count; i++)
					{
						for (int j = 0; j < FragmentSearchAction.Filters[i].Values.Count; j++)
						{
							string id = string.Empty;
							if (this.action == SearchAction.Sort)
							{
								id = component;
							}
							else
							{
								// In sort mode the whole component is the id.
								id = component.Split('!')[0];
							}

							if (FragmentSearchAction.Filters[i].Values[j].Id == id)
							{
								this.adapter.SelectedFlag[i] = j;
							}
						}
					}
				}
			}
		}

		private void Child_Click(object sender, ExpandableListView.ChildClickEventArgs e)
		{
			// Sort mode allows one choice across all groups, so every flag is cleared first;
			// filter mode keeps one choice per group.
			if (this.action == SearchAction.Sort)
			{
				//clean all previous selection
				for (int i = 0; i < this.adapter.SelectedFlag.Length; i++)
				{
					this.adapter.SelectedFlag[i] = -1;
				}
			}

			e.ClickedView.Selected = true;
			this.adapter.SelectedFlag[e.GroupPosition] = e.ChildPosition;

			this.adapter.NotifyDataSetChanged();
		}

		protected override void OnResume()
		{
			base.OnResume();
			OverridePendingTransition(Resource.Animation.modal_style_silence, Resource.Animation.modal_style_silence);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.SetResult(Result.Canceled);
			this.Finish();
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			string selectedData = string.Empty;
			for (int i = 0; i < this.adapter.SelectedFlag.Length; i++)
			{
				if (this.adapter.SelectedFlag[i] != -1)
				{
					if (this.action == SearchAction.Sort)
					{
						selectedData += this.adapter.Children[i].Values[this.adapter.SelectedFlag[i]].Id + ",";
					}
					else
					{
						// For example, value "12" in filter "color" gives "12!color,".
						selectedData += string.Format("{0}!{1},", this.adapter.Children[i].Values[this.adapter.SelectedFlag[i]].Id, this.adapter.Children[i].Id);
					}
				}
			}

			if (selectedData.Length > 0)
			{
				// Removes the trailing comma, so "a,b," becomes "a,b"; with nothing selected the
				// result stays empty.
				selectedData = selectedData.Remove(selectedData.Length - 1, 1);
			}

			var intent = new Intent();
			intent.PutExtra(FragmentSearchAction.RESULT_DATA_KEY, selectedData);
			this.SetResult(Result.Ok, intent);
			this.Finish();
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			var intent = new Intent();
			// Clear returns Ok with an empty string rather than Canceled, which lets the caller
			// tell clearing apart from cancelling.
			intent.PutExtra(FragmentSearchAction.RESULT_DATA_KEY, string.Empty);
			this.SetResult(Result.Ok, intent);
			this.Finish();
		}

		public override void Finish()
		{
			base.Finish();
			// Filters is reset here, so the next filter launch must set it again.
			FragmentSearchAction.Filters = null;
			OverridePendingTransition(Resource.Animation.modal_style_silence, Resource.Animation.modal_style_exit);
		}

	}
}
