/*
 * Backs the search list with two fixed groups, categories at 0 and products at 1, built from
 * SearchResponse pages fetched by SearchDataLoader. The first page is requested in the
 * constructor. Later pages are requested from GetChildView when a product row near the end is
 * bound, and each arriving page is merged into Data on the handler's thread. DataLoaded is raised
 * before that merge, so listeners still see the earlier Data. ReloadData sets new sort or filter
 * strings, resets paging and raises a counter, so any response requested before the reload is
 * dropped.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Logic.DataLoaders;
using Model;
using Model.LogicResponses;
using Squareup.Picasso;
using System.Collections.Generic;
using Xamarin;
using Java.Lang;
using Android.Views.InputMethods;
using String = System.String;
using Object = Java.Lang.Object;
using Com.Google.Analytics.Tracking.Android;

namespace pt.dorrerel.mobile
{
    /// <summary>
    /// Search Results Adapter
    /// </summary>
    public class SearchResultListAdapter : BaseExpandableListAdapter
    {
        public delegate void DataLoadedHandler(object sender, SearchResponse result);
        public event DataLoadedHandler DataLoaded;

        Context context;
        bool paginationEnabled;
        string searchQuery;
        string searchCategory;
        int categoryLevel;
        /// <summary>
        /// Page numbers start at 1; the number is raised before each extra fetch and lowered again
        /// if that fetch fails.
        /// </summary>
        int pageIndex = 1;
        int pageSize = 15;
        public string Sorters { get; private set; }
        public string Filters { get; private set; }
        /// <summary>
        /// Cleared once a page comes back shorter than pageSize, such as 9 results when 15 were
        /// asked for, and set again only by ReloadData.
        /// </summary>
        bool hasMoreChildren = true;
        /// <summary>
        /// Set while a fetch runs, so rows bound in the meantime don't start another.
        /// </summary>
        bool isLoading;
        /// <summary>
        /// Counts the reloads, so that a page asked for before the last one is dropped when it
        /// comes.
        /// </summary>
        int reloads;
        public SearchResponse Data { get; private set; }

        SearchDataLoader searchData;
        Android.OS.Handler handler = new Android.OS.Handler();
        
        public SearchResultListAdapter(Context context, string searchQuery, string searchCategory, int categoryLevel, bool paginationEnabled = true)
        {
            searchData = new SearchDataLoader();

            this.context = context;
            this.searchQuery = searchQuery;
            this.searchCategory = searchCategory;
            this.categoryLevel = categoryLevel;
            this.paginationEnabled = paginationEnabled;
            LoadSearch();
        }

        public void ReloadData(string sorters, string filters)
        {
            if(sorters!= null)
            Sorters = sorters;

            if(filters != null)
            Filters = filters;

            pageIndex = 1;
            hasMoreChildren = true;
            reloads++;
            // Clearing Data makes the next page replace the list instead of being appended to the
            // old results.
            Data = null;

            LoadSearch();
        }

        async void LoadSearch()
        {
            isLoading = true;
            // Read before the await, so a ReloadData during the fetch makes the counts differ and
            // this result is dropped.
            int reload = reloads;
            SearchResponse result;
            try
            {
                result = await searchData.SearchFor(new SearchParameters(searchQuery, searchCategory, categoryLevel, pageIndex, pageSize, Sorters, Filters, "Large"));
            }
            catch (System.Exception)
            {
                // The search service failed: the list stays as it is, the loader stops, and the
                // page is asked for again when the user next reaches the end.
                if (pageIndex > 1)
                    pageIndex--;
                // The decrement above undoes the raise made before this fetch: a failed page 3
                // goes back to 2, so the next trigger asks for 3 again, while page 1 stays 1.
                isLoading = false;
                MainActivity.loader.Stop();
                return;
            }

            if (reload == reloads)
                HandleSearchDataLoaded(result);
        }

        void HandleSearchDataLoaded(SearchResponse result)
        {
            // Raised before the merge, so handlers that compare with Data see the pages shown
            // before this one.
            DataLoaded?.Invoke(this, result);

            if (result.PageOfResults.Count < pageSize)
                hasMoreChildren = false;

            handler.Post(() =>
            {
                NotifyDataSetInvalidated();

                // The first page becomes Data itself and brings the categories; later pages only
                // add their products to it.
                if (Data != null)
                    Data.PageOfResults.AddRange(result.PageOfResults);
                else
                    Data = result;

                NotifyDataSetChanged();
            });

            // Cleared right after posting, before the merge itself has run on the handler's
            // thread.
            isLoading = false;
        }

        public override Object GetChild(int groupPosition, int childPosition)
        {
            if (groupPosition == 0)
            {
                // With more than one top-level category, those categories are the rows. With
                // exactly one, its subcategories are listed instead, copied into Category objects
                // so the click handler can read IdFr and Level the same way; a single category
                // with two children gives two rows.
                if (Data.Categories.Count > 1)
                    return new Holder<Category>(Data.Categories[childPosition]);
                else
                    return new Holder<Category>(new Category()
                    {
                        IdFr = Data.Categories[0].Children[childPosition].Id,
                        Label = Data.Categories[0].Children[childPosition].Label,
                        Level = Data.Categories[0].Children[childPosition].Level
                    });
            }
            else
                return 0;
        }

        /// <summary>
        /// Products are identified by their Prid id, which the fragment passes on as the product
        /// id; other rows get 0.
        /// </summary>
        public override long GetChildId(int groupPosition, int childPosition)
        {
            if (groupPosition == 1)
                return Data.PageOfResults[childPosition].Prid.Id;
            else
                return 0;
        }

        public override int GetChildrenCount(int groupPosition)
        {
            // No data yet, or a single category without children, gives an empty categories group.
            if (groupPosition == 0)
            {
                if (Data != null && Data.Categories.Count > 1)
                    return Data.Categories.Count;
                else if (Data != null && Data.Categories.Count == 1 && Data.Categories[0].Children.Count > 0)
                    return Data.Categories[0].Children.Count;
                else
                    return 0;
            }
            else
                return Data == null ? 0 : Data.PageOfResults.Count;
        }

        public override int ChildTypeCount
        {
            get
            {
                return 2;
            }
        }

        public override int GetChildType(int groupPosition, int childPosition)
        {
            // Child types 0 and 1 are the group numbers, so recycled views stay within either the
            // category layout or the product layout.
            return groupPosition;
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                switch (groupPosition)
                {
                    case 0:
                        convertView = LayoutInflater.From(context).Inflate(Android.Resource.Layout.SimpleListItem2, null);
                        // Only the left padding changes, to 5dp.
                        convertView.SetPadding(5.ToDPs(context), convertView.PaddingTop, convertView.PaddingRight, convertView.PaddingBottom);
                        break;
                    case 1:
                        convertView = LayoutInflater.From(context).Inflate(Resource.Layout.product_thumb_layout, null);
                        break;
                }
            }

            switch (groupPosition)
            {
                case 0:
                    string text = string.Empty;
                    int count = 0;

                    // Picks rows the same way as GetChild: the top-level categories when there are
                    // several, otherwise the single category's children.
                    if (Data.Categories.Count > 1)
                    {
                        var cat = Data.Categories[childPosition];
                        text = cat.Label;
                        count = cat.Count;
                    }
                    else
                    {
                        var cat = Data.Categories[0].Children[childPosition];
                        text = cat.Label;
                        count = cat.Count;
                    }

                    var catLabelTextView = convertView.FindViewById<TextView>(Android.Resource.Id.Text1);
                    catLabelTextView.Text = text;

                    var catProdCountTextView = convertView.FindViewById<TextView>(Android.Resource.Id.Text2);
                    catProdCountTextView.Text = count.ToString();

                    break;

                case 1:

                    var mProduct = Data.PageOfResults[childPosition];

                    ImageView productImage = convertView.FindViewById<ImageView>(Resource.Id.product_image);

                    // No image is loaded for a product without media.
                    if (mProduct.Medias != null && mProduct.Medias.Count > 0)
                        Picasso.With(context).Load(mProduct.Medias[0].Url)
                            .Placeholder(Resource.Drawable.loading_72)
                            .Into(productImage);

                    TextView title = convertView.FindViewById<TextView>(Resource.Id.title);
                    title.Text = mProduct.Title;
                    
                    TextView price = convertView.FindViewById<TextView>(Resource.Id.price);
                    TextView oldPrice = convertView.FindViewById<TextView>(Resource.Id.old_price);

                    
                    if (mProduct.HasPrice)
                    {
                        price.Gravity = GravityFlags.Center;
                        price.Text = mProduct.ProductPrice.Price.ToCurrency();
                        // The old price keeps its space but is hidden when it is not above the
                        // current price: price 10 with old price 12 shows both, and price 12 with
                        // old price 0 hides the old one.
                        oldPrice.Visibility = mProduct.ProductPrice.Price >= mProduct.ProductPrice.OldPrice ? ViewStates.Invisible : ViewStates.Visible;
                        oldPrice.PaintFlags |= PaintFlags.StrikeThruText;
                        oldPrice.Text = mProduct.ProductPrice.OldPrice.ToCurrency();
                    }
                    else
                    {
                        price.Text = string.Empty;
                        oldPrice.Text = string.Empty;
                    }
                    
                    RatingBar rate = convertView.FindViewById<RatingBar>(Resource.Id.product_rate);
                    rate.Visibility = ViewStates.Gone;

                    var outOfStock = convertView.FindViewById(Resource.Id.out_of_stock_image) as ImageView;
                    outOfStock.Visibility = ViewStates.Gone;
                    // The out-of-stock image shows for CD catalog products and for any product
                    // that is unavailable.
                    if (mProduct.Prid.Catalog == Prid.CatalogType.CD
                       || !mProduct.IsAvailable)
                    {
                        outOfStock.Visibility = ViewStates.Visible;
                    }

                    // When loading the last "pageSize / 3" child, load more ...
                    //
                    if (GetChildrenCount(groupPosition) - (5) <= childPosition && !isLoading && hasMoreChildren && paginationEnabled)
                    {
                        pageIndex++;
                        LoadSearch();
                    }

                    break;
            }

            return convertView;
        }

        public override Object GetGroup(int groupPosition)
        {
            return groupPosition;
        }

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            // A new header view is built on every call; convertView is not reused.
            TextView sectionTitle = new TextView(context);
            sectionTitle.Gravity = GravityFlags.CenterVertical;
            sectionTitle.SetMinHeight(50.ToDPs(context));
            sectionTitle.TextSize = 20f;

            if (groupPosition == 0)
            { 
                // The category header's arrow icon shows whether that group is expanded.
                if (isExpanded)
                    sectionTitle.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.ic_category_arrow_up_double, 0);
                else
                    sectionTitle.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.ic_category_arrow_up, 0);

                sectionTitle.Text = "Por categoria";
            }
            else if (groupPosition == 1)
            {
                sectionTitle.Text = "Todos os produtos";
            }

            return sectionTitle;
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            // CD catalog products are reported as not selectable.
            if (groupPosition == 1 && Data.PageOfResults[childPosition].Prid.Catalog == Prid.CatalogType.CD)
                return false;

            return true;
        }

        public override int GroupCount
        {
            get
            {
                return 2;
            }
        }

        public override bool HasStableIds
        {
            get
            {
                return false;
            }
        }
    }
}
