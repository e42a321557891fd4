// Stand-in for Mono.Android's Android.App: activities, the action bar, dialogs and fragments, as far as the app calls
// them. The host's work (UI thread, activity stack) is in Instrumentation.
using System;
using System.Reflection;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public bool MainLauncher { get; set; }

        public string Theme { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class Activity : Context
    {
        internal readonly Menu Menu = new Menu();

        public Activity()
        {
            Window = new Window(this);
            ActionBar = new ActionBar(null) { Title = GetType().GetCustomAttribute<ActivityAttribute>()?.Label };
        }

        public ActionBar ActionBar { get; private set; }

        public Window Window { get; }

        public MenuInflater MenuInflater => new MenuInflater();

        public FragmentManager FragmentManager => new FragmentManager(this);

        public IWindowManager WindowManager { get; } = new DefaultWindowManager();

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public void SetContentView(int layoutResID) => Window.SetContentView(layoutResID);

        public View FindViewById(int id) => Window.DecorView?.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void SetActionBar(Toolbar toolbar)
        {
            ActionBar = new ActionBar(toolbar) { Title = ActionBar.Title };
        }

        public void StartActivity(Type type) => Instrumentation.Start(type);

        /// <summary>
        /// This stub never reads the intent: it only passes this activity and the request code to
        /// Instrumentation.AwaitResult, whereas Android starts the activity the intent describes.
        /// </summary>
        public void StartActivityForResult(Intent intent, int requestCode) => Instrumentation.AwaitResult(this, requestCode);

        public void RunOnUiThread(Action action)
        {
            if (Instrumentation.OnMainThread)
            {
                action();
            }
            else
            {
                Instrumentation.Post(action);
            }
        }
    }

    public class ActionBar
    {
        readonly Toolbar toolbar;
        string title;

        internal ActionBar(Toolbar toolbar)
        {
            this.toolbar = toolbar;
        }

        public string Title
        {
            get => toolbar != null ? toolbar.Title : title;
            set
            {
                if (toolbar != null)
                {
                    toolbar.Title = value;
                }
                title = value;
            }
        }

        public bool IsShowing { get; private set; } = true;

        public void Hide() => IsShowing = false;

        /// <summary>
        /// Does nothing in this stub; on Android it sets the action bar's background.
        /// </summary>
        public void SetBackgroundDrawable(Drawable d)
        {
        }
    }

    public class Dialog
    {
        /// <summary>
        /// This stub ignores the theme id, unlike Android, which styles the dialog with it.
        /// </summary>
        public Dialog(Context context, int themeResId)
        {
            Window = new Window(context);
        }

        public Window Window { get; }

        public void SetContentView(int layoutResID) => Window.SetContentView(layoutResID);

        public View FindViewById(int id) => Window.DecorView?.FindViewById(id);

        public void Show()
        {
            if (!Instrumentation.Dialogs.Contains(this))
            {
                Instrumentation.Dialogs.Add(this);
            }
        }

        public void Cancel() => Instrumentation.Dialogs.Remove(this);
    }

    /// <summary>Here a fragment stands in the view tree where its &lt;fragment&gt; tag was.</summary>
    public class Fragment : View
    {
        public Fragment(Context context) : base(context)
        {
        }
    }

    public class FragmentManager
    {
        readonly Activity activity;

        internal FragmentManager(Activity activity)
        {
            this.activity = activity;
        }

        public Fragment FindFragmentById(int id) => activity.FindViewById(id) as Fragment;
    }
}
