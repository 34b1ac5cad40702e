// Stand-in for the support library's ViewPager: its adapter makes the current page (and those
// within the off-screen limit); the screen shows the current page.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
    /// <summary>
    /// ViewPager keeps the adapter's pages within OffscreenPageLimit of the current one, making and
    /// destroying them as the adapter or current page changes, and renders only the current page; a
    /// DestroyItem that is not overridden does nothing here, while the support library's throws
    /// UnsupportedOperationException.
    /// </summary>
    public abstract class PagerAdapter : Android.Widget.ObservedAdapter
    {
        public abstract int Count { get; }
        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(Android.Views.View container, int position)
        {
            throw new NotSupportedException("InstantiateItem is not overridden");
        }

        public virtual void DestroyItem(Android.Views.View container, int position, Java.Lang.Object @object) { }
    }

    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        int current;
        readonly Dictionary<int, Java.Lang.Object> items = new Dictionary<int, Java.Lang.Object>();

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int OffscreenPageLimit { get; set; } = 1;
        public int PageMargin { get; set; }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                foreach (var item in items.ToList())
                    adapter.DestroyItem(this, item.Key, item.Value);
                items.Clear();
                if (adapter != null)
                    adapter.Changed -= Populate;
                adapter = value;
                if (adapter != null)
                    adapter.Changed += Populate;
                current = 0;
                Populate();
            }
        }

        public int CurrentItem
        {
            get { return current; }
            set
            {
                // An index out of range is ignored here, whereas the support library's ViewPager
                // clamps it to the first or last page.
                if (adapter == null || value < 0 || value >= adapter.Count || value == current)
                    return;
                current = value;
                Populate();
                var handler = PageSelected;
                if (handler != null)
                    handler(this, new PageSelectedEventArgs(value));
            }
        }

        /// <summary>Keeps the pages from current - limit to current + limit, and no others.</summary>
        void Populate()
        {
            if (adapter == null)
                return;
            int from = Math.Max(0, current - OffscreenPageLimit), to = Math.Min(adapter.Count - 1, current + OffscreenPageLimit);
            foreach (var item in items.Where(i => i.Key < from || i.Key > to).ToList())
            {
                adapter.DestroyItem(this, item.Key, item.Value);
                items.Remove(item.Key);
            }
            for (int p = from; p <= to; p++)
                if (!items.ContainsKey(p))
                    items[p] = adapter.InstantiateItem(this, p);
        }

        /// <summary>A pager with pages takes each touch, as a swipe may begin with it.</summary>
        internal override bool TakesTouch { get { return adapter != null && adapter.Count > 0; } }

        internal override IEnumerable<Android.Views.View> VisibleChildren()
        {
            Java.Lang.Object item;
            if (adapter == null || !items.TryGetValue(current, out item))
                return new Android.Views.View[0];
            return base.VisibleChildren().Where(v => adapter.IsViewFromObject(v, item)).Take(1).ToList();
        }

        internal override void Render(StringBuilder screen, int depth)
        {
            if (Visibility != ViewStates.Visible)
                return;
            screen.Append(' ', depth * 2).AppendLine("ViewPager" + (StandIn.Device.Current.IsAppId(Id) ? " " + StandIn.Device.Current.IdName(Id) : "")
                + (adapter == null || adapter.Count == 0 ? " (no pages)" : " (page " + current + " of " + adapter.Count + ")"));
            foreach (var page in VisibleChildren())
                page.Render(screen, depth + 1);
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; private set; }
        }
    }
}
