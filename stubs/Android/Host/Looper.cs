// Stand-in of the device's main looper: one main thread with a queue of posted and delayed work,
// and the SynchronizationContext that brings await continuations back to it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace StandIn
{
    /// <summary>
    /// The main thread's queue. The host's thread is the main thread while it pumps.
    /// </summary>
    public sealed class Looper
    {
        private sealed class Item
        {
            public long Due;
            public long Seq;
            public Action Work;
            public bool Holds;
        }

        private sealed class LooperContext : SynchronizationContext
        {
            private readonly Looper _looper;

            public LooperContext(Looper looper)
            {
                _looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _looper.Post(() => d(state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (Thread.CurrentThread == _looper._thread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    _looper.Post(() =>
                    {
                        try
                        {
                            d(state);
                        }
                        finally
                        {
                            done.Set();
                        }
                    });
                    done.Wait();
                }
            }

            public override void OperationStarted()
            {
                Interlocked.Increment(ref _looper._operations);
            }

            public override void OperationCompleted()
            {
                Interlocked.Decrement(ref _looper._operations);
                _looper._signal.Set();
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }

        public const int FrameMs = 16;

        public static Looper Main { get; set; } = new Looper();

        private readonly object _lock = new object();
        private readonly List<Item> _items = new List<Item>();
        private readonly AutoResetEvent _signal = new AutoResetEvent(false);
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private readonly LooperContext _context;
        private long _seq;
        private int _operations;
        private Thread _thread;

        public Looper()
        {
            _context = new LooperContext(this);
        }

        public SynchronizationContext Context => _context;

        public long Now => _clock.ElapsedMilliseconds;

        /// <summary>
        /// Queues work. Work that does not hold (a repeating animation, a toast's end) runs when
        /// due but does not keep Settle waiting.
        /// </summary>
        public object Post(Action work, long delayMs = 0, bool holds = true)
        {
            // Due times are real milliseconds from a Stopwatch. Android's delayed posts use uptime
            // instead, which stops while the device sleeps.
            var item = new Item { Due = Now + Math.Max(0, delayMs), Work = work, Holds = holds };
            lock (_lock)
            {
                item.Seq = _seq++;
                var index = _items.FindIndex(x => x.Due > item.Due);
                _items.Insert(index < 0 ? _items.Count : index, item);
            }
            _signal.Set();
            return item;
        }

        public void Cancel(object token)
        {
            lock (_lock)
            {
                _items.Remove(token as Item);
            }
        }

        public void Clear()
        {
            lock (_lock)
            {
                _items.Clear();
            }
            _operations = 0;
        }

        private Item TakeDue()
        {
            lock (_lock)
            {
                if (_items.Count == 0 || _items[0].Due > Now)
                {
                    return null;
                }
                var item = _items[0];
                _items.RemoveAt(0);
                return item;
            }
        }

        private bool HoldingWork()
        {
            lock (_lock)
            {
                return _operations > 0 || _items.Exists(x => x.Holds);
            }
        }

        private long NextDue()
        {
            lock (_lock)
            {
                return _items.Count == 0 ? long.MaxValue : _items[0].Due;
            }
        }

        /// <summary>
        /// Runs code on the main thread with the looper's context installed.
        /// </summary>
        public void RunOnMain(Action work)
        {
            // Unlike a device's main looper, which runs all the time, this queue runs only inside
            // Settle and Pump, on whatever thread calls them; posted work waits until one of them
            // is called.
            var previous = SynchronizationContext.Current;
            var previousThread = _thread;
            _thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(_context);
            try
            {
                work();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
                _thread = previousThread;
            }
        }

        private void RunDue()
        {
            Item item;
            while ((item = TakeDue()) != null)
            {
                try
                {
                    item.Work();
                }
                catch (Exception e)
                {
                    // An exception on the main thread ends the app, as on a device.
                    Clear();
                    ExceptionDispatchInfo.Capture(e).Throw();
                }
            }
        }

        private void Wait(long deadline)
        {
            var until = Math.Min(deadline, NextDue());
            var ms = until - Now;
            if (ms > 0)
            {
                _signal.WaitOne((int)Math.Min(ms, int.MaxValue));
            }
        }

        /// <summary>
        /// Runs what is due, then waits for the work that holds (replies, animations, delayed
        /// work) to finish, at most maxMs.
        /// </summary>
        public void Settle(int maxMs = 15000)
        {
            RunOnMain(() =>
            {
                var deadline = Now + maxMs;
                while (true)
                {
                    RunDue();
                    if (!HoldingWork() || Now >= deadline)
                    {
                        return;
                    }
                    Wait(deadline);
                }
            });
        }

        /// <summary>
        /// Runs the queue for the given real time.
        /// </summary>
        public void Pump(int ms)
        {
            RunOnMain(() =>
            {
                var deadline = Now + ms;
                while (true)
                {
                    RunDue();
                    if (Now >= deadline)
                    {
                        return;
                    }
                    Wait(deadline);
                }
            });
        }
    }
}
