// Stand-in, not an Android API: the host side of the Android stand-in. It runs the one UI thread (a looper with a
// SynchronizationContext), keeps the activity stack, the open dialogs and the toasts, answers the image chooser, and
// is how the device (stubs/Device) and the tests touch the app.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.Gms.Maps;
using Android.Views;

namespace Android.App
{
    public static class Instrumentation
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static readonly Thread mainThread = new Thread(Loop) { IsBackground = true, Name = "main" };
        static int pending; // UI work queued or running
        static Looper looper = new Looper();

        /// <summary>The activities, the top one last.</summary>
        public static readonly List<Activity> Stack = new List<Activity>();

        /// <summary>The dialogs shown and not cancelled, the newest last.</summary>
        public static readonly List<Dialog> Dialogs = new List<Dialog>();

        static readonly List<string> toasts = new List<string>();
        internal static readonly List<string> Picked = new List<string>();
        internal static Assembly App;
        static (Activity Activity, int RequestCode)? chooser;

        static Instrumentation()
        {
            mainThread.Start();
        }

        /// <summary>The exception that escaped the app's code and stopped it, as Android's crash; null while it runs.</summary>
        public static Exception Crash { get; private set; }

        public static Activity Top => Stack.Count > 0 ? Stack[Stack.Count - 1] : null;

        internal static bool OnMainThread => Thread.CurrentThread == mainThread;

        static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(looper);
            foreach (Action action in queue.GetConsumingEnumerable())
            {
                try
                {
                    if (Crash == null)
                    {
                        action();
                    }
                }
                catch (Exception e)
                {
                    Crash = e;
                    Stack.Clear();
                    Dialogs.Clear();
                    looper = new Looper(); // what the stopped app still had under way is dropped
                    SynchronizationContext.SetSynchronizationContext(looper);
                    Console.Error.WriteLine("FATAL EXCEPTION: main\n" + e);
                }
                finally
                {
                    Interlocked.Decrement(ref pending);
                }
            }
        }

        internal static void Post(Action action)
        {
            Interlocked.Increment(ref pending);
            queue.Add(action);
        }

        /// <summary>Runs the action on the UI thread and returns when it is done (or the app has crashed).</summary>
        public static void RunOnMainSync(Action action)
        {
            if (OnMainThread)
            {
                action();
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try
                    {
                        action();
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                while (!done.Wait(50) && Crash == null)
                {
                }
            }
        }

        /// <summary>Waits until no UI work is queued and no async handler of the app runs; false when the bound passes first.</summary>
        public static bool WaitForIdle(int seconds = 30)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            while (Volatile.Read(ref pending) > 0 || Volatile.Read(ref looper.Operations) > 0)
            {
                if (Crash != null)
                {
                    break;
                }
                if (DateTime.UtcNow > end)
                {
                    return false;
                }
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Starts an activity as the launcher and StartActivity do: OnCreate(null), then OnCreateOptionsMenu; it goes on top.
        /// Starting after a crash starts the app again.</summary>
        public static void Start(Type activity)
        {
            App = App ?? activity.Assembly;
            Crash = null;
            Post(() =>
            {
                var created = (Activity)Activator.CreateInstance(activity, true);
                Stack.Add(created);
                created.OnCreate(null);
                created.OnCreateOptionsMenu(created.Menu);
            });
        }

        /// <summary>The back key: cancels the newest dialog, else closes the top activity.</summary>
        public static void Back()
        {
            RunOnMainSync(() =>
            {
                if (Dialogs.Count > 0)
                {
                    Dialogs[Dialogs.Count - 1].Cancel();
                }
                else if (Stack.Count > 0)
                {
                    Stack.RemoveAt(Stack.Count - 1);
                }
            });
        }

        /// <summary>A touch: clicks the view when it and the views around it are shown; false when it is hidden.</summary>
        public static bool Tap(View view)
        {
            for (View shown = view; shown != null; shown = shown.Parent)
            {
                if (shown.Visibility != ViewStates.Visible)
                {
                    return false;
                }
            }
            RunOnMainSync(() => view.PerformClick());
            return true;
        }

        /// <summary>Picks the options menu item of the top activity with this title; false when there is none.</summary>
        public static bool Menu(string title)
        {
            IMenuItem item = Top?.Menu.Items.FirstOrDefault(i => i.Title == title);
            if (item != null)
            {
                RunOnMainSync(() => Top.OnOptionsItemSelected(item));
            }
            return item != null;
        }

        /// <summary>Taps the info window of the marker with this title; false when the map has none.</summary>
        public static bool InfoWindow(GoogleMap map, string title)
        {
            var marker = map.Markers.FirstOrDefault(m => m.Title == title);
            if (marker != null && map.InfoWindowClickListener != null)
            {
                RunOnMainSync(() => map.InfoWindowClickListener.OnInfoWindowClick(marker));
            }
            return marker != null;
        }

        /// <summary>The toasts shown since the last call.</summary>
        public static List<string> TakeToasts()
        {
            lock (toasts)
            {
                var shown = new List<string>(toasts);
                toasts.Clear();
                return shown;
            }
        }

        internal static void Toast(string text)
        {
            lock (toasts)
            {
                toasts.Add(text);
            }
        }

        internal static void AwaitResult(Activity activity, int requestCode)
        {
            chooser = (activity, requestCode);
        }

        /// <summary>Answers the image chooser that an activity waits on with a file, by a documents provider's uri, or as a
        /// gallery app does by MediaStore's own; false when none waits.</summary>
        public static bool Pick(string file, bool gallery = false)
        {
            if (chooser == null)
            {
                return false;
            }
            var (activity, requestCode) = chooser.Value;
            chooser = null;
            Picked.Add(Path.GetFullPath(file));
            var data = new Intent { Data = Android.Net.Uri.Parse(gallery ? Android.Provider.MediaStore.Images.Media.ExternalContentUri + "/" + Picked.Count
                : "content://com.android.providers.media.documents/document/image%3A" + Picked.Count) };
            Post(() => activity.OnActivityResult(requestCode, Result.Ok, data));
            return true;
        }

        /// <summary>The UI thread's context for one run of the app: posts to the looper and counts the app's running async void
        /// handlers. After a crash a new one takes its place, and what is posted to the old one is dropped.</summary>
        sealed class Looper : SynchronizationContext
        {
            internal int Operations;

            public override void Post(SendOrPostCallback d, object state)
            {
                if (this == looper)
                {
                    Instrumentation.Post(() => d(state));
                }
            }

            public override void OperationStarted() => Interlocked.Increment(ref Operations);

            public override void OperationCompleted() => Interlocked.Decrement(ref Operations);
        }
    }
}
