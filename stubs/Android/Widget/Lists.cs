// Stand-in for Android's adapters and adapter views (lists, grids, expandable lists): a list asks
// its adapter for the views of the rows on screen (a window of rows that scrolls), shows an
// empty view when it has no rows, and reports a tapped row to its item click handlers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public interface IListAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IExpandableListAdapter : Android.Runtime.IJavaObject
    {
        int GroupCount { get; }
        int GetChildrenCount(int groupPosition);
        View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        long GetChildId(int groupPosition, int childPosition);
        long GetGroupId(int groupPosition);
        bool IsChildSelectable(int groupPosition, int childPosition);
    }

    /// <summary>Lets an adapter tell the views that show it that its data changed.</summary>
    public abstract class ObservedAdapter : Java.Lang.Object
    {
        internal event Action Changed;

        public virtual void NotifyDataSetChanged()
        {
            var handler = Changed;
            if (handler != null)
                handler();
        }

        /// <summary>
        /// Here an invalidated adapter is treated like a changed one, and the rows are simply
        /// rebuilt. On Android, NotifyDataSetInvalidated instead tells observers that the data is
        /// no longer valid, through a callback separate from the changed one.
        /// </summary>
        public void NotifyDataSetInvalidated() { NotifyDataSetChanged(); }
    }

    public abstract class BaseAdapter : ObservedAdapter, IListAdapter
    {
        protected BaseAdapter() { }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual bool IsEmpty { get { return Count == 0; } }
        public virtual bool IsEnabled(int position) { return true; }
        public virtual int GetItemViewType(int position) { return 0; }
        public virtual int ViewTypeCount { get { return 1; } }
        public virtual bool HasStableIds { get { return false; } }
    }

    public abstract class BaseExpandableListAdapter : ObservedAdapter, IExpandableListAdapter
    {
        public abstract int GroupCount { get; }
        public abstract int GetChildrenCount(int groupPosition);
        public abstract Java.Lang.Object GetGroup(int groupPosition);
        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);
        public abstract long GetGroupId(int groupPosition);
        public abstract long GetChildId(int groupPosition, int childPosition);
        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        public abstract bool IsChildSelectable(int groupPosition, int childPosition);
        public abstract bool HasStableIds { get; }
        public virtual int ChildTypeCount { get { return 1; } }
        public virtual int GetChildType(int groupPosition, int childPosition) { return 0; }
    }

    public abstract class AdapterView : ViewGroup
    {
        View emptyView;
        bool layoutPending;

        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public View EmptyView
        {
            get { return emptyView; }
            set { emptyView = value; RequestLayout(); }
        }

        public int FirstVisiblePosition { get; protected set; }

        /// <summary>How many rows fit on the screen at once.</summary>
        internal virtual int VisibleCount { get { return 8; } }

        internal abstract int RowCount { get; }

        public abstract Java.Lang.Object GetItemAtPosition(int position);

        internal abstract long RowId(int position);

        /// <summary>Builds the rows on screen from the adapter; done on the UI thread after a change, as a layout pass.</summary>
        internal abstract void Layout();

        internal void RequestLayout()
        {
            if (layoutPending)
                return;
            layoutPending = true;
            StandIn.Device.Current.Post(() => { layoutPending = false; Layout(); });
        }

        /// <summary>With no rows the empty view shows instead of the list.</summary>
        protected void UpdateEmptyStatus()
        {
            bool empty = RowCount == 0;
            if (emptyView != null)
            {
                emptyView.Visibility = empty ? ViewStates.Visible : ViewStates.Gone;
                Visibility = empty ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        /// <summary>Scrolls so that the row is on screen.</summary>
        public void ScrollTo(int position)
        {
            int last = Math.Max(0, RowCount - VisibleCount);
            FirstVisiblePosition = Math.Max(0, Math.Min(position, last));
            Layout();
        }

        internal View RowView(int position)
        {
            int slot = position - FirstVisiblePosition;
            return slot >= 0 && slot < ChildCount ? GetChildAt(slot) : null;
        }

        /// <summary>A tap on a row: its item click handlers run.</summary>
        public virtual bool PerformItemClick(View view, int position, long id)
        {
            var handler = ItemClick;
            if (handler == null)
                return false;
            handler(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        internal override void Render(StringBuilder screen, int depth)
        {
            if (Visibility != ViewStates.Visible)
                return;
            string name = GetType().Name + (Id != 0 ? " " + StandIn.Device.Current.IdName(Id) : "");
            screen.Append(' ', depth * 2).AppendLine(RowCount == 0 ? name + " (no rows)"
                : name + " (rows " + FirstVisiblePosition + "-" + (FirstVisiblePosition + ChildCount - 1) + " of " + RowCount + (this is GridView ? ", " + ((GridView)this).NumColumns + " columns" : "") + ")");
            for (int i = 0; i < ChildCount; i++)
            {
                var row = new StringBuilder();
                GetChildAt(i).Render(row, 0);
                screen.Append(' ', depth * 2 + 2).Append("#" + (FirstVisiblePosition + i) + " ")
                    .AppendLine(StandIn.Device.Indent(row.ToString().TrimEnd(), new string(' ', depth * 2 + 4)).TrimStart());
            }
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }
    }

    public abstract class AbsListView : AdapterView
    {
        IListAdapter adapter;

        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
        }

        public virtual IListAdapter Adapter
        {
            get { return adapter; }
            set
            {
                if (adapter is ObservedAdapter)
                    ((ObservedAdapter)adapter).Changed -= RequestLayout;
                adapter = value;
                if (adapter is ObservedAdapter)
                    ((ObservedAdapter)adapter).Changed += RequestLayout;
                FirstVisiblePosition = 0;
                RequestLayout();
            }
        }

        internal override int RowCount { get { return adapter == null ? 0 : adapter.Count; } }

        public override Java.Lang.Object GetItemAtPosition(int position) { return adapter.GetItem(position); }

        internal override long RowId(int position) { return adapter.GetItemId(position); }

        internal override void Layout()
        {
            RemoveAllViews();
            if (FirstVisiblePosition > Math.Max(0, RowCount - VisibleCount))
                FirstVisiblePosition = Math.Max(0, RowCount - VisibleCount);
            for (int p = FirstVisiblePosition; p < Math.Min(RowCount, FirstVisiblePosition + VisibleCount); p++)
                AddView(adapter.GetView(p, null, this));
            UpdateEmptyStatus();
        }
    }

    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2, MultipleModal = 3 }

    public class ListView : AbsListView
    {
        readonly HashSet<int> checkedPositions = new HashSet<int>();

        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int DividerHeight { get; set; }

        /// <summary>Without a choice mode the list keeps no checked items, as on Android.</summary>
        public ChoiceMode ChoiceMode { get; set; }

        public bool IsItemChecked(int position) { return checkedPositions.Contains(position); }

        public void SetItemChecked(int position, bool value)
        {
            if (ChoiceMode == ChoiceMode.None)
                return;
            if (value && ChoiceMode == ChoiceMode.Single)
                checkedPositions.Clear();
            if (value) checkedPositions.Add(position); else checkedPositions.Remove(position);
            RequestLayout();
        }

        internal override void ApplyAttributes(LayoutAttributes a)
        {
            base.ApplyAttributes(a);
            switch (a["choiceMode"])
            {
                case "singleChoice": ChoiceMode = ChoiceMode.Single; break;
                case "multipleChoice": ChoiceMode = ChoiceMode.Multiple; break;
                case "multipleChoiceModal": ChoiceMode = ChoiceMode.MultipleModal; break;
            }
        }

        public long[] GetCheckItemIds()
        {
            return checkedPositions.OrderBy(p => p).Where(p => p < RowCount).Select(p => RowId(p)).ToArray();
        }

        public void SetSelectionAfterHeaderView() { ScrollTo(0); }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int NumColumns { get; private set; }

        public void SetNumColumns(int columns) { NumColumns = columns; RequestLayout(); }

        /// <summary>
        /// Here four rows of cells fit, so 3 columns give 12 visible cells. On Android, the count
        /// follows the grid's height.
        /// </summary>
        internal override int VisibleCount { get { return 4 * Math.Max(1, NumColumns); } }

        internal override void ApplyAttributes(LayoutAttributes a)
        {
            base.ApplyAttributes(a);
            int n;
            // A value that is not a number, such as auto_fit, gives one column here. On Android,
            // auto_fit fits as many columns as the width allows.
            NumColumns = int.TryParse(a["numColumns"], out n) ? n : 1;
        }
    }

    /// <summary>Groups, each followed by its children while it is expanded, as rows.</summary>
    public class ExpandableListView : ListView
    {
        IExpandableListAdapter adapter;
        IOnGroupClickListener groupClickListener;
        readonly HashSet<int> expanded = new HashSet<int>();
        readonly List<KeyValuePair<int, int>> rows = new List<KeyValuePair<int, int>>();

        public ExpandableListView(Context context) : base(context) { }
        public ExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ChildClickEventArgs> ChildClick;

        public void SetAdapter(IExpandableListAdapter value)
        {
            if (adapter is ObservedAdapter)
                ((ObservedAdapter)adapter).Changed -= RequestLayout;
            adapter = value;
            if (adapter is ObservedAdapter)
                ((ObservedAdapter)adapter).Changed += RequestLayout;
            expanded.Clear();
            FirstVisiblePosition = 0;
            RequestLayout();
        }

        public IExpandableListAdapter ExpandableListAdapter { get { return adapter; } }

        public void SetOnGroupClickListener(IOnGroupClickListener listener) { groupClickListener = listener; }

        public bool ExpandGroup(int groupPosition)
        {
            bool added = expanded.Add(groupPosition);
            RequestLayout();
            return added;
        }

        public bool CollapseGroup(int groupPosition)
        {
            bool removed = expanded.Remove(groupPosition);
            RequestLayout();
            return removed;
        }

        public bool IsGroupExpanded(int groupPosition) { return expanded.Contains(groupPosition); }

        /// <summary>Each row as (group, child), child -1 for a group's own row.</summary>
        void Flatten()
        {
            rows.Clear();
            if (adapter == null)
                return;
            for (int g = 0; g < adapter.GroupCount; g++)
            {
                rows.Add(new KeyValuePair<int, int>(g, -1));
                if (expanded.Contains(g))
                    for (int c = 0; c < adapter.GetChildrenCount(g); c++)
                        rows.Add(new KeyValuePair<int, int>(g, c));
            }
        }

        internal override int RowCount { get { Flatten(); return rows.Count; } }

        /// <summary>
        /// Gives the flat row position itself here. On Android, the item at a position is the
        /// adapter's group or child object for that row.
        /// </summary>
        public override Java.Lang.Object GetItemAtPosition(int position) { return position; }

        internal override long RowId(int position)
        {
            Flatten();
            var r = rows[position];
            return r.Value < 0 ? adapter.GetGroupId(r.Key) : adapter.GetChildId(r.Key, r.Value);
        }

        internal override void Layout()
        {
            RemoveAllViews();
            int count = RowCount;
            FirstVisiblePosition = Math.Max(0, Math.Min(FirstVisiblePosition, count - VisibleCount));
            for (int p = FirstVisiblePosition; p < Math.Min(count, FirstVisiblePosition + VisibleCount); p++)
            {
                var r = rows[p];
                AddView(r.Value < 0
                    ? adapter.GetGroupView(r.Key, expanded.Contains(r.Key), null, this)
                    : adapter.GetChildView(r.Key, r.Value, r.Value == adapter.GetChildrenCount(r.Key) - 1, null, this));
            }
            UpdateEmptyStatus();
        }

        /// <summary>A group's row asks the group click listener, else toggles the group; a selectable child's row reports a child click.</summary>
        public override bool PerformItemClick(View view, int position, long id)
        {
            Flatten();
            var r = rows[position];
            if (r.Value < 0)
            {
                if (groupClickListener != null && groupClickListener.OnGroupClick(this, view, r.Key, id))
                    return true;
                if (!expanded.Remove(r.Key))
                    expanded.Add(r.Key);
                Layout();
                return true;
            }
            if (!adapter.IsChildSelectable(r.Key, r.Value))
                return false;
            var handler = ChildClick;
            if (handler != null)
                handler(this, new ChildClickEventArgs(this, view, r.Key, r.Value, id));
            // Returns true whenever a child click handler exists, and never reads Handled. On
            // Android, the result is what the child click listener returns.
            return handler != null;
        }

        public interface IOnGroupClickListener : Android.Runtime.IJavaObject
        {
            bool OnGroupClick(ExpandableListView parent, View clickedView, int groupPosition, long id);
        }

        public class ChildClickEventArgs : EventArgs
        {
            public ChildClickEventArgs(ExpandableListView parent, View clickedView, int groupPosition, int childPosition, long id)
            {
                Parent = parent;
                ClickedView = clickedView;
                GroupPosition = groupPosition;
                ChildPosition = childPosition;
                Id = id;
            }

            public ExpandableListView Parent { get; private set; }
            public View ClickedView { get; private set; }
            public int GroupPosition { get; private set; }
            public int ChildPosition { get; private set; }
            public long Id { get; private set; }
            public bool Handled { get; set; }
        }
    }
}
