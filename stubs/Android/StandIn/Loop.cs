// Part of the Android stand-in: the UI thread and its message queue, as Android's main Looper.
// Everything an app does to its views runs here; other threads post to it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace StandIn
{
    public static class Loop
    {
        static readonly object gate = new object();
        static readonly List<(long due, long seq, Action action, bool system)> queue = new List<(long, long, Action, bool)>();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static long seq;
        static bool running;
        static bool ending;
        static Thread thread;

        public static bool IsUiThread
        {
            get { return Thread.CurrentThread == thread; }
        }

        static void EnsureThread()
        {
            lock (gate)
            {
                if (thread != null)
                    return;
                thread = new Thread(Run) { IsBackground = true, Name = "main" };
                thread.Start();
            }
        }

        public static void Post(Action action)
        {
            PostDelayed(action, 0);
        }

        public static void PostDelayed(Action action, long delayMillis)
        {
            Enqueue(action, delayMillis, false);
        }

        /// <summary>
        /// How long the system takes to answer an app's request to start or finish an activity: on a
        /// phone that goes through the system's own process and back, while the app's other threads
        /// go on posting.
        /// </summary>
        const long SystemRoundTrip = 50;

        /// <summary>
        /// Posts the system's answer to a request of the app's (an activity started or finished), after
        /// its round trip; until then the UI thread does not count as idle.
        /// </summary>
        internal static void PostFromSystem(Action action)
        {
            Enqueue(action, SystemRoundTrip, true);
        }

        static void Enqueue(Action action, long delayMillis, bool system)
        {
            EnsureThread();
            lock (gate)
            {
                queue.Add((clock.ElapsedMilliseconds + Math.Max(0, delayMillis), seq++, action, system));
                queue.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.seq.CompareTo(b.seq));
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>Puts the action before everything queued, as Handler.postAtFrontOfQueue does.</summary>
        internal static void PostAtFront(Action action)
        {
            EnsureThread();
            lock (gate)
            {
                queue.Insert(0, (long.MinValue, seq++, action, false));
                Monitor.PulseAll(gate);
            }
        }

        public static void Remove(Action action)
        {
            lock (gate)
                queue.RemoveAll(item => item.action == action);
        }

        internal static void Clear()
        {
            lock (gate)
                queue.Clear();
        }

        /// <summary>Runs the action on the UI thread and waits for it; exceptions come back to the caller.</summary>
        public static void Invoke(Action action)
        {
            if (IsUiThread)
            {
                action();
                return;
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                throw error;
        }

        /// <summary>Waits until nothing is due on the UI thread, nothing runs there and the system owes no answer.</summary>
        public static void WaitIdle()
        {
            if (IsUiThread)
                return;
            lock (gate)
            {
                while (running || queue.Exists(item => item.system || item.due <= clock.ElapsedMilliseconds))
                    Monitor.Wait(gate, 10);
            }
        }

        /// <summary>
        /// Runs what is due, on the UI thread, from inside an action that keeps the thread in a loop
        /// of its own (a MonoGame game's): the loop calls this each turn, and in between the thread
        /// counts as idle.
        /// </summary>
        public static void RunDue()
        {
            while (true)
            {
                Action action;
                lock (gate)
                {
                    if (queue.Count == 0 || queue[0].due > clock.ElapsedMilliseconds)
                    {
                        running = ending;
                        Monitor.PulseAll(gate);
                        return;
                    }
                    action = queue[0].action;
                    queue.RemoveAt(0);
                    running = true;
                }
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Device.Crash(e);
                }
            }
        }

        /// <summary>
        /// The loop that serves the queue through RunDue ends: the UI thread counts as busy until
        /// the action that ran it returns.
        /// </summary>
        public static void EndNested()
        {
            lock (gate)
                ending = true;
        }

        static void Run()
        {
            SynchronizationContext.SetSynchronizationContext(new LoopContext());
            while (true)
            {
                lock (gate)
                {
                    running = ending = false;
                    Monitor.PulseAll(gate);
                    while (queue.Count == 0 || queue[0].due > clock.ElapsedMilliseconds)
                        Monitor.Wait(gate, queue.Count == 0 ? 1000 : (int)Math.Max(1, queue[0].due - clock.ElapsedMilliseconds));
                }
                RunDue();
            }
        }
    }
}
