// Stand-in of the device's fragment machinery, shared by Android.App and the support library:
// transactions run on the looper, add into a container, hide, show, remove, back stack and pop.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;

namespace StandIn
{
    /// <summary>
    /// What the machinery calls on a fragment of either kind.
    /// </summary>
    internal interface IFragment
    {
        /// <summary>
        /// Runs fragment transactions in the manner of a device: each commit queues its add,
        /// remove, hide and show steps on the main looper, ExecutePending runs the queue in order,
        /// back-stacked transactions are kept and a pop undoes their steps in reverse, and each
        /// fragment's FragmentRecord holds its state across these steps.
        /// </summary>
        FragmentRecord Record { get; }
        bool IsDialog { get; }
        void CallOnCreate();
        View CallOnCreateView(LayoutInflater inflater, ViewGroup container);
        void CallOnStart();
        void CallOnHiddenChanged(bool hidden);
        void CallOnStop();
    }

    /// <summary>
    /// What the platform's and the support library's fragments share.
    /// </summary>
    public abstract class FragmentBase : Java.Lang.Object, IFragment
    {
        internal readonly FragmentRecord Record = new FragmentRecord();

        FragmentRecord IFragment.Record => Record;

        bool IFragment.IsDialog => this is DialogFragment;

        void IFragment.CallOnCreate()
        {
            OnCreate(null);
        }

        View IFragment.CallOnCreateView(LayoutInflater inflater, ViewGroup container)
        {
            return OnCreateView(inflater, container, null);
        }

        /// <summary>
        /// OnStart and OnResume run back to back, and nothing here ever calls OnPause, unlike
        /// Android, which resumes and pauses a fragment as separate steps.
        /// </summary>
        void IFragment.CallOnStart()
        {
            OnStart();
            OnResume();
        }

        void IFragment.CallOnHiddenChanged(bool hidden)
        {
            OnHiddenChanged(hidden);
        }

        void IFragment.CallOnStop()
        {
            OnStop();
        }

        public View View => Record.View;

        /// <summary>
        /// A fragment that is not attached throws InvalidOperationException here, where Android
        /// throws IllegalStateException.
        /// </summary>
        public Android.Content.Res.Resources Resources => (Record.Activity ?? throw new InvalidOperationException("Fragment " + this + " not attached to Activity")).Resources;

        public string GetText(int resId)
        {
            return Resources.GetString(resId);
        }

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public void StartActivity(Android.Content.Intent intent)
        {
            Record.Activity.StartActivity(intent);
        }

        public virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnStop()
        {
        }

        public virtual void OnHiddenChanged(bool hidden)
        {
        }
    }

    /// <summary>
    /// What the platform's and the support library's transactions share.
    /// </summary>
    public abstract class TransactionBase<TSelf, TFragment> : Java.Lang.Object
        where TSelf : TransactionBase<TSelf, TFragment>
        where TFragment : FragmentBase
    {
        internal TransactionCore Core;

        public TSelf Add(int containerViewId, TFragment fragment, string tag)
        {
            Core.Add(TransactionCore.Kind.Add, fragment, containerViewId, tag);
            return (TSelf)this;
        }

        public TSelf Remove(TFragment fragment)
        {
            Core.Add(TransactionCore.Kind.Remove, fragment);
            return (TSelf)this;
        }

        public TSelf Hide(TFragment fragment)
        {
            Core.Add(TransactionCore.Kind.Hide, fragment);
            return (TSelf)this;
        }

        public TSelf Show(TFragment fragment)
        {
            Core.Add(TransactionCore.Kind.Show, fragment);
            return (TSelf)this;
        }

        /// <summary>
        /// The animations must exist, as on a device.
        /// </summary>
        public TSelf SetCustomAnimations(int enter, int exit, int popEnter, int popExit)
        {
            // The ids are only looked up, so a missing animation throws. They are never stored or
            // played, unlike Android, which runs them on enter, exit and pop.
            foreach (var id in new[] { enter, exit, popEnter, popExit }.Where(x => x != 0))
            {
                ResourceTable.FileOf(id, "Animation");
            }
            return (TSelf)this;
        }

        /// <summary>
        /// The name is ignored, unlike Android, which keeps it on the back stack entry.
        /// </summary>
        public TSelf AddToBackStack(string name)
        {
            Core.BackStacked = true;
            return (TSelf)this;
        }

        /// <summary>
        /// Every commit returns the next value of a counter that starts at 0, unlike Android, which
        /// returns a back stack entry id only for a back-stacked transaction and a negative number
        /// otherwise.
        /// </summary>
        public int Commit()
        {
            return Core.Commit();
        }
    }

    /// <summary>
    /// What the platform's and the support library's fragment managers share.
    /// </summary>
    public abstract class ManagerBase<TTransaction, TFragment> : Java.Lang.Object
        where TTransaction : TransactionBase<TTransaction, TFragment>
        where TFragment : FragmentBase
    {
        internal readonly FragmentManagerCore Core;

        internal ManagerBase(FragmentManagerCore core)
        {
            Core = core;
            core.Wrapper = this;
        }

        internal abstract TTransaction NewTransaction(TransactionCore core);

        public int BackStackEntryCount => Core.BackStackEntryCount;

        public TTransaction BeginTransaction()
        {
            return NewTransaction(new TransactionCore(Core));
        }

        public TFragment FindFragmentByTag(string tag)
        {
            return (TFragment)Core.FindByTag(tag);
        }

        public void PopBackStack()
        {
            Core.PopBackStack();
        }

        public bool ExecutePendingTransactions()
        {
            return Core.ExecutePending();
        }
    }

    internal sealed class FragmentRecord
    {
        public Activity Activity;
        public FragmentManagerCore Manager;
        public string Tag;
        public int Id;
        public View View;
        public Window DialogWindow;
        public bool Added;
        public bool Hidden;
        public bool Created;
        public bool Started;
    }

    internal sealed class TransactionCore
    {
        public enum Kind
        {
            Add,
            Remove,
            Hide,
            Show
        }

        public sealed class Op
        {
            public Kind Kind;
            public IFragment Fragment;
            public int ContainerId;
            public ViewGroup Container;
            public string Tag;
        }

        public readonly FragmentManagerCore Manager;
        public readonly List<Op> Ops = new List<Op>();
        public bool BackStacked;
        private bool _committed;

        public TransactionCore(FragmentManagerCore manager)
        {
            Manager = manager;
        }

        public void Add(Kind kind, object fragment, int containerId = 0, string tag = null, ViewGroup container = null)
        {
            var target = fragment as IFragment ?? throw new ArgumentNullException(nameof(fragment));
            Ops.Add(new Op { Kind = kind, Fragment = target, ContainerId = containerId, Tag = tag, Container = container });
        }

        public int Commit()
        {
            if (_committed)
            {
                throw new InvalidOperationException("commit already called");
            }
            _committed = true;
            return Manager.Enqueue(this);
        }
    }

    /// <summary>
    /// One activity's fragments of one kind.
    /// </summary>
    internal sealed class FragmentManagerCore
    {
        private readonly List<IFragment> _added = new List<IFragment>();
        private readonly List<Action> _pending = new List<Action>();
        private readonly List<TransactionCore> _backStack = new List<TransactionCore>();
        private int _commits;

        public readonly Activity Activity;
        public object Wrapper;

        public FragmentManagerCore(Activity activity)
        {
            Activity = activity;
        }

        public int BackStackEntryCount => _backStack.Count;

        /// <summary>
        /// Transactions and pops run on the looper in the order they were asked for.
        /// </summary>
        public int Enqueue(TransactionCore transaction)
        {
            Later(() =>
            {
                foreach (var op in transaction.Ops)
                {
                    Apply(op.Kind, op);
                }
                if (transaction.BackStacked)
                {
                    _backStack.Add(transaction);
                }
            });
            return _commits++;
        }

        private void Later(Action action)
        {
            _pending.Add(action);
            Looper.Main.Post(() => ExecutePending());
        }

        public bool ExecutePending()
        {
            var any = _pending.Count > 0;
            while (_pending.Count > 0)
            {
                var action = _pending[0];
                _pending.RemoveAt(0);
                action();
            }
            return any;
        }

        /// <summary>
        /// Undoes the last back-stacked transaction, or those down to and including the given one.
        /// </summary>
        public void PopBackStack(TransactionCore inclusive = null)
        {
            Later(() =>
            {
                if (inclusive != null && !_backStack.Contains(inclusive))
                {
                    return;
                }
                while (_backStack.Count > 0)
                {
                    var transaction = _backStack[_backStack.Count - 1];
                    _backStack.RemoveAt(_backStack.Count - 1);
                    for (var i = transaction.Ops.Count - 1; i >= 0; i--)
                    {
                        var op = transaction.Ops[i];
                        Apply(Inverse(op.Kind), op);
                    }
                    if (inclusive == null || transaction == inclusive)
                    {
                        return;
                    }
                }
            });
        }

        private static TransactionCore.Kind Inverse(TransactionCore.Kind kind)
        {
            switch (kind)
            {
                case TransactionCore.Kind.Add:
                    return TransactionCore.Kind.Remove;
                case TransactionCore.Kind.Remove:
                    return TransactionCore.Kind.Add;
                case TransactionCore.Kind.Hide:
                    return TransactionCore.Kind.Show;
                default:
                    return TransactionCore.Kind.Hide;
            }
        }

        private void Apply(TransactionCore.Kind kind, TransactionCore.Op op)
        {
            var fragment = op.Fragment;
            var record = fragment.Record;
            switch (kind)
            {
                case TransactionCore.Kind.Add:
                    Add(fragment, op.ContainerId, op.Container, op.Tag);
                    break;
                case TransactionCore.Kind.Remove:
                    Remove(fragment);
                    break;
                case TransactionCore.Kind.Hide:
                    if (!record.Hidden)
                    {
                        record.Hidden = true;
                        if (record.View != null)
                        {
                            record.View.Visibility = ViewStates.Gone;
                        }
                        fragment.CallOnHiddenChanged(true);
                    }
                    break;
                case TransactionCore.Kind.Show:
                    if (record.Hidden)
                    {
                        record.Hidden = false;
                        if (record.View != null)
                        {
                            record.View.Visibility = ViewStates.Visible;
                        }
                        fragment.CallOnHiddenChanged(false);
                    }
                    break;
            }
        }

        /// <summary>
        /// OnCreate is not preceded by an onAttach call, unlike Android, which attaches the
        /// fragment before creating it.
        /// </summary>
        private void Attach(IFragment fragment, int id, string tag)
        {
            var record = fragment.Record;
            if (record.Added)
            {
                throw new InvalidOperationException("Fragment already added: " + fragment);
            }
            record.Added = true;
            record.Activity = Activity;
            record.Manager = this;
            record.Id = id;
            record.Tag = tag ?? record.Tag;
            _added.Add(fragment);
            if (!record.Created)
            {
                record.Created = true;
                fragment.CallOnCreate();
            }
        }

        /// <summary>
        /// Creates the fragment's view in its container (a dialog gets a window of its own) and
        /// starts it once the activity has started.
        /// </summary>
        private void Add(IFragment fragment, int containerId, ViewGroup container, string tag)
        {
            Attach(fragment, container?.Id ?? containerId, tag);
            var record = fragment.Record;
            if (container == null && containerId != 0)
            {
                container = Activity.FindViewById(containerId) as ViewGroup
                    ?? throw new ArgumentException("No view found for id 0x" + containerId.ToString("x") + " (" + ResourceTable.NameOf(containerId) + ") for fragment " + fragment);
            }
            if (container == null && fragment.IsDialog)
            {
                record.DialogWindow = new Window(Activity, fragment.GetType().Name);
                Activity.Dialogs.Add(record.DialogWindow);
                record.View = fragment.CallOnCreateView(Activity.LayoutInflater, null);
                if (record.View != null)
                {
                    record.DialogWindow.Decor.AddView(record.View);
                }
            }
            else
            {
                record.View = fragment.CallOnCreateView(Activity.LayoutInflater, container);
                if (record.View != null)
                {
                    if (record.Hidden)
                    {
                        record.View.Visibility = ViewStates.Gone;
                    }
                    container?.AddView(record.View);
                }
            }
            if (Activity.IsStarted)
            {
                Start(fragment);
            }
        }

        /// <summary>
        /// A &lt;fragment&gt; of a layout: added at once, its view returned to the inflater.
        /// </summary>
        public View AddFromLayout(Fragment fragment, int id, string tag)
        {
            IFragment target = fragment;
            Attach(target, id, tag);
            target.Record.View = target.CallOnCreateView(Activity.LayoutInflater, null);
            if (Activity.IsStarted)
            {
                Looper.Main.Post(() => Start(target));
            }
            return target.Record.View;
        }

        /// <summary>
        /// Removal only stops the fragment and takes its view out, unlike Android, which also calls
        /// onPause and onDestroyView, and onDestroy and onDetach when the removal is not on the
        /// back stack.
        /// </summary>
        private void Remove(IFragment fragment)
        {
            var record = fragment.Record;
            if (!_added.Remove(fragment))
            {
                return;
            }
            record.Added = false;
            if (record.Started)
            {
                record.Started = false;
                fragment.CallOnStop();
            }
            record.View?.Parent?.RemoveView(record.View);
            record.View = null;
            if (record.DialogWindow != null)
            {
                record.DialogWindow.Open = false;
                Activity.Dialogs.Remove(record.DialogWindow);
                record.DialogWindow = null;
            }
        }

        private void Start(IFragment fragment)
        {
            var record = fragment.Record;
            if (record.Added && !record.Started)
            {
                record.Started = true;
                fragment.CallOnStart();
            }
        }

        public void DispatchStart()
        {
            foreach (var fragment in _added.ToList())
            {
                Start(fragment);
            }
        }

        public void DispatchStop()
        {
            foreach (var fragment in _added.Where(f => f.Record.Started).ToList())
            {
                fragment.Record.Started = false;
                fragment.CallOnStop();
            }
        }

        public object FindByTag(string tag)
        {
            return _added.LastOrDefault(f => f.Record.Tag == tag);
        }

        public object FindById(int id)
        {
            return _added.LastOrDefault(f => f.Record.Id == id);
        }

        public object FindByDialog(Window window)
        {
            return _added.LastOrDefault(f => f.Record.DialogWindow == window);
        }

        public bool IsAdded(object fragment)
        {
            return _added.Contains(fragment as IFragment);
        }
    }
}
