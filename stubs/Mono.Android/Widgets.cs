// Stand-in for Mono.Android's Android.Widget, as far as the app calls it.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context)
        {
        }

        /// <summary>Setting the text drops the error set before it, as Android does.</summary>
        public string Text
        {
            get => text;
            set
            {
                text = value ?? "";
                Error = null;
            }
        }

        public string Error { get; set; }

        public float TextSize { get; set; }

        public GravityFlags Gravity { get; set; }

        /// <summary>
        /// The colour is ignored in this stub, while Android changes the text colour.
        /// </summary>
        public void SetTextColor(Color color)
        {
        }

        /// <summary>Loads each drawable named, as Android does; 0 is none.</summary>
        public void SetCompoundDrawablesRelativeWithIntrinsicBounds(int start, int top, int end, int bottom)
        {
            // Each drawable named is only loaded here and then dropped, unlike Android, which sets
            // them on the view's sides and shows them.
            foreach (int id in new[] { start, top, end, bottom })
            {
                if (id != 0)
                {
                    Drawable.FromResource(id);
                }
            }
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class ToggleButton : Button
    {
        public ToggleButton(Context context) : base(context)
        {
        }

        bool isChecked;

        public string TextOn { get; set; }

        public string TextOff { get; set; }

        /// <summary>Shows TextOn while checked and TextOff while not.</summary>
        public bool Checked
        {
            get => isChecked;
            set
            {
                isChecked = value;
                Text = value ? TextOn : TextOff;
            }
        }

        /// <summary>Flips Checked before the Click handlers run, as a compound button does.</summary>
        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public Drawable Drawable { get; private set; }

        public void SetImageResource(int resId) => Drawable = Drawable.FromResource(resId);

        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;

        public void SetImageURI(Android.Net.Uri uri) => Drawable = new Drawable(uri.ToString());
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public Orientation Orientation { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public GravityFlags Gravity { get; set; }
        }
    }

    public class GridLayout : ViewGroup
    {
        public static readonly Alignment Fill = new Alignment();

        public GridLayout(Context context) : base(context)
        {
        }

        public static Spec InvokeSpec(int start) => new Spec { Start = start };

        /// <summary>
        /// The alignment and weight are ignored in this stub, while Android's spec keeps both for
        /// laying out the cell.
        /// </summary>
        public static Spec InvokeSpec(int start, Alignment alignment, float weight) => new Spec { Start = start };

        public class Alignment
        {
        }

        public class Spec
        {
            /// <summary>The row or column (stand-in: readable, for the device's screen).</summary>
            public int Start { get; internal set; }
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(Spec rowSpec, Spec columnSpec) : base(WrapContent, WrapContent)
            {
                RowSpec = rowSpec;
                ColumnSpec = columnSpec;
            }

            public Spec RowSpec { get; }

            public Spec ColumnSpec { get; }
        }
    }

    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }

        public string Title { get; set; }
    }

    public interface ISpinnerAdapter
    {
        int Count { get; }

        object GetItem(int position);
    }

    public class ArrayAdapter<T> : ISpinnerAdapter
    {
        readonly IList<T> objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            // The context and the item layout id are ignored in this stub, while Android's adapter
            // uses them to build item views.
            this.objects = objects;
        }

        public int Count => objects.Count;

        public object GetItem(int position) => objects[position];

        /// <summary>
        /// The body is empty in this stub, while Android uses this layout for the dropdown rows.
        /// </summary>
        public void SetDropDownViewResource(int resource)
        {
        }
    }

    public class Spinner : View
    {
        public Spinner(Context context) : base(context)
        {
        }

        public ISpinnerAdapter Adapter { get; set; }

        public int SelectedItemPosition { get; private set; }

        public object SelectedItem => Adapter != null && SelectedItemPosition < Adapter.Count ? Adapter.GetItem(SelectedItemPosition) : null;

        public void SetSelection(int position) => SelectedItemPosition = position;
    }

    public class Toast
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// The context and the duration are ignored in this stub.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        /// <summary>Records the text for the screen.</summary>
        public void Show() => Instrumentation.Toast(text);
    }
}
