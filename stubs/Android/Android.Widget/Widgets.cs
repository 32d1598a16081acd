// Stand-in for the Android platform: images, check boxes, progress and seek bars. `tap` toggles a
// check box; `type <id> <n>` drags a seek bar to n.
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using StandIn;

namespace Android.Widget
{
    public class ImageView : View
    {
        int image;
        string picture;

        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var layout = attrs as LayoutAttributes;
            var src = layout == null ? null : layout.Get("src");
            if (src != null && src.StartsWith("@drawable/"))
                image = layout.Resources.IdOf("drawable", src.Substring(10));
        }

        public void SetImageResource(int resId)
        {
            image = resId;
            picture = null;
        }

        /// <summary>
        /// The device shows the picture's name, the app's file it came from, else its size (the app may
        /// dispose of the bitmap once it is set).
        /// </summary>
        public void SetImageBitmap(Android.Graphics.Bitmap bm)
        {
            image = 0;
            picture = bm == null ? null : bm.Source != null ? System.IO.Path.GetFileNameWithoutExtension(bm.Source) : bm.Width + "x" + bm.Height;
        }

        public void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable)
        {
            SetImageBitmap(drawable == null ? null : drawable.Shown);
        }

        public void SetScaleType(ScaleType scaleType)
        {
        }

        int alpha = 255;

        public void SetAlpha(int alpha)
        {
            this.alpha = alpha;
        }

        /// <summary>The name of the picture shown: its own, else its background's.</summary>
        internal string PictureName
        {
            get
            {
                var background = Background == null ? null : Background.Shown;
                return picture ?? (background == null || background.Source == null ? null : System.IO.Path.GetFileNameWithoutExtension(background.Source));
            }
        }

        public enum ScaleType
        {
            CenterCrop = 6,
        }

        /// <summary>Its picture (a drawable's name, or a bitmap's file or size), and how far it is zoomed in, around which point.</summary>
        protected internal override string DescribeState()
        {
            if (alpha == 0)
                return "(transparent)";
            var name = image == 0 ? null : AppResources.Of(Context.AppAssembly).NameOf("drawable", image);
            var shown = name != null ? "drawable/" + name : PictureName == null ? null : "picture " + PictureName;
            if (ScaleX != 1)
                shown = (shown == null ? "" : shown + ", ") + string.Format(System.Globalization.CultureInfo.InvariantCulture, "zoomed x{0} at {1},{2}", ScaleX, PivotX, PivotY);
            return shown == null ? null : "(" + shown + ")";
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }

        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class CompoundButton : Button
    {
        bool isChecked;

        public CompoundButton(Context context) : base(context)
        {
        }

        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var layout = attrs as LayoutAttributes;
            isChecked = layout != null && layout.Get("checked") == "true";
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                var handler = CheckedChange;
                if (handler != null)
                    handler(this, new CheckedChangeEventArgs(value));
            }
        }

        public override bool PerformClick()
        {
            if (Enabled)
                Toggle();
            return base.PerformClick();
        }

        public virtual void Toggle()
        {
            Checked = !Checked;
        }

        protected internal override string DescribeState()
        {
            return (isChecked ? "[x] " : "[ ] ") + base.DescribeState();
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; private set; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }

        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ProgressBar : View
    {
        int progress;

        public ProgressBar(Context context) : base(context)
        {
            Max = 100;
        }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var layout = attrs as LayoutAttributes;
            int max;
            Max = layout != null && int.TryParse(layout.Get("max"), out max) ? max : 100;
            int.TryParse(layout == null ? null : layout.Get("progress"), out progress);
        }

        public int Max { get; set; }

        public int Progress
        {
            get { return progress; }
            set { SetProgress(Math.Max(0, Math.Min(Max, value)), false); }
        }

        internal virtual void SetProgress(int value, bool fromUser)
        {
            progress = value;
        }

        protected internal override string DescribeState()
        {
            return "(" + progress + "/" + Max + ")";
        }
    }

    public class SeekBar : ProgressBar
    {
        IOnSeekBarChangeListener listener;

        public SeekBar(Context context) : base(context)
        {
        }

        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        public void SetOnSeekBarChangeListener(IOnSeekBarChangeListener l)
        {
            listener = l;
        }

        internal override void SetProgress(int value, bool fromUser)
        {
            if (value == Progress)
                return;
            base.SetProgress(value, fromUser);
            if (listener != null)
                listener.OnProgressChanged(this, value, fromUser);
            var handler = ProgressChanged;
            if (handler != null)
                handler(this, new ProgressChangedEventArgs(this, value, fromUser));
        }

        /// <summary>What a person's drag does: the bar moves there, the listener hears each step of it.</summary>
        internal override void Type(string text)
        {
            if (listener != null)
                listener.OnStartTrackingTouch(this);
            SetProgress(Math.Max(0, Math.Min(Max, int.Parse(text))), true);
            if (listener != null)
                listener.OnStopTrackingTouch(this);
        }

        public interface IOnSeekBarChangeListener
        {
            void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser);
            void OnStartTrackingTouch(SeekBar seekBar);
            void OnStopTrackingTouch(SeekBar seekBar);
        }

        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(SeekBar seekBar, int progress, bool fromUser)
            {
                SeekBar = seekBar;
                Progress = progress;
                FromUser = fromUser;
            }

            public SeekBar SeekBar { get; private set; }
            public int Progress { get; private set; }
            public bool FromUser { get; private set; }
        }
    }
}
