// Stand-in: what a user of the stand-in device sees and does: the text picture of the top
// activity, and taps, back, tabs and dialog buttons.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Android.App;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    public partial class Device
    {
        /// <summary>
        /// The top activity's title bar and visible views, its open dialog, and the log lines
        /// since the last picture.
        /// </summary>
        public string Screen()
        {
            return Run(() =>
            {
                var sb = new StringBuilder();
                var top = Top;
                if (top == null)
                    sb.AppendLine("(no activity on screen: the app has closed)");
                else
                {
                    sb.AppendLine("== " + top.LocalClassName + " ==");
                    var w = top.Window;
                    if (w.ShowsDefaultTitle)
                    {
                        if (w.Title != null)
                            sb.AppendLine("title: " + w.Title);
                    }
                    else
                        w.TitleBar.Render(sb, 0);
                    sb.AppendLine("--");
                    for (int i = 0; i < w.DecorView.ChildCount; i++)
                        if (w.DecorView.GetChildAt(i) != w.TitleBar)
                            w.DecorView.GetChildAt(i).Render(sb, 0);
                    var dialog = OpenDialog(top);
                    if (dialog != null)
                        sb.AppendLine("-- " + dialog.Describe());
                }
                var log = DeviceLog.TakeNew();
                if (log.Count > 0)
                    sb.AppendLine("-- log --").AppendLine(string.Join(Environment.NewLine, log));
                return sb.ToString();
            });
        }

        static Activity CurrentChild(Activity top)
        {
            return top is ActivityGroup ? ((ActivityGroup)top).CurrentActivity : null;
        }

        /// <summary>The dialog on screen: the top activity's, or its current child's.</summary>
        static Dialog OpenDialog(Activity top)
        {
            var child = CurrentChild(top);
            return top.ShowingDialog ?? (child == null ? null : child.ShowingDialog);
        }

        internal static string Indent(string text, string prefix)
        {
            return prefix + text.Replace("\n", "\n" + prefix);
        }

        /// <summary>A view's text: its own, or that of the first text inside it.</summary>
        public static string TextOf(View v)
        {
            var t = v.Shown().OfType<TextView>().FirstOrDefault(x => x.Text.Length > 0);
            return t == null ? "" : t.Text;
        }

        /// <summary>The views a tap can reach: the open dialog's, else the top activity's.</summary>
        IEnumerable<View> ShownViews()
        {
            var top = Top;
            if (top == null)
                return Enumerable.Empty<View>();
            var dialog = OpenDialog(top);
            return dialog != null ? dialog.Decor.Shown() : top.Window.DecorView.Shown();
        }

        /// <summary>
        /// The view on screen named by its id, or by its text in quotes; ID[N] is view N (from 0),
        /// in screen order, of those with the id.
        /// </summary>
        public View Find(string target)
        {
            bool byText = target.StartsWith("\"");
            string text = target.Trim('"'), id = target;
            int index = 0;
            var nth = Regex.Match(target, @"^(\w+)\[(\d+)\]$");
            if (nth.Success)
            {
                id = nth.Groups[1].Value;
                index = int.Parse(nth.Groups[2].Value);
            }
            var found = Run(() => ShownViews().Where(v => byText ? v is TextView && ((TextView)v).Text == text : v.Id != 0 && IdName(v.Id) == id).ElementAtOrDefault(index)
                ?? (byText ? ShownViews().FirstOrDefault(v => v is TextView && ((TextView)v).Text.Contains(text)) : null));
            if (found == null)
                throw new ArgumentException("nothing on screen is " + target);
            return found;
        }

        /// <summary>
        /// Taps the view: the touch reaches the touch listeners from the view up to the window,
        /// then the nearest view, itself or a parent, that handles clicks or takes the touch (one
        /// laid out with clickable="false" doesn't); a row of a list is an item click of the list.
        /// </summary>
        public void Tap(string target)
        {
            var view = Find(target);
            Run(() =>
            {
                for (View v = view; v != null; v = v.Parent as View)
                    if (v.DispatchTouch(new MotionEvent(MotionEventActions.Down, 0, 0)) | v.DispatchTouch(new MotionEvent(MotionEventActions.Up, 0, 0)))
                        return;
                for (View v = view; v != null; v = v.Parent as View)
                {
                    if (v.NotClickable)
                        continue;
                    var list = v.Parent as AdapterView;
                    if (list != null && !(v is ImageButton) && !(v is Button))
                    {
                        Item(list, list.FirstVisiblePosition + IndexIn(list, v));
                        return;
                    }
                    if (v.PerformClick() || v.TakesTouch)
                        return;
                }
            });
        }

        static int IndexIn(ViewGroup group, View child)
        {
            for (int i = 0; i < group.ChildCount; i++)
                if (group.GetChildAt(i) == child)
                    return i;
            return -1;
        }

        void Item(AdapterView list, int position)
        {
            list.ScrollTo(position);
            list.PerformItemClick(list.RowView(position), position, list.RowId(position));
        }

        /// <summary>Taps row N of a list (scrolling to it), or shows page N of a pager.</summary>
        public void Item(string target, int position)
        {
            var view = Find(target);
            var pager = view as Android.Support.V4.View.ViewPager;
            // A row or page that isn't there is the user's mistake, told on the caller's thread.
            int count = Run(() => pager == null ? ((AdapterView)view).RowCount : pager.Adapter == null ? 0 : pager.Adapter.Count);
            if (position < 0 || position >= count)
                throw new ArgumentException(target + " has no " + (pager == null ? "row " : "page ") + position);
            Run(() =>
            {
                if (pager != null)
                    pager.CurrentItem = position;
                else
                    Item((AdapterView)view, position);
            });
        }

        /// <summary>Scrolls a list down by a screen of rows.</summary>
        public void Scroll(string target)
        {
            var list = (AdapterView)Find(target);
            Run(() => list.ScrollTo(list.FirstVisiblePosition + list.VisibleCount));
        }

        /// <summary>Types the text into a text field, as its whole content.</summary>
        public void Type(string target, string text)
        {
            var view = Find(target);
            Run(() => { view.RequestFocus(); ((TextView)view).Text = text; });
        }

        /// <summary>The keyboard's action key on a text field.</summary>
        public void Done(string target)
        {
            var view = (TextView)Find(target);
            Run(() => view.OnEditorAction(view.ImeOptions == 0 ? Android.Views.InputMethods.ImeAction.Done : view.ImeOptions));
        }

        /// <summary>Fills a field of the web page on screen (text), or presses it (text null).</summary>
        public void Web(string fieldId, string text)
        {
            var page = Run(() => ShownViews().OfType<Android.Webkit.WebView>().FirstOrDefault());
            if (page == null)
                throw new ArgumentException("no web page is on screen");
            Run(() => page.Field(fieldId, text));
            WaitIdle();
        }

        /// <summary>Taps a check box or radio button.</summary>
        public void Check(string target)
        {
            var view = (CompoundButton)Find(target);
            if (view.NotClickable)
                Tap(target);
            else
                Run(() => view.PerformClick());
        }

        public void Back()
        {
            Run(() =>
            {
                var top = Top;
                if (top == null)
                    return;
                var dialog = OpenDialog(top);
                if (dialog != null)
                {
                    if (dialog.Cancelable)
                        dialog.Cancel();
                }
                else
                    (CurrentChild(top) ?? top).OnBackPressed();
            });
        }

        /// <summary>Presses a button (or item) of the open dialog.</summary>
        public void Dialog(string button)
        {
            var dialog = Run(() => OpenDialog(Top));
            if (dialog == null)
                throw new ArgumentException("no dialog is open");
            var pressed = Run(() => dialog.Decor.Shown().OfType<Button>().FirstOrDefault(b => b.Text == button));
            if (pressed != null)
                Run(() => pressed.PerformClick());
            else
                Tap("\"" + button + "\"");
        }

        public void Tab(int index)
        {
            Run(() => ShownViews().OfType<TabHost>().First().CurrentTab = index);
        }
    }
}
