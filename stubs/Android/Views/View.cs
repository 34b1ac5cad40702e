// Stand-in for Android's View and ViewGroup: a view keeps its id, tag, visibility, parent and
// children; a click runs its handlers; the device's screen text is read from the tree.
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public interface IViewParent { }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; Enabled = true; }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
            var a = attrs as LayoutAttributes;
            if (a != null)
                ApplyAttributes(a);
        }

        public Context Context { get; private set; }
        public virtual int Id { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public IViewParent Parent { get; internal set; }
        public bool Enabled { get; set; }
        public bool Selected { get; set; }
        public bool Clickable { get; set; }

        public event EventHandler Click;

        internal bool HasClickHandlers { get { return Click != null; } }

        public virtual bool PerformClick()
        {
            var handler = Click;
            if (handler == null)
                return false;
            handler(this, EventArgs.Empty);
            return true;
        }

        public virtual void SetBackgroundColor(Color color) { }
        public virtual void SetBackgroundResource(int resid) { }

        public View FindViewById(int id)
        {
            return FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewTraversal(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }

        public bool Post(Action action)
        {
            StandIn.Device.Current.Post(action);
            return true;
        }

        internal virtual void ApplyAttributes(LayoutAttributes a)
        {
            string v = a["visibility"];
            if (v == "gone") Visibility = ViewStates.Gone;
            else if (v == "invisible") Visibility = ViewStates.Invisible;
            if (a["tag"] != null) Tag = a["tag"];
            if (a["enabled"] == "false") Enabled = false;
        }

        /// <summary>Yields the view's line of the screen text, or null for none.</summary>
        internal virtual string Describe()
        {
            return StandIn.Device.Current.IsAppId(Id) ? GetType().Name + " " + StandIn.Device.Current.IdName(Id) : null;
        }

        internal virtual void Render(StringBuilder screen, int depth)
        {
            if (Visibility != ViewStates.Visible)
                return;
            string line = Describe();
            if (line != null)
            {
                screen.Append(' ', depth * 2).AppendLine(line);
                depth++;
            }
            foreach (var child in VisibleChildren())
                child.Render(screen, depth);
        }

        internal virtual IEnumerable<View> VisibleChildren() { yield break; }

        /// <summary>The views of this subtree that are on screen, depth first.</summary>
        internal IEnumerable<View> Shown()
        {
            if (Visibility != ViewStates.Visible)
                yield break;
            yield return this;
            foreach (var child in VisibleChildren())
                foreach (var v in child.Shown())
                    yield return v;
        }
    }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount { get { return children.Count; } }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public virtual void AddView(View child)
        {
            AddView(child, -1);
        }

        public virtual void AddView(View child, int index)
        {
            if (child.Parent is ViewGroup)
                ((ViewGroup)child.Parent).RemoveView(child);
            if (index < 0 || index > children.Count)
                children.Add(child);
            else
                children.Insert(index, child);
            child.Parent = this;
        }

        public virtual void RemoveView(View child)
        {
            if (children.Remove(child))
                child.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var c in children)
                c.Parent = null;
            children.Clear();
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
                return this;
            foreach (var c in children)
            {
                var found = c.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal override IEnumerable<View> VisibleChildren()
        {
            return children.ToArray();
        }
    }
}
