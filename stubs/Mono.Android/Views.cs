// Stand-in for Mono.Android's Android.Views and Android.Util, as far as the app calls them, with the layout and menu
// inflation that Android's host does from the app's src/Resources.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    [Flags]
    public enum GravityFlags
    {
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
    }

    public class View
    {
        public View(Context context)
        {
        }

        /// <summary>
        /// Subscribing leaves Clickable as it is here, whereas Android's click listener setter
        /// makes the view clickable.
        /// </summary>
        public event EventHandler Click;

        public int Id { get; set; } = -1;

        public ViewStates Visibility { get; set; }

        public ViewGroup Parent { get; internal set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public bool Clickable { get; set; }

        public Drawable Background { get; private set; }

        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);

        public void SetBackgroundDrawable(Drawable d) => Background = d;

        /// <summary>
        /// Views start with Id -1, so asking for -1 here finds the first view with no id; Android
        /// returns null for that id.
        /// </summary>
        public View FindViewById(int id) => Find(id);

        internal virtual View Find(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        /// <summary>
        /// Android throws when the child already has a parent, but this stub moves it over
        /// silently.
        /// </summary>
        public void AddView(View child)
        {
            child.Parent = this;
            children.Add(child);
        }

        public void AddView(View child, LayoutParams @params)
        {
            child.LayoutParameters = @params;
            AddView(child);
        }

        /// <summary>
        /// The removed children keep this group as their Parent here, whereas Android clears it.
        /// </summary>
        public void RemoveAllViews() => children.Clear();

        public void RemoveAllViewsInLayout() => children.Clear();

        internal override View Find(int id) => base.Find(id) ?? children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);

        public class LayoutParams
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public int LeftMargin { get; set; }

            public int TopMargin { get; set; }

            public int RightMargin { get; set; }

            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent)
        {
        }
    }

    public class Window
    {
        readonly Context context;

        internal Window(Context context)
        {
            this.context = context;
        }

        /// <summary>The root of the content view; null before SetContentView.</summary>
        public View DecorView { get; private set; }

        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();

        internal void SetContentView(int layoutResID) => DecorView = LayoutInflater.Inflate(context, layoutResID);
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    sealed class DefaultWindowManager : IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    public class Display
    {
        /// <summary>A phone of density 2 (xhdpi).</summary>
        public void GetMetrics(DisplayMetrics outMetrics) => outMetrics.Density = 2f;
    }

    public interface IMenu
    {
    }

    public interface IMenuItem
    {
        string Title { get; }
    }

    sealed class Menu : IMenu
    {
        internal readonly List<IMenuItem> Items = new List<IMenuItem>();

        internal sealed class Item : IMenuItem
        {
            public string Title { get; set; }
        }
    }

    public class MenuInflater
    {
        /// <summary>Adds the items of Resources/menu/name.xml, each with its title.</summary>
        public void Inflate(int menuRes, IMenu menu)
        {
            // Titles are kept literally here, so a reference such as @string/name is not resolved
            // as Android would resolve it.
            foreach (XElement item in XDocument.Load(Resources.File("Menu", menuRes, "menu", ".xml")).Root.Elements("item"))
            {
                ((Menu)menu).Items.Add(new Menu.Item { Title = (string)item.Attribute(LayoutInflater.AndroidNamespace + "title") });
            }
        }
    }

    /// <summary>Builds the views of Resources/layout/name.axml: each element becomes the view class of its tag (a fragment, of its
    /// class attribute), with android:id, android:text (a ToggleButton's textOn and textOff) and android:visibility read.</summary>
    static class LayoutInflater
    {
        internal static readonly XNamespace AndroidNamespace = "http://schemas.android.com/apk/res/android";

        internal static View Inflate(Context context, int layoutResID) =>
            Build(context, XDocument.Load(Resources.File("Layout", layoutResID, "layout", ".axml")).Root);

        static View Build(Context context, XElement element)
        {
            string tag = (string)element.Attribute("class") ?? element.Name.LocalName;
            tag = tag.Substring(tag.LastIndexOf('.') + 1);
            // Android throws InflateException with this message, but this stub throws
            // InvalidOperationException.
            Type type = typeof(View).Assembly.GetTypes().FirstOrDefault(t => t.Name == tag && typeof(View).IsAssignableFrom(t))
                ?? throw new InvalidOperationException("Error inflating class " + tag);
            var view = (View)Activator.CreateInstance(type, context);
            string id = (string)element.Attribute(AndroidNamespace + "id");
            if (id != null)
            {
                view.Id = Resources.Id(id.Substring(id.IndexOf('/') + 1));
            }
            if (view is TextView textView)
            {
                textView.Text = (string)element.Attribute(AndroidNamespace + "text");
            }
            if (view is ToggleButton toggle)
            {
                toggle.TextOn = (string)element.Attribute(AndroidNamespace + "textOn");
                toggle.TextOff = (string)element.Attribute(AndroidNamespace + "textOff");
                toggle.Checked = false; // a new toggle is unchecked and shows textOff
            }
            switch ((string)element.Attribute(AndroidNamespace + "visibility"))
            {
                case "gone":
                    view.Visibility = ViewStates.Gone;
                    break;
                case "invisible":
                    view.Visibility = ViewStates.Invisible;
                    break;
            }
            foreach (XElement child in element.Elements())
            {
                ((ViewGroup)view).AddView(Build(context, child));
            }
            return view;
        }
    }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        public float Density { get; set; }
    }
}
