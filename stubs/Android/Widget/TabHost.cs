// Stand-in for Android's TabHost and TabWidget: tabs of views or of child activities; tapping an
// indicator (or setting CurrentTab) shows that tab's content.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TabWidget : LinearLayout
    {
        public TabWidget(Context context) : base(context) { }
        public TabWidget(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int DividerDrawable { get; private set; }

        /// <summary>
        /// Only keeps the id here, and nothing is drawn between the tabs. On Android, the drawable
        /// is shown as the divider between tab indicators.
        /// </summary>
        public void SetDividerDrawable(int resId) { DividerDrawable = resId; }

        internal override string Describe()
        {
            var labels = VisibleChildren().Select(v => (v.Selected ? "*" : "") + Label(v) + (v.Tag != null ? " [" + v.Tag + "]" : ""));
            return "tabs: " + string.Join(" | ", labels);
        }

        internal override void Render(System.Text.StringBuilder screen, int depth)
        {
            if (Visibility == ViewStates.Visible)
                screen.Append(' ', depth * 2).AppendLine(Describe());
        }

        /// <summary>An indicator's text, or the name of its image.</summary>
        static string Label(View indicator)
        {
            string text = StandIn.Device.TextOf(indicator);
            var image = indicator as ImageView;
            if (text.Length == 0 && image != null && image.ImageResource != 0)
                text = StandIn.Device.Current.DrawableName(image.ImageResource);
            return text;
        }
    }

    public class TabHost : FrameLayout
    {
        readonly List<TabSpec> tabs = new List<TabSpec>();
        LocalActivityManager activities;
        int current = -1;

        public TabHost(Context context) : base(context) { }
        public TabHost(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public TabWidget TabWidget { get { return FindViewById<TabWidget>(Android.Resource.Id.Tabs); } }
        public FrameLayout TabContentView { get { return FindViewById<FrameLayout>(Android.Resource.Id.TabContent); } }

        public event EventHandler<TabChangeEventArgs> TabChanged;

        /// <summary>
        /// Does nothing here. On Android, Setup looks up the tab widget and the content frame and
        /// throws when the layout lacks them. Here they are looked up by id on each use instead.
        /// </summary>
        public void Setup() { }

        public void Setup(LocalActivityManager manager) { activities = manager; }

        public TabSpec NewTabSpec(string tag) { return new TabSpec(tag); }

        public void AddTab(TabSpec spec)
        {
            int index = tabs.Count;
            tabs.Add(spec);
            var indicator = spec.Indicator ?? new TextView(Context) { Text = spec.Label ?? spec.Tag };
            indicator.Click += (s, e) => CurrentTab = index;
            TabWidget.AddView(indicator);
            if (current == -1)
                CurrentTab = 0;
        }

        public virtual int CurrentTab
        {
            get { return current; }
            set
            {
                if (value < 0 || value >= tabs.Count || value == current)
                    return;
                if (current >= 0)
                {
                    TabWidget.GetChildAt(current).Selected = false;
                    if (tabs[current].Content != null)
                        tabs[current].Content.Visibility = ViewStates.Gone;
                }
                current = value;
                TabWidget.GetChildAt(current).Selected = true;
                var spec = tabs[current];
                if (spec.Intent != null)
                {
                    spec.Content = activities.StartActivity(spec.Tag, spec.Intent).DecorView;
                }
                else if (spec.ContentId != 0)
                    spec.Content = FindViewById(spec.ContentId);
                if (spec.Content != null)
                {
                    if (spec.Content.Parent == null)
                        TabContentView.AddView(spec.Content);
                    spec.Content.Visibility = ViewStates.Visible;
                }
                var handler = TabChanged;
                if (handler != null)
                    handler(this, new TabChangeEventArgs(spec.Tag));
            }
        }

        public string CurrentTabTag { get { return current < 0 ? null : tabs[current].Tag; } }

        public View CurrentTabView { get { return current < 0 ? null : TabWidget.GetChildAt(current); } }

        public class TabSpec : Java.Lang.Object
        {
            internal TabSpec(string tag) { Tag = tag; }

            public string Tag { get; private set; }
            internal string Label;
            internal View Indicator;
            internal Intent Intent;
            internal int ContentId;
            internal View Content;

            public TabSpec SetIndicator(View view) { Indicator = view; return this; }
            public TabSpec SetIndicator(string label) { Label = label; return this; }
            public TabSpec SetContent(Intent intent) { Intent = intent; return this; }
            public TabSpec SetContent(int viewId) { ContentId = viewId; return this; }
        }

        public class TabChangeEventArgs : EventArgs
        {
            public TabChangeEventArgs(string tabId) { TabId = tabId; }
            public string TabId { get; private set; }
        }
    }
}
