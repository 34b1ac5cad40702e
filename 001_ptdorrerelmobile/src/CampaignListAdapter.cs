/*
 * Shows campaign highlights as full-width image rows built in code, with a new LinearLayout on
 * each call. Each row starts with a placeholder image that ImageLoader then replaces. Each row's
 * tag packs whether the highlight is a leaf together with its link id. The adapter never reports
 * itself empty.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Logic.DataLoaders;
using Model;
using Android.OS;
using Logic;

namespace pt.dorrerel.mobile
{
	public class CampaignListAdapter : BaseAdapter
	{
		private Context context;
        /// <summary>
        /// Created with the adapter and given to every ImageLoader; Handler() binds to the looper
        /// of the thread that creates it.
        /// </summary>
        private Handler handler = new Handler();

		public CampaignListAdapter(Context context)
		{
			this.context = context;
			Children = new List<Highlight>();
		}

		public List<Highlight> Children
		{
			get;
            set;
		}

        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            // The row id is the highlight's id converted with Convert.ToInt32.
            return Convert.ToInt32(Children[position].id);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            LinearLayout ln = new LinearLayout(this.context);

            ImageView img = new ImageView(this.context);

            // ToDPs turns dp into pixels for this context: the image is at least 87 dp tall, with
            // 10 dp side padding and 5 dp vertical padding.
            img.SetMinimumHeight(Extensions.ToDPs(87, this.context));
            img.SetPadding(Extensions.ToDPs(10, this.context), Extensions.ToDPs(5, this.context), 
                Extensions.ToDPs(10, this.context), Extensions.ToDPs(5, this.context));
            img.SetImageResource(Resource.Drawable.GenericProductImage);

            ImageLoader loader = new ImageLoader(this.context, handler);
            // The target width is the screen width minus 10 dp rounded to pixels; 1080 px at
            // density 2 gives 1080 - (int)20.5 = 1060.
            loader.ShowFoto(img, Children[position].image, (context.Resources.DisplayMetrics.WidthPixels - (int)(10 * context.Resources.DisplayMetrics.Density + 0.5f)));

            ln.AddView(img, LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);

            // The tag format is kind:link, with "2" for a leaf and "3" otherwise, so a non-leaf
            // with link 42 gives "3:42".
            string tag = "2";
            if (!(Children[position].isLeaf))
            {
                tag = "3";
            }
            ln.Tag = tag + ":" + Children[position].linkID;

            return ln;
        }

        /// <summary>
        /// Reporting never empty keeps the list's empty view hidden even while Children has no
        /// entries.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                return false;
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
