/*
 * Shows basket lines in a list whose rows can edit quantities and remove items, depending on flags
 * fixed at construction. The host fills Children and subscribes to Click and EditorAction. GetView
 * wires each recycled row's controls to private handlers, which forward to those events. Quantity
 * edits are written straight into MyApp.basketProducts, keyed by the Id of the product found
 * through the row position stored in the EditText tag. Prices come from each product unless
 * MyApp.newPrices holds entries, which then replace them by position.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Text;

using Model;
using Logic;

namespace pt.dorrerel.mobile
{
	public class BasketProductListAdapter : BaseAdapter
	{
		/// <summary>
		/// Subscribers of Click, invoked from Remove_Click with the remove button as sender, whose
		/// Tag holds the product Id.
		/// </summary>
		private ClickHandler clickhandler;
		/// <summary>
		/// Subscribers of EditorAction, reached only when the typed quantity is neither empty nor
		/// "0".
		/// </summary>
		private EditorActionHandler editorActionHandler;

		private List<string> newPrices;

		private Context context;
		/// <summary>
		/// Offer products never get the editable field or the remove button, whatever these flags
		/// say.
		/// </summary>
		private bool canRemoveItems;
		private bool canEditQuantity;
		private bool hidePrices;

		public BasketProductListAdapter(Context context, bool canRemoveItems, bool canEditQuantity, bool hidePrices)
		{
			this.context = context;
			Children = new List<Product>();
			this.canRemoveItems = canRemoveItems;
			this.canEditQuantity = canEditQuantity;
            this.hidePrices = hidePrices;
		}

		public event ClickHandler Click
		{	
			add	{ clickhandler += value; }
			remove { clickhandler -= value; }
		}

        public event EditorActionHandler EditorAction
		{
			add { editorActionHandler += value; }
			remove { editorActionHandler -= value; }
		}

		public delegate void ClickHandler(object sender, System.EventArgs e);
        public delegate void EditorActionHandler(object sender, TextView.EditorActionEventArgs e);

		public List<Product> Children
		{
			get;
			set;
		}

		/// <summary>
		/// Returns the position itself as a Java object, not the product, so callers needing the
		/// product index Children.
		/// </summary>
		public override Java.Lang.Object GetItem(int position)
		{
			return position;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		/// <summary>
		/// No row reacts to list selection or clicks; only the quantity field and the remove button
		/// inside it take input.
		/// </summary>
		public override bool IsEnabled(int position)
		{
			return false;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// Rows are recycled, so each handler added below is first taken off, and every view
			// whose visibility depends on the row is set again.
			View v = convertView ?? LayoutInflater.From(context).Inflate(Resource.Layout.LayoutBasketProducts, null);

			var quantityEditText = v.FindViewById<EditText>(Resource.Id.TxtQuantity);

			// Offers keep a read-only label even when editing is allowed.
			if (canEditQuantity && !Children[position].IsOffer)
			{
				// The tag carries the position, so the shared TextChanged handler can find which
				// product it edits.
				quantityEditText.Tag = position;
				quantityEditText.Visibility = ViewStates.Visible;
				v.FindViewById<TextView>(Resource.Id.lblQuantity).Visibility = ViewStates.Gone;
				quantityEditText.Text = Children[position].QuantityToBuy.ToString();
				quantityEditText.TextChanged -= txtQuantity_TextChanged;
				quantityEditText.EditorAction -= txtQuantity_EditorAction;
				quantityEditText.TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>(txtQuantity_TextChanged);
				quantityEditText.EditorAction += new EventHandler<TextView.EditorActionEventArgs>(txtQuantity_EditorAction);
			}
			else
			{
				quantityEditText.Visibility = ViewStates.Gone;
                var lblQuantityTextView = v.FindViewById<TextView>(Resource.Id.lblQuantity);
                lblQuantityTextView.Visibility = ViewStates.Visible;
                lblQuantityTextView.Text = Children[position].QuantityToBuy.ToString();
			}

			var titleTextView = v.FindViewById<TextView>(Resource.Id.LblTitle);
			titleTextView.Text = Children[position].Title;

            TextView ti = v.FindViewById<TextView>(Resource.Id.LblAvailability);
			ti.Text = Children[position].ProductPrice.Availability;

			var priceTextView = v.FindViewById<TextView>(Resource.Id.LblActPrice);

			if (!this.hidePrices)
			{
				// ToCurrency formats the product's own price, and entries in MyApp.newPrices
				// override it by position; with three entries, row 1 shows MyApp.newPrices[1].
				var price = Children[position].ProductPrice.Price.ToCurrency();
                if (MyApp.newPrices != null && MyApp.newPrices.Count > 0)
                {
                    price = MyApp.newPrices[position];
                }

				priceTextView.Text = price;
			}
			else
			{
				// hidePrices is fixed per adapter, so a recycled row never needs the label turned
				// back on.
				priceTextView.Visibility = ViewStates.Gone;
			}

            var _removeImageButton = v.FindViewById<ImageButton>(Resource.Id.btnRemove);
            _removeImageButton.Selected = false;

            if (!this.canRemoveItems || Children[position].IsOffer)
			{
                // Invisible rather than Gone keeps the button's space in the row layout.
                _removeImageButton.Visibility = ViewStates.Invisible;
			}
			else
			{
				// The click sender is this button, so its Tag is how subscribers learn which
				// product Id to remove.
				_removeImageButton.Tag = Children[position].Id;
				_removeImageButton.Visibility = ViewStates.Visible;
				_removeImageButton.Click -= Remove_Click;
				_removeImageButton.Click += new EventHandler(Remove_Click);
			}

			return v;
		}

		private void Remove_Click(object sender, EventArgs e)
		{
			if (clickhandler != null)
			{
				clickhandler(sender, e);
			}
		}

		private void txtQuantity_TextChanged(object sender, TextChangedEventArgs e)
		{
			var quantityEditText = (EditText)sender;

			// Assigning the stripped text re-enters this handler, which then finds no dot; "1.5"
			// becomes "15", and both passes store that same value.
			if (quantityEditText.Text.Contains(".")) {
                quantityEditText.Text = quantityEditText.Text.Replace(".", String.Empty);    
			}

			// Empty text, such as after deleting every digit, leaves the stored quantity as it
			// was.
			if (!quantityEditText.Text.Equals(string.Empty))
			{
				// The tag gives the row position, the position gives the product, and the
				// product's Id keys the shared basket entry.
				MyApp.basketProducts[Children[Convert.ToInt32(quantityEditText.Tag)].Id].QuantityToBuy = Convert.ToInt32(quantityEditText.Text);
			}
		}

		private void txtQuantity_EditorAction(object sender, TextView.EditorActionEventArgs e)
		{
			var quantityEditText = (EditText)sender;

            // An empty or zero quantity keeps the keyboard open and is not reported to
            // subscribers.
            if (quantityEditText.Text.Equals(string.Empty) || quantityEditText.Text.Equals("0"))
			{
				return;
			}

			// The keyboard is closed before subscribers run.
			InputMethodManager inputManager = (InputMethodManager)this.context.GetSystemService(Context.InputMethodService);
			inputManager.HideSoftInputFromWindow(quantityEditText.WindowToken, 0);

			if (editorActionHandler != null)
			{
				editorActionHandler(sender, e);
			}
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
