// Stand-in of Android.Views, Android.Widget and Android.Webkit (Mono.Android): views that keep the
// state that the app sets and a user sees; AndroidHost.Phone inflates them from the app's layouts.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using AndroidHost;

namespace Android.Views
{
    public enum SoftInput { AdjustResize = 16 }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public class View
    {
        public View(Context context) => Context = context;

        public Context Context { get; }
        public int Id { get; set; }
        public bool Enabled { get; set; } = true;
        public Color? BackgroundColor { get; private set; }
        /// <summary>The name of the drawable set as background.</summary>
        public string BackgroundResource { get; private set; }

        public event EventHandler Click;

        public void SetBackgroundColor(Color color)
        {
            BackgroundColor = color;
            BackgroundResource = null;
        }

        public void SetBackgroundResource(int resid)
        {
            BackgroundResource = Phone.Drawable(resid);
            BackgroundColor = null;
        }

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public virtual View FindViewById(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public IReadOnlyList<View> Children => children;

        /// <summary>
        /// A child that already has a parent is added again, without the IllegalStateException that
        /// Android throws.
        /// </summary>
        public void AddView(View child) => children.Add(child);

        public void RemoveAllViews() => children.Clear();

        public override View FindViewById(int id) =>
            base.FindViewById(id) ?? children.Select(child => child.FindViewById(id)).FirstOrDefault(found => found != null);
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class ScrollView : ViewGroup
    {
        public ScrollView(Context context) : base(context)
        {
        }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context)
        {
        }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context)
        {
        }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; } = "";
        public Color? TextColor { get; private set; }
        public Typeface Typeface { get; private set; }
        public float TextSizeDip { get; private set; }
        public bool AllCaps { get; private set; }
        public bool SingleLine { get; private set; }
        public int Width { get; private set; }

        public void SetTextColor(Color color) => TextColor = color;

        /// <summary>
        /// The style is ignored.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;

        /// <summary>
        /// The unit is ignored, so every size is kept as dip.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSizeDip = size;

        public void SetAllCaps(bool allCaps) => AllCaps = allCaps;

        public void SetSingleLine() => SingleLine = true;

        public void SetWidth(int pixels) => Width = pixels;
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    /// <summary>
    /// A click does not toggle Checked here, while Android's CheckBox toggles itself on
    /// PerformClick.
    /// </summary>
    public class CheckBox : Button
    {
        public CheckBox(Context context) : base(context)
        {
        }

        public bool Checked { get; set; }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public Bitmap Image { get; private set; }

        public void SetImageBitmap(Bitmap bm) => Image = bm;

        /// <summary>Decodes the file; a missing or unreadable file leaves no image.</summary>
        public void SetImageURI(Android.Net.Uri uri) => Image = BitmapFactory.DecodeFile(uri.Path, null);
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast
    {
        readonly string text;

        Toast(string text) => this.text = text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        /// <summary>
        /// The duration is ignored, and a new toast replaces the previous text at once, whereas
        /// Android queues toasts and shows each in turn.
        /// </summary>
        public void Show() => Phone.Toast = text;
    }

    public class DatePicker : View
    {
        public DatePicker(Context context) : base(context)
        {
        }
    }
}

namespace Android.Webkit
{
    using Android.Views;

    public class WebView : View
    {
        public WebView(Context context) : base(context)
        {
        }

        /// <summary>The page loaded last.</summary>
        public string Data { get; private set; }

        /// <summary>
        /// The mime type and encoding are ignored, so a base64 page stays encoded, unlike on
        /// Android.
        /// </summary>
        public void LoadData(string data, string mimeType, string encoding) => Data = data;
    }
}
