// Stand-in: what a user of the stand-in device sees and does: the text picture of the top
// activity, and taps, back, tabs and dialog buttons.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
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
                    w.Content.Render(sb, 0);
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
            return top is ActivityGroup ? ((ActivityGroup)top).CurrentChild : null;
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

        IEnumerable<View> ShownViews()
        {
            var top = Top;
            if (top == null)
                return Enumerable.Empty<View>();
            return top.Window.DecorView.Shown();
        }

        /// <summary>The view on screen named by its id, or by its text in quotes.</summary>
        public View Find(string target)
        {
            return Run(() =>
            {
                bool byText = target.StartsWith("\"");
                string text = target.Trim('"');
                var found = ShownViews().FirstOrDefault(v => byText ? v is TextView && ((TextView)v).Text == text : v.Id != 0 && IdName(v.Id) == target);
                if (found == null)
                    throw new ArgumentException("nothing on screen is " + target);
                return found;
            });
        }

        /// <summary>Taps the view; the tap reaches the nearest view, itself or a parent, that handles clicks.</summary>
        public void Tap(string target)
        {
            var view = Find(target);
            Run(() =>
            {
                for (View v = view; v != null; v = v.Parent as View)
                    if (v.PerformClick())
                        return;
            });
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
                    dialog.Dismiss();
                else
                    (CurrentChild(top) ?? top).OnBackPressed();
            });
        }

        /// <summary>Presses a button of the open dialog.</summary>
        public void Dialog(string button)
        {
            Run(() =>
            {
                var dialog = OpenDialog(Top);
                if (dialog == null || !dialog.Press(button))
                    throw new ArgumentException("no dialog button " + button);
            });
        }

        public void Tab(int index)
        {
            Run(() => ShownViews().OfType<TabHost>().First().CurrentTab = index);
        }
    }
}
