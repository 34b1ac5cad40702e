/*
 * Defines which list the search action screen shows, and an expandable list adapter over filter
 * groups: each group is a Model.Filter, and its children are that filter's values. Group and child
 * views are new CustomLabels built on each call. The child at the index stored in SelectedFlag for
 * its group is shown selected, and callers change that array to change the choice.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// Which list FragmentSearchAction shows: the search's filters or the sort options. The value
	/// travels as an int in the "search_action" extra.
	/// </summary>
	public enum SearchAction
	{
		Filter,
		Sort
	}

	/// <summary>
	/// Filter groups (headers) with their values (children); the value chosen in each group is
	/// SelectedFlag[group], -1 for none.
	/// </summary>
	public class SearchActionListAdapter : BaseExpandableListAdapter
	{
		private Context context;

		public int[] SelectedFlag;

		public List<Model.Filter> Children { get; private set; }

		public SearchActionListAdapter(Context context, List<Model.Filter> groups)
		{
			this.context = context;
			Children = groups ?? new List<Model.Filter>();
			// One slot per group, each set to -1 so nothing is chosen at the start; null groups
			// give an empty list and an empty array.
			SelectedFlag = new int[Children.Count];
			for (int i = 0; i < SelectedFlag.Length; i++)
				SelectedFlag[i] = -1;
		}

		public override int GroupCount
		{
			get { return Children.Count; }
		}

		public override int GetChildrenCount(int groupPosition)
		{
			return Children[groupPosition].Values.Count;
		}

		public override Java.Lang.Object GetGroup(int groupPosition)
		{
			// A group's object is just its position.
			return groupPosition;
		}

		public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
		{
			// A child's object is its value's Id, the form in which the choice is handed on.
			return Children[groupPosition].Values[childPosition].Id;
		}

		public override long GetGroupId(int groupPosition)
		{
			return groupPosition;
		}

		public override long GetChildId(int groupPosition, int childPosition)
		{
			return childPosition;
		}

		public override bool HasStableIds
		{
			// Ids are plain positions, so they are not stable when the data changes.
			get { return false; }
		}

		public override bool IsChildSelectable(int groupPosition, int childPosition)
		{
			return true;
		}

		public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
		{
			// convertView is not reused; every call builds a new label.
			return new CustomLabel(context) { Text = Children[groupPosition].Label };
		}

		public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
		{
			Model.Value value = Children[groupPosition].Values[childPosition];
			// The count is added in parentheses only when it is above zero, so label "Azul" with
			// count 3 shows "Azul (3)", and with count 0 just "Azul".
			var label = new CustomLabel(context) { Text = value.Count > 0 ? string.Format("{0} ({1})", value.Label, value.Count) : value.Label };
			// Selected when this child's index matches its group's stored index; -1 matches no
			// child.
			label.Selected = SelectedFlag[groupPosition] == childPosition;
			return label;
		}
	}
}
