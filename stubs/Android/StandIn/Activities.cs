// Part of the Android stand-in: how the stand-in device starts and finishes activities, keeps its
// back stack and hands intents with no activity to whatever handles them (a link opened, a photo
// taken...).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;

namespace StandIn
{
    public static partial class Device
    {
        static List<Func<Intent, Activity, int, bool>> intentHandlers;
        static readonly HashSet<string> answered = new HashSet<string>();

        /// <summary>
        /// Adds a handler for intents that name no activity; it returns true when it took the intent.
        /// The action, when given, is one that an app on the device answers (the package manager lists it).
        /// </summary>
        public static bool AddIntentHandler(Func<Intent, Activity, int, bool> handler, string action = null)
        {
            (intentHandlers ?? (intentHandlers = new List<Func<Intent, Activity, int, bool>>())).Add(handler);
            if (action != null)
                answered.Add(action);
            return true;
        }

        internal static bool Answers(string action)
        {
            return action != null && answered.Contains(action);
        }

        static readonly bool linksOpen = AddIntentHandler((intent, from, requestCode) =>
        {
            if (intent.Action != Intent.ActionView)
                return false;
            Report("opens link: " + intent.Data);
            return true;
        });

        /// <summary>
        /// Starts the activity an intent names, on the UI thread, as Android does once the system has
        /// answered: after the caller returns and what the app posted meanwhile has run.
        /// </summary>
        internal static void Launch(Intent intent, Activity from, int requestCode)
        {
            var type = intent.ActivityType;
            if (type == null)
            {
                if (intentHandlers == null || !intentHandlers.Any(handle => handle(intent, from, requestCode)))
                    Report("no app handles intent " + intent.Action + " " + intent.Data);
                return;
            }
            Loop.PostFromSystem(() =>
            {
                var below = Current;
                var activity = (Activity)Activator.CreateInstance(type);
                activity.Intent = intent;
                activity.Caller = from;
                activity.RequestCode = requestCode;
                lock (Stack)
                    Stack.Add(activity);
                if (below != null)
                    below.Pause();
                activity.Stopped = true;
                // The rest of the start is the next message: it runs as OnCreate returns, or from
                // within it when OnCreate keeps the UI thread in a loop that serves the queue (a
                // MonoGame game's).
                var failed = false;
                Loop.PostAtFront(() =>
                {
                    if (failed || activity.IsFinishing)
                        return;
                    activity.Resume(false);
                    if (below != null && !activity.IsFinishing)
                        below.Stop();
                });
                try { activity.Create(); }
                catch { failed = true; throw; }
            });
        }

        /// <summary>Removes a finished activity and resumes the one below, giving it the result it asked for.</summary>
        internal static void Finished(Activity activity)
        {
            Loop.PostFromSystem(() =>
            {
                bool wasTop;
                lock (Stack)
                {
                    wasTop = Stack.LastOrDefault() == activity;
                    Stack.Remove(activity);
                }
                activity.Pause();
                var below = Current;
                if (wasTop && below != null)
                {
                    if (activity.RequestCode >= 0 && activity.Caller == below)
                        below.DeliverResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
                    below.Resume(true);
                }
                activity.Destroy();
                if (below == null)
                    Report("app closed");
            });
        }

        /// <summary>Something outside the app (an ad, another app) comes over the screen: the top activity pauses.</summary>
        public static void Cover()
        {
            var top = Current;
            if (top != null)
                top.Pause();
        }

        /// <summary>It goes away again: the top activity resumes.</summary>
        public static void Uncover()
        {
            var top = Current;
            if (top != null)
                top.Resume(true);
        }
    }
}
