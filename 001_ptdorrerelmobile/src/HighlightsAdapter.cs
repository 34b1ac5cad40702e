/*
 * Feeds the home screen list. The Children setter splits highlights into those with Type "0",
 * which share one swipeable pager in the first row, and the rest, which get one row each after it.
 * Every position past that first row is shifted down by one through ToInt32(isExistBigHighlight),
 * so indexes into items stay in step with Count. A tap on the pager passes through the touch
 * listener and gesture detector to PagerItemClick with the highlight on the current page, which is
 * why the bound pager is kept in a field. Rows animate in from below or above depending on how the
 * position moved since the last bind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using Squareup.Picasso;
using static System.Convert;
using Android.Views.Animations;
using static Android.Content.Res.Resources;
using Model;

namespace pt.dorrerel.mobile
{
    /// <summary>
    /// Highlights Adapter
    /// </summary>
    class HighlightsAdapter : BaseAdapter, global::Android.Views.View.IOnTouchListener
    {
        // Normal cell type constant
        //
        const int NORMAL_CELL = 1;

        // Big cell type constant
        //
        const int BIG_HIGHLIGHT_CELL = 0;

        /// <summary>
        /// Raised with the big highlight on the pager's current page when the pager is tapped.
        /// </summary>
        public delegate void PagerItemClickHandler(object sender, SiteHomeHighlight item);
        public event PagerItemClickHandler PagerItemClick;

        List<SiteHomeHighlight> items = new List<SiteHomeHighlight>();
        List<SiteHomeHighlight> bigHighlights = new List<SiteHomeHighlight>();

        public List<SiteHomeHighlight> Children
        {
            set
            {
                items = value.Where(it => !it.Type.Equals("0")).ToList();
                bigHighlights = value.Where(it => it.Type.Equals("0")).ToList();
                isExistBigHighlight = bigHighlights.Count > 0;
                // The pager's adapter holds the list it was made with, so the next bind makes one
                // for the new list.
                imagePageAdapter = null;
            }
        }

        /// <summary>
        /// Position of the last bound row, used to pick the appear animation; -1 makes the first
        /// bind animate from the bottom.
        /// </summary>
        int lastPosition = -1;
        bool isExistBigHighlight = false;
        Context context;
        GestureDetector gestureDetector;
        ImagePageAdapter imagePageAdapter;
        ViewPager bigViewPager;

        public HighlightsAdapter(Context context)
        {
            this.context = context;

            GestureListener gestureListener = new GestureListener();
            // Reads bigViewPager, which is set only once the first row has been bound; the touch
            // listener that feeds this detector is attached in that same bind.
            gestureListener.OnSingleTapUpHandler += (sender, e) =>
            {
                PagerItemClick?.Invoke(this, bigHighlights[bigViewPager.CurrentItem]);
            };
            gestureDetector = new Android.Views.GestureDetector(gestureListener);
        }

        public override Java.Lang.Object GetItem(int position)
        {
            int type = GetItemViewType(position);

            if (type == NORMAL_CELL)
            {
                // With big highlights present, position 1 maps to items[0]; without them, position
                // 0 does. The pager row returns its position instead of an item.
                return new Holder<SiteHomeHighlight>(items[position-ToInt32(isExistBigHighlight)]);
            }
            else
            {
                return position;
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            int type = GetItemViewType(position);

            // The list hands back only views of the matching type, because GetItemViewType and
            // ViewTypeCount keep the two layouts apart, so inflating happens only when no view is
            // given.
            if (convertView == null)
            {   
                switch (type)
                {
                    case BIG_HIGHLIGHT_CELL:

                        convertView = LayoutInflater.From(context).Inflate(Resource.Layout.home_item_header_layout, null);

                        // Makes the pager row square, with a side equal to the parent width less
                        // the side padding twice: a width of 1080 and padding of 24 give a 1032 by
                        // 1032 cell.
                        int heightAndWidth = (int)(parent.Width - context.Resources.GetDimension(Resource.Dimension.home_big_hihglight_cell_side_padding) * 2);

                        AbsListView.LayoutParams param = new AbsListView.LayoutParams(heightAndWidth, heightAndWidth);
                        convertView.LayoutParameters = param;
                        break;
                    case NORMAL_CELL:
                        convertView = LayoutInflater.From(context).Inflate(Resource.Layout.home_item_layout, null);
                        break;
                }
            }

            switch (type)
            {
                case BIG_HIGHLIGHT_CELL:
                    var bigViewPager = convertView.FindViewById<global::Android.Support.V4.View.ViewPager>(Resource.Id.viewpager);
                    // Kept so the tap handler can read the page currently shown.
                    this.bigViewPager = bigViewPager;
                    
                    // The page adapter is created once for each set of Children and holds the
                    // bigHighlights list it was given.
                    if (imagePageAdapter == null)
                        imagePageAdapter = new ImagePageAdapter(context, bigHighlights);
                    
                    bigViewPager.Adapter = imagePageAdapter;
                    // Taps on the pager go to OnTouch below and from there to the gesture
                    // detector.
                    bigViewPager.SetOnTouchListener(this);
                    
                    var titlePageIndicator = convertView.FindViewById<IconPageIndicator>(Resource.Id.titles);   
                    titlePageIndicator.setViewPager(bigViewPager);
                    break;
                case NORMAL_CELL:
                    SiteHomeHighlight item = items[position-ToInt32(isExistBigHighlight)];

                    TextView sectionTitle = convertView.FindViewById<TextView>(Resource.Id.category_title);
                    sectionTitle.Text = item.Subcategory;

                    TextView title = convertView.FindViewById<TextView>(Resource.Id.title);
                    title.Text = item.Title;

                    // AppendLine adds a line break after each part, so the text has three line
                    // breaks, and a null part leaves an empty line.
                    StringBuilder des = new StringBuilder();
                    des.AppendLine(item.Description2);
                    des.AppendLine(item.Description3);
                    des.AppendLine(item.Subdescription);

                    TextView description = convertView.FindViewById<TextView>(Resource.Id.authors_and_publisher);
                    description.Text = des.ToString();

                    ImageView image = convertView.FindViewById<ImageView>(Resource.Id.product_image);
                    Picasso.With(context).Load(item.Image).Placeholder(Resource.Drawable.loading_72).Into(image);

                    // The tag reads "2:" plus the mobile category for leaf items; for non-leaf
                    // items it is overwritten with "1:" plus their ID.
                    string code = "2";
                    convertView.Tag = $"{code}:{item.MobileCategory}";

                    if (!item.IsLeaf)
                    {
                        code = "1";
                        convertView.Tag = $"{code}:{item.ID}";
                    }
                    break;
            }

            // Binding a position at or after the last one, as when scrolling down, uses
            // appear_bottom; moving back up uses appear_top.
            convertView.StartAnimation(AnimationUtils.LoadAnimation(context, lastPosition <= position ? Resource.Animation.appear_bottom : Resource.Animation.appear_top));
            
            lastPosition = position;

            return convertView;
        }
        public override void NotifyDataSetChanged()
        {
            base.NotifyDataSetChanged();
            // Resetting after the base call makes the rows bound for the new data animate from the
            // bottom.
            lastPosition = -1;
        }

        public override int GetItemViewType(int position)
        {
            int type;

            // Only the first position is the pager row, and only when there are big highlights;
            // the type values 0 and 1 stay within ViewTypeCount.
            if (position == 0 && bigHighlights.Count > 0)
                type = BIG_HIGHLIGHT_CELL;
            else
                type = NORMAL_CELL;

            return type;
        }

        public override int ViewTypeCount
        {
            get { return 2 /* BIG_HIGHLIGHT_CELL & NORMAL_CELL */; }
        }

        public override int Count
        {
            // Adds one row for the pager when there are big highlights: 3 big and 5 normal
            // highlights give 6 rows.
            get { return items.Count + ToInt32(isExistBigHighlight); }
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            // When the detector reports the event as handled, the pager's own touch handling is
            // skipped for that event.
            return gestureDetector.OnTouchEvent(e);
            
        }

        /// <summary>
        /// Shows one image page per big highlight. Each page's key object is the ImageView itself,
        /// which is what IsViewFromObject compares and what DestroyItem removes.
        /// </summary>
        public class ImagePageAdapter : PagerAdapter, IconPagerAdapter
        {
            Context context;
            List<SiteHomeHighlight> children;

            public ImagePageAdapter(Context context, List<SiteHomeHighlight> children)
            {
                this.context = context;
                this.children = children;
            }

            public override Java.Lang.Object InstantiateItem(View container, int position)
            {
                ImageView imageView = new ImageView(context);

                Picasso.With(context).Load(children[position].Image).Placeholder(Resource.Drawable.loading_72).Into(imageView);
               
                ((ViewGroup)container).AddView(imageView);
                return imageView;
            }

            public override void DestroyItem(View container, int position, Java.Lang.Object @object)
            {
                ((ViewGroup)container).RemoveView((View)@object);
            }

            public override bool IsViewFromObject(View view, Java.Lang.Object @object)
            {
                return view == (View)@object;
            }

            /// <summary>
            /// Every page uses the same indicator icon.
            /// </summary>
            public int getIconResId(int index)
            {
                return Resource.Drawable.home_pager_indicator;
            }

            public override int Count
            {
                get
                {
                    return children.Count;
                }
            }

            public int getCount()
            {
                return children.Count;
            }
        }
    }
}
