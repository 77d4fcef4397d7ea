// Stand-in for Android's main thread machinery (Android.OS): Looper, its MessageQueue and Handler, and Bundle.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
    /// <summary>The saved state handed to an activity; a fresh start has none worth reading.</summary>
    public sealed class Bundle
    {
    }

    /// <summary>Runs the messages of one thread's queue, one after the other, on that thread.</summary>
    public sealed class Looper
    {
        [ThreadStatic]
        static Looper current;

        Looper()
        {
        }

        public static Looper MainLooper { get; private set; }

        public MessageQueue Queue { get; } = new MessageQueue();

        public static Looper MyLooper() => current;

        public static void Prepare()
        {
            // Android throws a RuntimeException here, which Xamarin surfaces as
            // Java.Lang.RuntimeException; this stub throws InvalidOperationException instead.
            if (current != null)
                throw new InvalidOperationException("Only one Looper may be created per thread");
            current = new Looper();
        }

        public static void PrepareMainLooper()
        {
            // Android throws an IllegalStateException here, surfaced as
            // Java.Lang.IllegalStateException; this stub throws InvalidOperationException.
            if (MainLooper != null)
                throw new InvalidOperationException("The main Looper has already been prepared.");
            Prepare();
            MainLooper = current;
        }

        /// <summary>Runs this thread's queue until the process ends.</summary>
        public static void Loop()
        {
            var me = current ?? throw new InvalidOperationException("No Looper; Looper.Prepare() wasn't called on this thread.");
            if (me == MainLooper)
                SynchronizationContext.SetSynchronizationContext(new Android.App.SyncContext());
            // Android's loop also returns once the looper quits, but this stub has no quit, so Run
            // ends only when a message throws an exception that no UnhandledExceptionRaiser
            // listener marks as handled.
            me.Queue.Run();
        }
    }

    public sealed class MessageQueue
    {
        public interface IIdleHandler
        {
            /// <summary>Called when the queue runs out of due messages; false removes the handler.</summary>
            bool QueueIdle();
        }

        struct Message
        {
            public long Due;
            public long Sequence;
            public Action Action;
        }

        static readonly Stopwatch Clock = Stopwatch.StartNew();

        readonly object gate = new object();
        readonly List<Message> messages = new List<Message>();
        readonly List<IIdleHandler> idleHandlers = new List<IIdleHandler>();
        long sequence;

        internal static long Now => Clock.ElapsedMilliseconds;

        /// <summary>True when no message is due now (later ones may wait).</summary>
        public bool IsIdle
        {
            get
            {
                lock (gate)
                    return messages.Count == 0 || messages[0].Due > Now;
            }
        }

        public void AddIdleHandler(IIdleHandler handler)
        {
            lock (gate)
                idleHandlers.Add(handler);
        }

        public void RemoveIdleHandler(IIdleHandler handler)
        {
            lock (gate)
                idleHandlers.Remove(handler);
        }

        /// <summary>Messages run by due time, and those due together in the order they came.</summary>
        internal void Enqueue(Action action, long delayMillis)
        {
            lock (gate)
            {
                var message = new Message { Due = Now + Math.Max(0, delayMillis), Sequence = sequence++, Action = action };
                int i = messages.Count;
                while (i > 0 && messages[i - 1].Due > message.Due)
                    i--;
                messages.Insert(i, message);
                Monitor.PulseAll(gate);
            }
        }

        internal void Run()
        {
            bool idleToldSinceWork = false;
            while (true)
            {
                Action next = null;
                IIdleHandler[] toTell = null;
                lock (gate)
                {
                    if (messages.Count > 0 && messages[0].Due <= Now)
                    {
                        next = messages[0].Action;
                        messages.RemoveAt(0);
                    }
                    else if (!idleToldSinceWork)
                    {
                        toTell = idleHandlers.ToArray();
                        idleToldSinceWork = true;
                    }
                    else
                    {
                        int wait = messages.Count == 0 ? Timeout.Infinite : (int)Math.Max(1, messages[0].Due - Now);
                        Monitor.Wait(gate, wait);
                        continue;
                    }
                }
                if (toTell != null)
                {
                    foreach (var handler in toTell)
                        if (!handler.QueueIdle())
                            RemoveIdleHandler(handler);
                    continue;
                }
                idleToldSinceWork = false;
                try
                {
                    next();
                }
                catch (Exception e) when (Android.Runtime.AndroidEnvironment.RaiseThrowable(e))
                {
                }
            }
        }
    }

    /// <summary>Posts work to a looper's queue.</summary>
    public class Handler
    {
        readonly Looper looper;

        public Handler(Looper looper)
        {
            this.looper = looper ?? throw new ArgumentNullException(nameof(looper));
        }

        public bool Post(Action action)
        {
            looper.Queue.Enqueue(action, 0);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            looper.Queue.Enqueue(action, delayMillis);
            return true;
        }
    }
}
