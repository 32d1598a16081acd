// Stand-in for the Android platform: android.widget.TextView and the views built on it.
using Android.Content;
using Android.Util;
using StandIn;

namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var layout = attrs as LayoutAttributes;
            if (layout != null)
                Text = layout.Text("text");
        }

        string text;

        /// <summary>A change of text is heard by TextChanged, then AfterTextChanged, as Android's text watchers hear it.</summary>
        public virtual string Text
        {
            get { return text; }
            set
            {
                var before = text ?? "";
                text = value;
                if (before == (value ?? ""))
                    return;
                var handler = TextChanged;
                if (handler != null)
                    handler(this, new Android.Text.TextChangedEventArgs(value ?? "", 0, before.Length, (value ?? "").Length));
                var after = AfterTextChanged;
                if (after != null)
                    after(this, new Android.Text.AfterTextChangedEventArgs(value ?? ""));
            }
        }

        public event System.EventHandler<Android.Text.TextChangedEventArgs> TextChanged;

        public event System.EventHandler<Android.Text.AfterTextChangedEventArgs> AfterTextChanged;

        public void SetText(string text, BufferType type)
        {
            Text = text;
        }

        public string Hint { get; set; }

        public float TextSize { get; set; }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            TextSize = size;
        }

        public Android.Views.GravityFlags Gravity { get; set; }

        public void SetTextColor(Android.Graphics.Color color)
        {
        }

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2,
        }

        Android.Graphics.Typeface typeface;

        public void SetTypeface(Android.Graphics.Typeface tf, Android.Graphics.TypefaceStyle style)
        {
            typeface = tf;
        }

        internal override void Type(string text)
        {
            Text = text;
        }

        protected internal override string DescribeState()
        {
            var font = typeface == null ? "" : " (font " + typeface.Name + ")";
            return string.IsNullOrEmpty(Text) ? null : "\"" + Text + "\"" + font;
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
