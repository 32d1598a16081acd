// Stand-in for the Android platform: dialogs. A shown dialog lies over its activity's screen: the
// device describes it, `dialog <button text>` presses an alert's button, and its window takes every
// touch and key until it is dismissed (`tap`, `type` and `item` reach its views only, `back` cancels
// it when it is cancelable). It is hidden while its activity is covered, and goes with the activity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Views;
using Android.Widget;
using StandIn;

namespace Android.App
{
    [Hooks]
    public class Dialog : Java.Lang.Object
    {
        internal static readonly List<Dialog> Shown = new List<Dialog>();
        static readonly bool described = Device.AddOverlay(Describe);
        static readonly bool pressing = Device.AddCommand("dialog", Press);

        readonly Context context;
        readonly Activity owner;
        string title;
        internal FrameLayout Content;
        internal bool Cancelable = true;

        public Dialog(Context context)
        {
            this.context = context;
            owner = context as Activity;
        }

        public bool IsShowing
        {
            get { lock (Shown) return Shown.Contains(this); }
        }

        public void SetTitle(string title)
        {
            this.title = title;
        }

        public void SetContentView(int layoutResID)
        {
            Content = new FrameLayout(context);
            LayoutInflater.From(context).Inflate(layoutResID, Content, true);
        }

        public void SetContentView(View view)
        {
            Content = new FrameLayout(context);
            Content.AddView(view);
        }

        /// <summary>What happens when the dialog goes away (a dialog fragment ends with it).</summary>
        internal Action Dismissed;

        public View FindViewById(int id)
        {
            return Content == null ? null : Content.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        public virtual void Show()
        {
            lock (Shown)
            {
                if (Shown.Contains(this))
                    return;
                Shown.Add(this);
            }
            Device.Report("dialog: " + title);
        }

        public void Dismiss()
        {
            bool was;
            lock (Shown)
                was = Shown.Remove(this);
            if (was && Dismissed != null)
                Dismissed();
        }

        public void Cancel()
        {
            Dismiss();
        }

        /// <summary>Over the screen now: its activity (or the group that shows it) is the top one.</summary>
        bool OverScreen
        {
            get
            {
                var activity = owner;
                while (activity != null && activity.Parent != null)
                    activity = activity.Parent;
                return activity == null || activity == Device.Current;
            }
        }

        static Dialog[] OverScreenNow
        {
            get
            {
                Dialog[] dialogs;
                lock (Shown)
                    dialogs = Shown.ToArray();
                return dialogs.Where(d => d.OverScreen).ToArray();
            }
        }

        /// <summary>The dialog that takes the touches and keys, or null.</summary>
        internal static Dialog Top
        {
            get { return OverScreenNow.LastOrDefault(); }
        }

        /// <summary>A destroyed activity's dialogs go with it.</summary>
        internal static void DismissOf(Activity activity)
        {
            Dialog[] dialogs;
            lock (Shown)
                dialogs = Shown.Where(d => d.owner == activity).ToArray();
            foreach (var dialog in dialogs)
                dialog.Dismiss();
        }

        static void Describe(StringBuilder screen)
        {
            foreach (var dialog in OverScreenNow)
            {
                screen.AppendLine("  <dialog> " + dialog.title);
                dialog.DescribeBody(screen);
                if (dialog.Content != null)
                    for (var i = 0; i < dialog.Content.ChildCount; i++)
                        dialog.Content.GetChildAt(i).Describe(screen, 2, AppResources.Of(dialog.context.AppAssembly));
            }
        }

        internal virtual void DescribeBody(StringBuilder screen)
        {
        }

        internal virtual bool PressButton(string text)
        {
            return false;
        }

        static string Press(string[] words)
        {
            var text = string.Join(" ", words.Skip(1));
            Device.Run(() =>
            {
                var top = Top;
                if (top == null || !top.PressButton(text))
                    throw new ArgumentException("no dialog button " + text);
            });
            return null;
        }
    }

    public class AlertDialog : Dialog
    {
        string message;
        readonly List<(string text, EventHandler<DialogClickEventArgs> handler, int which)> buttons = new List<(string, EventHandler<DialogClickEventArgs>, int)>();

        AlertDialog(Context context) : base(context)
        {
        }

        internal override void DescribeBody(StringBuilder screen)
        {
            if (!string.IsNullOrEmpty(message))
                screen.AppendLine("    " + message);
            foreach (var button in buttons)
                screen.AppendLine("    [" + button.text + "]");
        }

        internal override bool PressButton(string text)
        {
            var button = buttons.FirstOrDefault(b => string.Equals(b.text, text, StringComparison.OrdinalIgnoreCase));
            if (button.text == null)
                return false;
            Dismiss();
            if (button.handler != null)
                button.handler(this, new DialogClickEventArgs(button.which));
            return true;
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context)
            {
                dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title)
            {
                dialog.SetTitle(title);
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.message = message;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                dialog.SetCancelable(cancelable);
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.buttons.Add((text, handler, DialogClickEventArgs.ButtonPositive));
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.buttons.Add((text, handler, DialogClickEventArgs.ButtonNegative));
                return this;
            }

            public AlertDialog Create()
            {
                return dialog;
            }

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }
}
