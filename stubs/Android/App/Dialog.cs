// Stand-in for Android's Dialog and AlertDialog: a shown dialog is on the device's screen until
// one of its buttons is pressed.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; private set; }
    }

    public class Dialog : Java.Lang.Object
    {
        readonly Context context;

        public Dialog(Context context) { this.context = context; }

        public bool IsShowing { get; private set; }

        public virtual void Show()
        {
            IsShowing = true;
            var owner = context as Activity;
            if (owner != null)
                owner.ShowingDialog = this;
        }

        public virtual void Dismiss()
        {
            IsShowing = false;
            var owner = context as Activity;
            if (owner != null && owner.ShowingDialog == this)
                owner.ShowingDialog = null;
        }

        internal virtual string Describe() { return "dialog"; }
        internal virtual bool Press(string button) { return false; }
    }

    public class AlertDialog : Dialog
    {
        internal string DialogTitle, Message;
        internal readonly List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>> Buttons = new List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();
        internal readonly List<int> Which = new List<int>();

        AlertDialog(Context context) : base(context) { }

        internal override string Describe()
        {
            var text = "dialog \"" + DialogTitle + "\"\n  " + Message + "\n  buttons:";
            foreach (var b in Buttons)
                text += " [" + b.Key + "]";
            return text;
        }

        /// <summary>Runs the button's handler, then closes the dialog.</summary>
        internal override bool Press(string button)
        {
            int i = Buttons.FindIndex(b => b.Key == button);
            if (i < 0)
                return false;
            Dismiss();
            if (Buttons[i].Value != null)
                Buttons[i].Value(this, new DialogClickEventArgs(Which[i]));
            return true;
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context) { dialog = new AlertDialog(context); }

            public Builder SetTitle(string title) { dialog.DialogTitle = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }

            Builder Button(string text, EventHandler<DialogClickEventArgs> handler, int which)
            {
                dialog.Buttons.Add(new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler));
                dialog.Which.Add(which);
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { return Button(text, handler, -1); }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { return Button(text, handler, -2); }
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { return Button(text, handler, -3); }

            public AlertDialog Create() { return dialog; }

            public AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }
}
