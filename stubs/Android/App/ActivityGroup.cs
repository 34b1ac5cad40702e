// Stand-in for Android's ActivityGroup, TabActivity and LocalActivityManager: a parent activity
// whose child activities live in its window and follow its lifecycle.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class LocalActivityManager : Java.Lang.Object
    {
        readonly Activity parent;
        readonly Dictionary<string, Activity> children = new Dictionary<string, Activity>();
        readonly HashSet<Activity> startedOnce = new HashSet<Activity>(), running = new HashSet<Activity>();
        internal Activity CurrentActivity { get; private set; }
        bool started, resumed;

        internal LocalActivityManager(Activity parent) { this.parent = parent; }

        /// <summary>Starts the child of that id, or brings back the one already there.</summary>
        public Window StartActivity(string id, Intent intent)
        {
            if (CurrentActivity != null && resumed)
                CurrentActivity.DispatchPause();
            Activity child;
            // For an id that is already present, the intent is ignored here. Android compares the
            // intent with the child's own intent and may recreate the child or deliver the intent
            // as a new one.
            if (!children.TryGetValue(id, out child))
            {
                child = StandIn.Device.Current.NewActivity(intent);
                child.Parent = parent;
                children[id] = child;
                CurrentActivity = child;
                child.DispatchCreate();
            }
            CurrentActivity = child;
            if (started) StartChild(child);
            if (resumed) child.DispatchResume();
            return child.Window;
        }

        /// <summary>Starts the child, or restarts it when it was stopped; one that runs stays as it is.</summary>
        void StartChild(Activity child)
        {
            if (!running.Add(child))
                return;
            if (!startedOnce.Add(child))
                child.DispatchRestart();
            child.DispatchStart();
        }

        public Activity GetActivity(string id)
        {
            Activity a;
            return children.TryGetValue(id, out a) ? a : null;
        }

        /// <summary>As on Android, only the current child starts (or restarts) and resumes with its parent; every running child stops with it.</summary>
        internal void DispatchStart() { started = true; if (CurrentActivity != null) StartChild(CurrentActivity); }
        internal void DispatchResume() { resumed = true; if (CurrentActivity != null) CurrentActivity.DispatchResume(); }
        internal void DispatchPause() { resumed = false; if (CurrentActivity != null) CurrentActivity.DispatchPause(); }
        internal void DispatchStop() { started = false; foreach (var c in running.ToList()) c.DispatchStop(); running.Clear(); }
        internal void DispatchDestroy() { foreach (var c in children.Values.ToList()) c.DispatchDestroy(); children.Clear(); running.Clear(); startedOnce.Clear(); }
    }

    public class ActivityGroup : Activity
    {
        LocalActivityManager manager;

        public LocalActivityManager LocalActivityManager
        {
            get { return manager ?? (manager = new LocalActivityManager(this)); }
        }

        public Activity CurrentActivity { get { return manager == null ? null : manager.CurrentActivity; } }

        internal override void DispatchStart() { base.DispatchStart(); LocalActivityManager.DispatchStart(); }
        internal override void DispatchResume() { base.DispatchResume(); LocalActivityManager.DispatchResume(); }
        internal override void DispatchPause() { LocalActivityManager.DispatchPause(); base.DispatchPause(); }
        internal override void DispatchStop() { LocalActivityManager.DispatchStop(); base.DispatchStop(); }
        internal override void DispatchDestroy() { LocalActivityManager.DispatchDestroy(); base.DispatchDestroy(); }
    }

    public class TabActivity : ActivityGroup
    {
        public TabHost TabHost
        {
            get
            {
                // With no view of that id, host is null and Setup throws a NullReferenceException
                // here, unlike Android's TabActivity, which loads its default tab layout.
                var host = FindViewById<TabHost>(Android.Resource.Id.TabHost);
                host.Setup(LocalActivityManager);
                return host;
            }
        }

        public TabWidget TabWidget { get { return TabHost.TabWidget; } }
    }
}
