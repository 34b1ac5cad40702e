// Stand-in for Android's Dialog and AlertDialog: a shown dialog lies over its activity on the
// device's screen, with its title, message, custom view, items and buttons as views to tap.
using System;
using System.Text;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    public enum PopBackStackFlags { None = 0, Inclusive = 1 }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; private set; }
    }

    public class Dialog : Java.Lang.Object
    {
        readonly Context context;
        Window window;

        public Dialog(Context context)
        {
            this.context = context;
            Decor = new LinearLayout(context);
        }

        internal LinearLayout Decor { get; private set; }
        public bool IsShowing { get; private set; }
        internal bool Cancelable { get; set; } = true;

        public Window Window { get { return window ?? (window = new Window(context, null)); } }

        public event EventHandler CancelEvent;

        public View FindViewById(int id) { return Decor.FindViewById(id); }

        Activity Owner { get { return context as Activity; } }

        public virtual void Show()
        {
            IsShowing = true;
            if (Owner != null)
                Owner.ShowingDialog = this;
        }

        public virtual void Dismiss()
        {
            IsShowing = false;
            if (Owner != null && Owner.ShowingDialog == this)
                Owner.ShowingDialog = null;
        }

        /// <summary>Back on a cancelable dialog: it closes and its cancel handlers run.</summary>
        public void Cancel()
        {
            Dismiss();
            var handler = CancelEvent;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        internal string Describe()
        {
            var sb = new StringBuilder();
            Decor.Render(sb, 1);
            return "dialog\n" + sb.ToString().TrimEnd();
        }
    }

    public class AlertDialog : Dialog
    {
        AlertDialog(Context context) : base(context) { }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly AlertDialog dialog;
            readonly LinearLayout buttons;

            public Builder(Context context)
            {
                this.context = context;
                dialog = new AlertDialog(context);
                buttons = new LinearLayout(context);
            }

            /// <summary>
            /// Each call adds another title view at the top, and SetMessage and the button setters
            /// likewise add further views. On Android, a repeated call replaces the earlier title,
            /// message or button.
            /// </summary>
            public Builder SetTitle(string title) { dialog.Decor.AddView(new TextView(context) { Text = title }, 0); return this; }

            public Builder SetCustomTitle(View view) { dialog.Decor.AddView(view, 0); return this; }

            public Builder SetMessage(string message) { dialog.Decor.AddView(new TextView(context) { Text = message }); return this; }

            public Builder SetCancelable(bool cancelable) { dialog.Cancelable = cancelable; return this; }

            /// <summary>The custom view sits in two frames, as in Android's dialog window.</summary>
            public Builder SetView(View view)
            {
                var frame = new FrameLayout(context);
                var panel = new FrameLayout(context);
                panel.AddView(view);
                frame.AddView(panel);
                dialog.Decor.AddView(frame);
                return this;
            }

            /// <summary>A list of items: tapping one runs the handler with its index and closes the dialog.</summary>
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                var list = new LinearLayout(context);
                for (int i = 0; i < items.Length; i++)
                {
                    int which = i;
                    var item = new TextView(context) { Text = items[i] };
                    item.Click += (s, e) => { dialog.Dismiss(); handler(dialog, new DialogClickEventArgs(which)); };
                    list.AddView(item);
                }
                dialog.Decor.AddView(list);
                return this;
            }

            Builder Button(string text, EventHandler<DialogClickEventArgs> handler, int which)
            {
                var button = new Button(context) { Text = text };
                // Here the dialog is dismissed before the handler runs, as it is for list items
                // above. Android runs the click handler first and then dismisses the dialog.
                button.Click += (s, e) => { dialog.Dismiss(); if (handler != null) handler(dialog, new DialogClickEventArgs(which)); };
                buttons.AddView(button);
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { return Button(text, handler, -1); }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { return Button(text, handler, -2); }
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { return Button(text, handler, -3); }

            public AlertDialog Create()
            {
                // Every Create call returns the same dialog here, unlike Android's builder, which
                // makes a new dialog on each Create.
                if (buttons.ChildCount > 0 && buttons.Parent == null)
                    dialog.Decor.AddView(buttons);
                return dialog;
            }

            public AlertDialog Show() { Create().Show(); return dialog; }
        }
    }
}
