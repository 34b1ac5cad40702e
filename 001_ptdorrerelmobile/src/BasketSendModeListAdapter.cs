/*
 * Lists basket delivery options, each row showing the method's name and price and a checkbox that
 * follows the ListView's checked state. Checked options are reported as disabled, so the current
 * choice cannot be picked again. GetView inflates a fresh row on every call and ignores
 * convertView.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Logic;

using Android.Text;
using Model.ShoppingBasket;

namespace pt.dorrerel.mobile
{
	public class BasketSendModeListAdapter : BaseAdapter
	{
		private Context context;

		public BasketSendModeListAdapter(Context context, List<BasketSendMode> children)
		{
			this.context = context;
			this.Children = children;
		}

		public List<BasketSendMode> Children
		{
			get;
			private set;
		}

		/// <summary>
		/// Disabling follows IsChecked on the model, not the ListView's own checked position.
		/// </summary>
		public override bool IsEnabled(int position)
		{
			return (!this.Children[position].IsChecked);
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return position;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
            View v = LayoutInflater.From(context).Inflate(Resource.Layout.LayoutBasketSendModes, null);

			TextView textView = v.FindViewById<TextView>(Resource.Id.LblTitle);

            // The row text is the method name, then " - ", then the price.
            textView.Text = Children[position].SendMethodName + " - " + Html.FromHtml("<b>" + Children[position].SendMethodPrice + "</b>");

			CheckBox _checkBoxCheck = v.FindViewById<CheckBox>(Resource.Id.chkSendMode);
			// The box is only ever set to true here; otherwise a freshly inflated row keeps the
			// layout's own state.
			if (((ListView)parent).IsItemChecked(position))
			{
				_checkBoxCheck.Checked = true;
			}
				
			return v;
		}

		public override int Count
		{
			get
			{
				return Children.Count;
			}
		}
	}
}
