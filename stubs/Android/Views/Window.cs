// Stand-in for Android's Window and LayoutInflater: a window holds a title bar (the activity's
// label, or a custom title layout) above its content; the inflater builds views from the app's
// layout files.
using System;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    /// <summary>
    /// The window stacks a title bar frame over a content frame in its decor view, and the inflater
    /// builds views from the device's layout XML by element name, handling include, merge and
    /// fragment elements apart; the window's background call does nothing here.
    /// </summary>
    public enum WindowFeatures { NoTitle = 1, CustomTitle = 7 }

    public class Window : Java.Lang.Object
    {
        readonly Context context;
        bool customTitle, noTitle, hasContent;

        internal Window(Context context, string title)
        {
            this.context = context;
            DecorView = new LinearLayout(context);
            TitleBar = new FrameLayout(context);
            Content = new FrameLayout(context) { Id = Android.Resource.Id.Content };
            DecorView.AddView(TitleBar);
            DecorView.AddView(Content);
            Title = title;
            Attributes = new WindowManagerLayoutParams();
        }

        public ViewGroup DecorView { get; private set; }
        public WindowManagerLayoutParams Attributes { get; set; }

        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable drawable) { }
        internal FrameLayout TitleBar { get; private set; }
        internal FrameLayout Content { get; private set; }
        internal string Title { get; set; }
        internal bool ShowsDefaultTitle { get { return !customTitle && !noTitle; } }

        public bool RequestFeature(WindowFeatures feature)
        {
            // A feature request after content throws as on Android, but custom and no-title
            // features may be combined here, while Android throws AndroidRuntimeException for
            // that.
            if (hasContent)
                throw new Android.Util.AndroidRuntimeException("requestFeature() must be called before adding content");
            if (feature == WindowFeatures.CustomTitle) customTitle = true;
            if (feature == WindowFeatures.NoTitle) noTitle = true;
            return true;
        }

        public void SetFeatureInt(WindowFeatures feature, int value)
        {
            if (feature == WindowFeatures.CustomTitle && customTitle)
            {
                TitleBar.RemoveAllViews();
                LayoutInflater.From(context).Inflate(value, TitleBar, true);
            }
        }

        internal void SetContentView(int layoutResId)
        {
            hasContent = true;
            Content.RemoveAllViews();
            LayoutInflater.From(context).Inflate(layoutResId, Content, true);
        }

        internal void SetContentView(View view)
        {
            hasContent = true;
            Content.RemoveAllViews();
            Content.AddView(view);
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        readonly Context context;

        LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        /// <summary>Answers the root when the views are attached to it, else the layout's top view.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            if (resource == Android.Resource.Layout.SimpleListItem2)
                return Attach(TwoLineItem(), root, attachToRoot);
            var doc = StandIn.Device.Current.Layout(resource);
            var top = doc.Root;
            // A merge layout's children go into root here whatever attachToRoot is, while Android
            // throws InflateException for a merge without a root it may attach to.
            if (top.Name.LocalName == "merge")
            {
                foreach (var e in top.Elements())
                    root.AddView(Build(e));
                return root;
            }
            return Attach(Build(top), root, attachToRoot);
        }

        static View Attach(View view, ViewGroup root, bool attachToRoot)
        {
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        /// <summary>The platform's two-line list item: text1 over text2.</summary>
        View TwoLineItem()
        {
            var item = new LinearLayout(context);
            item.AddView(new TextView(context) { Id = Android.Resource.Id.Text1 });
            item.AddView(new TextView(context) { Id = Android.Resource.Id.Text2 });
            return item;
        }

        View Build(XElement element)
        {
            if (element.Name.LocalName == "include")
            {
                int layout = StandIn.Device.Current.ResourceId(element.Attribute("layout").Value);
                var included = Inflate(layout, null, false);
                // Only the include's id is carried over here; Android also applies its layout_
                // attributes.
                var idAttr = element.Attribute(android + "id");
                if (idAttr != null)
                    included.Id = StandIn.Device.Current.ResourceId(idAttr.Value);
                return included;
            }
            if (element.Name.LocalName == "fragment")
                return Fragment(element);
            var attrs = new LayoutAttributes();
            foreach (var a in element.Attributes())
                attrs.Values[a.Name.LocalName] = a.Value;
            if (attrs["id"] != null)
                attrs.Values["id"] = StandIn.Device.Current.ResourceId(attrs["id"]).ToString();
            Type type = StandIn.Device.Current.ViewType(element.Name.LocalName);
            var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            var view = (View)ctor.Invoke(new object[] { context, attrs });
            if (attrs["id"] != null)
                view.Id = int.Parse(attrs["id"]);
            var group = view as ViewGroup;
            foreach (var child in element.Elements())
                group.AddView(Build(child));
            return view;
        }

        /// <summary>A fragment declared in a layout joins its activity's fragment manager at once.</summary>
        View Fragment(XElement element)
        {
            string name = (string)element.Attribute("class") ?? (string)element.Attribute(android + "name");
            var fragment = (Android.Support.V4.App.Fragment)Activator.CreateInstance(StandIn.Device.Current.ViewType(name));
            int id = StandIn.Device.Current.ResourceId(element.Attribute(android + "id").Value);
            return ((Android.Support.V4.App.FragmentActivity)context).SupportFragmentManager.AddInflated(fragment, id);
        }
    }
}

namespace Android.Util
{
    public class AndroidRuntimeException : Java.Lang.Throwable
    {
        public AndroidRuntimeException(string message) : base(message) { }
    }
}
