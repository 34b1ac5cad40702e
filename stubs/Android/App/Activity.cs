// Stand-in for Android's Activity: the stand-in device calls its lifecycle in Android's order;
// a child activity (of a TabActivity or ActivityGroup) lives inside its parent's window.
using System;
using System.Reflection;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    /// <summary>The app's global context.</summary>
    public static class Application
    {
        public static Context Context { get { return StandIn.Device.Current.AppContext; } }
    }

    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : Context
    {
        readonly Dictionary<int, Dialog> dialogs = new Dictionary<int, Dialog>();
        Window window;

        public Intent Intent { get; set; }
        public Activity Parent { get; internal set; }
        public bool IsChild { get { return Parent != null; } }
        public bool IsFinishing { get; internal set; }
        public string LocalClassName { get { return GetType().Name; } }

        public Window Window
        {
            get
            {
                if (window == null)
                {
                    var attr = GetType().GetCustomAttribute<ActivityAttribute>();
                    window = new Window(this, attr == null ? null : attr.Label);
                }
                return window;
            }
        }

        internal Dialog ShowingDialog { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnAttachedToWindow() { }

        public virtual bool OnKeyDown(Android.Views.Keycode keyCode, Android.Views.KeyEvent e)
        {
            if (keyCode == Android.Views.Keycode.Back)
            {
                OnBackPressed();
                return true;
            }
            return false;
        }

        internal Result ResultCode { get; private set; }
        internal Intent ResultData { get; private set; }
        /// <summary>Who asked for this activity's result, and with which request code.</summary>
        internal Action<int, Result, Intent> ResultTo { get; set; }
        internal int RequestCode { get; set; }

        public void SetResult(Result resultCode) { SetResult(resultCode, null); }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            StandIn.Device.Current.StartActivity(this, intent, (req, result, data) => DispatchActivityResult(req, result, data), requestCode);
        }

        internal virtual void DispatchActivityResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Has no effect in this stub, unlike Android, which sets the animations for the next
        /// activity transition.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }

        /// <summary>
        /// This stub always passes null, unlike Android, which passes the saved state bundle when
        /// it recreates an activity.
        /// </summary>
        internal virtual void DispatchCreate() { OnCreate(null); }
        internal virtual void DispatchStart() { OnStart(); }
        internal virtual void DispatchRestart() { OnRestart(); }
        internal virtual void DispatchResume() { OnResume(); }
        internal virtual void DispatchPause() { OnPause(); }
        internal virtual void DispatchStop() { OnStop(); }
        internal virtual void DispatchDestroy() { OnDestroy(); StandIn.Device.Current.ReleaseReceivers(this); }

        public void SetContentView(int layoutResId) { Window.SetContentView(layoutResId); }
        public void SetContentView(View view) { Window.SetContentView(view); }

        public bool RequestWindowFeature(WindowFeatures featureId) { return Window.RequestFeature(featureId); }

        public View FindViewById(int id) { return Window.DecorView.FindViewById(id); }
        public T FindViewById<T>(int id) where T : View { return Window.DecorView.FindViewById<T>(id); }

        public string Title
        {
            get { return Window.Title; }
            set { Window.Title = value; }
        }

        public void RunOnUiThread(Action action)
        {
            StandIn.Device.Current.RunOnUiThread(action);
        }

        /// <summary>An activity a child starts is a top-level one.</summary>
        public override void StartActivity(Intent intent)
        {
            StandIn.Device.Current.StartActivity(this, intent);
        }

        public virtual void Finish()
        {
            if (IsChild)
                Parent.FinishFromChild(this);
            else
                StandIn.Device.Current.Finish(this);
        }

        public virtual void FinishFromChild(Activity child) { Finish(); }

        public virtual void OnBackPressed() { Finish(); }

        /// <summary>Creates the dialog of an id once (OnCreateDialog), then shows it.</summary>
        public void ShowDialog(int id)
        {
            Dialog dialog;
            if (!dialogs.TryGetValue(id, out dialog))
            {
                dialog = OnCreateDialog(id);
                if (dialog == null)
                    throw new ArgumentException("no dialog with id " + id + " was created by OnCreateDialog");
                dialogs[id] = dialog;
            }
            // No OnPrepareDialog call comes before the dialog is shown here, unlike Android, which
            // calls it on every ShowDialog.
            dialog.Show();
        }

        protected virtual Dialog OnCreateDialog(int id) { return null; }
    }
}
