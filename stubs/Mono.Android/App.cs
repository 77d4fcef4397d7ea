// Stand-in for Android's activities and application (Android.App): the lifecycle the device drives.
using System;
using System.Threading;
using Android.OS;

namespace Android.App
{
    /// <summary>Marks an activity; the one with MainLauncher is what the launcher starts.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
    }

    public class Activity : Android.Content.Context
    {
        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        /// <summary>With nothing to go back to, back closes the activity.</summary>
        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void Finish()
        {
            IsFinishing = true;
        }
    }

    public class Application : Android.Content.Context
    {
        /// <summary>The context of the whole app, alive as long as the process.</summary>
        public static Android.Content.Context Context { get; } = new Application();
    }

    /// <summary>
    /// The main thread's synchronization context: posted work goes to the main looper. It counts the
    /// async void methods begun on the main thread that have not finished yet.
    /// </summary>
    public sealed class SyncContext : SynchronizationContext
    {
        static int pendingOperations;

        public static int PendingOperations => Volatile.Read(ref pendingOperations);

        public override void Post(SendOrPostCallback d, object state)
        {
            new Handler(Looper.MainLooper).Post(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Looper.MyLooper() == Looper.MainLooper)
            {
                d(state);
                return;
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                new Handler(Looper.MainLooper).Post(() =>
                {
                    try { d(state); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                throw new AggregateException(error);
        }

        public override SynchronizationContext CreateCopy() => this;

        public override void OperationStarted() => Interlocked.Increment(ref pendingOperations);

        public override void OperationCompleted() => Interlocked.Decrement(ref pendingOperations);
    }
}
