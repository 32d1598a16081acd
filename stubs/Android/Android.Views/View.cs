// Stand-in for the Android platform: android.view.View. A view knows its id, visibility, enabled
// state and click listeners; the stand-in device taps it and describes it on the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Util;
using StandIn;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    [Flags]
    public enum SystemUiFlags
    {
        Visible = 0,
        LowProfile = 1,
        HideNavigation = 2,
        Fullscreen = 4,
        ImmersiveSticky = 4096,
    }

    [Flags]
    public enum StatusBarVisibility
    {
        Visible = 0,
        Hidden = 1,
    }

    public partial class View : Java.Lang.Object
    {
        IOnClickListener onClick;

        public View(Context context)
        {
            Context = context;
            Enabled = true;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
            var layout = attrs as LayoutAttributes;
            if (layout == null)
                return;
            Id = layout.Id;
            var visibility = layout.Get("visibility");
            if (visibility != null)
                Visibility = (ViewStates)Enum.Parse(typeof(ViewStates), visibility, true);
            Enabled = layout.Get("enabled") != "false";
            LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.Size(layout.Get("layout_width")), ViewGroup.LayoutParams.Size(layout.Get("layout_height")));
        }

        public Context Context { get; private set; }

        public virtual int Id { get; set; }

        public ViewStates Visibility { get; set; }

        /// <summary>Which system bars are hidden while this view is shown (SystemUiFlags).</summary>
        public StatusBarVisibility SystemUiVisibility { get; set; }

        public virtual bool Enabled { get; set; }

        public ViewGroup Parent { get; internal set; }

        public bool Selected { get; set; }

        public void SetBackgroundColor(Android.Graphics.Color color)
        {
        }

        public void SetBackgroundResource(int resid)
        {
        }

        protected virtual void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
        }

        protected virtual int ComputeVerticalScrollRange()
        {
            return 0;
        }

        /// <summary>The size its layout gives it (null for a view made in code and not yet added).</summary>
        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        /// <summary>Whether a tap clicks audibly; the stand-in device plays no click sound.</summary>
        public bool SoundEffectsEnabled { get; set; } = true;

        /// <summary>Shown when it and every parent are visible.</summary>
        public bool IsShown
        {
            get { return Visibility == ViewStates.Visible && (Parent == null || Parent.IsShown); }
        }

        public event EventHandler Click;

        public event EventHandler<LongClickEventArgs> LongClick;

        public void SetOnClickListener(IOnClickListener listener)
        {
            onClick = listener;
        }

        public virtual bool PerformClick()
        {
            if (!Enabled)
                return false;
            if (onClick != null)
                onClick.OnClick(this);
            var handler = Click;
            if (handler != null)
                handler(this, EventArgs.Empty);
            return onClick != null || handler != null;
        }

        public bool PerformLongClick()
        {
            var handler = LongClick;
            if (!Enabled || handler == null)
                return false;
            var e = new LongClickEventArgs(true);
            handler(this, e);
            return e.Handled;
        }

        /// <summary>Nothing moves on the stand-in device: it reports the animation.</summary>
        public void StartAnimation(Animations.Animation animation)
        {
            var name = AppResources.Of(Context.AppAssembly).NameOf("id", Id);
            Device.Report("animation plays: anim/" + animation.Name + " on " + (name ?? GetType().Name));
        }

        public View FindViewById(int id)
        {
            return Flatten().FirstOrDefault(v => v.Id == id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        /// <summary>What the device's `type` does to this view.</summary>
        internal virtual void Type(string text)
        {
            throw new ArgumentException(GetType().Name + " takes no typing");
        }

        /// <summary>This view and every view under it.</summary>
        internal virtual IEnumerable<View> Flatten()
        {
            yield return this;
        }

        /// <summary>How the stand-in device shows this view on its screen: one line, then what it holds.</summary>
        protected internal virtual void Describe(StringBuilder screen, int depth, AppResources resources)
        {
            screen.Append(' ', depth * 2).Append(GetType().Name);
            var name = Id == 0 ? null : resources.NameOf("id", Id);
            if (name != null)
                screen.Append(" #").Append(name);
            var state = DescribeState();
            if (!string.IsNullOrEmpty(state))
                screen.Append(' ').Append(state);
            if (!Enabled)
                screen.Append(" (disabled)");
            if (Visibility != ViewStates.Visible)
                screen.Append(" (").Append(Visibility.ToString().ToLowerInvariant()).Append(')');
            screen.AppendLine();
        }

        /// <summary>What this view shows beside its type and id: its text, its progress...</summary>
        protected internal virtual string DescribeState()
        {
            return Drawing == null ? null : "[drew " + string.Join(", ", Drawing.Drawn) + "]";
        }

        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }
    }
}
