// Stand-in for the Android support library's fragments: a fragment activity's fragment manager
// adds, replaces and removes fragments in container views, keeps a back stack, and runs each
// fragment's lifecycle (attach, create, create view, view created, start, resume, and back down).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class Fragment : Java.Lang.Object
    {
        internal bool Created, Started, Resumed;
        FragmentManager childManager;

        public Fragment() { }

        Bundle arguments;

        /// <summary>As on Android, an active fragment's arguments can't be replaced.</summary>
        public Bundle Arguments
        {
            get { return arguments; }
            set { if (Created) throw new InvalidOperationException("Fragment already active"); arguments = value; }
        }
        public FragmentActivity Activity { get; internal set; }
        public View View { get; internal set; }
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public bool IsAdded { get { return Activity != null && Created; } }
        public bool IsResumed { get { return Resumed; } }
        public Resources Resources { get { return Activity.Resources; } }
        internal FragmentManager Manager { get; set; }

        public FragmentManager ChildFragmentManager
        {
            get { return childManager ?? (childManager = new FragmentManager(Activity, this)); }
        }

        internal FragmentManager ChildManagerIfAny { get { return childManager; } }

        public virtual void OnAttach(Android.App.Activity activity) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnLowMemory() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }

        public void StartActivity(Intent intent) { Activity.StartActivity(intent); }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            StandIn.Device.Current.StartActivity(Activity, intent, (req, result, data) => OnActivityResult(req, (int)result, data), requestCode);
        }
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager manager;

        public FragmentManager SupportFragmentManager
        {
            get { return manager ?? (manager = new FragmentManager(this, null)); }
        }

        internal override void DispatchStart() { base.DispatchStart(); SupportFragmentManager.MoveTo(2); }
        internal override void DispatchRestart() { base.DispatchRestart(); }
        internal override void DispatchResume() { base.DispatchResume(); SupportFragmentManager.MoveTo(3); }
        internal override void DispatchPause() { SupportFragmentManager.MoveTo(2); base.DispatchPause(); }
        internal override void DispatchStop() { SupportFragmentManager.MoveTo(1); base.DispatchStop(); }
        internal override void DispatchDestroy() { SupportFragmentManager.MoveTo(0); base.DispatchDestroy(); }

        /// <summary>Back pops the fragment back stack first; with nothing to pop, the activity finishes.</summary>
        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate())
                base.OnBackPressed();
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        readonly Fragment parent;
        readonly List<Fragment> added = new List<Fragment>();
        readonly List<List<Op>> backStack = new List<List<Op>>();
        /// <summary>0 none, 1 created, 2 started, 3 resumed: the state the fragments follow.</summary>
        int state = 1;

        internal class Op
        {
            public string Kind;   // add, remove
            public Fragment Fragment;
            public int Container;
        }

        internal FragmentManager(FragmentActivity activity, Fragment parent)
        {
            this.activity = activity;
            this.parent = parent;
            if (parent != null)
                state = parent.Resumed ? 3 : parent.Started ? 2 : 1;
        }

        public FragmentTransaction BeginTransaction() { return new FragmentTransaction(this); }

        public int BackStackEntryCount { get { return backStack.Count; } }

        /// <summary>
        /// Only added fragments are searched here; on Android a fragment that was removed but is
        /// still held by a back stack entry can also be found by its tag.
        /// </summary>
        public Fragment FindFragmentByTag(string tag) { return added.LastOrDefault(f => f.Tag == tag); }

        public Fragment FindFragmentById(int id) { return added.LastOrDefault(f => f.Id == id); }

        internal IEnumerable<Fragment> Added { get { return added; } }

        public void PopBackStack() { StandIn.Device.Current.Post(() => PopBackStackImmediate()); }

        public bool PopBackStackImmediate()
        {
            if (backStack.Count == 0)
                return false;
            var ops = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            foreach (var op in Enumerable.Reverse(ops))
            {
                if (op.Kind == "add")
                    Remove(op.Fragment, true);
                else
                    Add(op.Fragment, op.Container);
            }
            return true;
        }

        /// <summary>With no name, Inclusive pops the whole back stack, else the top entry.</summary>
        public bool PopBackStackImmediate(string name, int flags)
        {
            if (backStack.Count == 0)
                return false;
            // The name is ignored here. On Android a name pops entries down to the entry with that
            // name, and also pops that entry when Inclusive is set, rather than popping just the
            // top or everything.
            if ((flags & (int)PopBackStackFlags.Inclusive) != 0)
                while (PopBackStackImmediate()) { }
            else
                PopBackStackImmediate();
            return true;
        }

        ViewGroup Container(int id)
        {
            var view = parent != null ? parent.View.FindViewById(id) : activity.FindViewById(id);
            if (!(view is ViewGroup))
                throw new ArgumentException("No view found for id " + StandIn.Device.Current.IdName(id) + " for fragment");
            return (ViewGroup)view;
        }

        internal void Execute(List<Op> ops, bool addToBackStack)
        {
            var done = new List<Op>();
            foreach (var op in ops)
            {
                if (op.Kind == "replace")
                {
                    foreach (var old in added.Where(f => f.Id == op.Container).ToList())
                    {
                        Remove(old, !addToBackStack);
                        done.Add(new Op { Kind = "remove", Fragment = old, Container = op.Container });
                    }
                    op.Kind = "add";
                }
                if (op.Kind == "add")
                    Add(op.Fragment, op.Container);
                else
                    Remove(op.Fragment, !addToBackStack);
                done.Add(op);
            }
            if (addToBackStack)
                backStack.Add(done);
        }

        /// <summary>Adds a fragment declared in a layout; its view goes where the layout has it.</summary>
        internal View AddInflated(Fragment fragment, int id)
        {
            fragment.Id = id;
            added.Add(fragment);
            Create(fragment);
            fragment.View = fragment.OnCreateView(LayoutInflater.From(activity), null, null);
            if (fragment.View != null)
                fragment.OnViewCreated(fragment.View, null);
            StandIn.Device.Current.Post(() => Bring(fragment, state));
            return fragment.View ?? new View(activity);
        }

        void Create(Fragment f)
        {
            f.Activity = activity;
            f.Manager = this;
            if (!f.Created)
            {
                f.OnAttach(activity);
                f.OnCreate(null);
                f.Created = true;
            }
        }

        void Add(Fragment f, int container)
        {
            f.Id = container;
            added.Add(f);
            Create(f);
            var group = Container(container);
            f.View = f.OnCreateView(LayoutInflater.From(activity), group, null);
            if (f.View != null)
            {
                f.View.FillsParent = true;
                group.AddView(f.View);
                f.OnViewCreated(f.View, null);
            }
            Bring(f, state);
        }

        void Remove(Fragment f, bool destroy)
        {
            added.Remove(f);
            Bring(f, 1);
            if (f.View != null)
            {
                if (f.View.Parent is ViewGroup)
                    ((ViewGroup)f.View.Parent).RemoveView(f.View);
                f.OnDestroyView();
                f.View = null;
            }
            if (f.ChildManagerIfAny != null)
                f.ChildManagerIfAny.MoveTo(0);
            if (destroy && f.Created)
            {
                f.Created = false;
                f.OnDestroy();
                f.OnDetach();
            }
        }

        /// <summary>Moves a fragment up or down to a state (2 started, 3 resumed), with its child fragments.</summary>
        void Bring(Fragment f, int to)
        {
            if (!added.Contains(f) && to > 1)
                return;
            if (to >= 2 && !f.Started) { f.Started = true; f.OnStart(); }
            if (to >= 3 && !f.Resumed) { f.Resumed = true; f.OnResume(); }
            if (to < 3 && f.Resumed) { f.Resumed = false; f.OnPause(); }
            if (to < 2 && f.Started) { f.Started = false; f.OnStop(); }
            if (f.ChildManagerIfAny != null)
                f.ChildManagerIfAny.MoveTo(Math.Max(1, to));
        }

        internal void MoveTo(int to)
        {
            state = to;
            foreach (var f in added.ToList())
            {
                if (to == 0)
                    Remove(f, true);
                else
                    Bring(f, to);
            }
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<FragmentManager.Op> ops = new List<FragmentManager.Op>();
        bool backStack;

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        FragmentTransaction Op(string kind, int container, Fragment fragment, string tag)
        {
            if (tag != null)
                fragment.Tag = tag;
            ops.Add(new FragmentManager.Op { Kind = kind, Container = container, Fragment = fragment });
            return this;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) { return Op("add", containerViewId, fragment, null); }
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) { return Op("add", containerViewId, fragment, tag); }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) { return Op("replace", containerViewId, fragment, null); }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) { return Op("replace", containerViewId, fragment, tag); }
        public FragmentTransaction Remove(Fragment fragment) { return Op("remove", fragment.Id, fragment, null); }
        /// <summary>
        /// The name is dropped, so no back stack entry can be found by it later. On Android the
        /// name labels the entry for PopBackStackImmediate by name.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name) { backStack = true; return this; }
        /// <summary>
        /// The four animation resources are ignored, so no transaction animates here. On Android
        /// they set the enter, exit and pop animations.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) { return this; }

        /// <summary>The transaction runs on the UI thread once the current work is done, as on a phone.</summary>
        public int Commit()
        {
            StandIn.Device.Current.Post(() => manager.Execute(ops, backStack));
            // This is always 0 here. On Android, commit gives the back stack entry's identifier
            // when AddToBackStack was called, and a negative number otherwise.
            return 0;
        }

        /// <summary>
        /// Commit here has no saved-state check, so both calls behave alike. On Android, commit
        /// throws IllegalStateException once the activity's state has been saved, and
        /// CommitAllowingStateLoss exists to skip that check.
        /// </summary>
        public int CommitAllowingStateLoss() { return Commit(); }
    }
}
