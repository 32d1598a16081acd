// Stand-in for the Android platform: android.app.Activity. The stand-in device creates it from an
// intent, runs its lifecycle on the UI thread and keeps it on its back stack.
using System;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using StandIn;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
        FirstUser = 1,
    }

    public partial class Activity : Context
    {
        /// <summary>android.R.id.content, the frame that holds the content view.</summary>
        const int ContentId = 0x01020002;

        string title;
        internal Activity Caller;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal bool Resumed;
        internal bool Stopped;

        internal override Assembly AppAssembly
        {
            get { return GetType().Assembly; }
        }

        public Intent Intent { get; set; }

        public bool IsFinishing { get; internal set; }

        /// <summary>The activity group (a tab activity) this activity is shown in, or null.</summary>
        public Activity Parent { get; internal set; }

        /// <summary>The activity the keys reach: this one, or the group's current child.</summary>
        internal virtual Activity Focused
        {
            get { return this; }
        }

        public Android.Content.PM.ScreenOrientation RequestedOrientation { get; set; }

        public string Title
        {
            get { return title ?? Label; }
            set { title = value; }
        }

        string Label
        {
            get
            {
                var attribute = GetType().GetCustomAttribute<ActivityAttribute>();
                return attribute == null ? null : AppResources.Text(attribute.Label);
            }
        }

        /// <summary>The frame the content view stands in, or null before SetContentView.</summary>
        internal FrameLayout ContentRoot { get; private set; }

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(this); }
        }

        public Window Window { get; } = new Window();

        public IWindowManager WindowManager
        {
            get { return Display.Manager; }
        }

        public ActionBar ActionBar { get; } = new ActionBar();

        /// <summary>Features must be asked for before SetContentView, as on Android.</summary>
        public bool RequestWindowFeature(WindowFeatures featureId)
        {
            if (ContentRoot != null)
                throw new Android.Util.AndroidRuntimeException("requestFeature() must be called before adding content");
            return Window.Features.Add(featureId) || true;
        }

        public MenuInflater MenuInflater
        {
            get { return new MenuInflater(this); }
        }

        /// <summary>The options menu, made after the first resume; null when the activity has none.</summary>
        internal Menu OptionsMenu { get; private set; }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        /// <summary>The window gains focus as the activity resumes, and loses it as it pauses.</summary>
        public virtual void OnWindowFocusChanged(bool hasFocus)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        /// <summary>A child of a group finishes the group, as Android's finishFromChild does.</summary>
        public virtual void Finish()
        {
            if (Parent != null)
            {
                Parent.Finish();
                return;
            }
            if (IsFinishing)
                return;
            IsFinishing = true;
            Device.Finished(this);
        }

        public virtual void SetContentView(int layoutResID)
        {
            ContentRoot = new FrameLayout(this) { Id = ContentId };
            LayoutInflater.Inflate(layoutResID, ContentRoot, true);
        }

        public virtual void SetContentView(View view)
        {
            ContentRoot = new FrameLayout(this) { Id = ContentId };
            ContentRoot.AddView(view);
        }

        public View FindViewById(int id)
        {
            return ContentRoot == null ? null : ContentRoot.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public void RunOnUiThread(Action action)
        {
            if (Loop.IsUiThread)
                action();
            else
                Loop.Post(action);
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            Device.Launch(intent, this, requestCode);
        }

        public void SetResult(Result resultCode)
        {
            SetResult(resultCode, null);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        // The stand-in device drives the lifecycle through these.
        internal void Create()
        {
            OnCreate(null);
        }

        internal void Resume(bool restart)
        {
            if (Resumed)
                return;
            if (Stopped)
            {
                if (restart)
                    OnRestart();
                OnStart();
                Stopped = false;
            }
            Resumed = true;
            OnResume();
            OnWindowFocusChanged(true);
            ViewRoot.Schedule();
            if (OptionsMenu == null && !IsFinishing)
            {
                var menu = new Menu(this) { Selected = OnOptionsItemSelected };
                OptionsMenu = OnCreateOptionsMenu(menu) ? menu : new Menu(this);
            }
        }

        internal void Pause()
        {
            if (!Resumed)
                return;
            Resumed = false;
            OnPause();
            OnWindowFocusChanged(false);
        }

        internal void Stop()
        {
            Pause();
            if (Stopped)
                return;
            Stopped = true;
            OnStop();
        }

        internal void Destroy()
        {
            Stop();
            IsFinishing = true;
            OnDestroy();
            if (fragmentManager != null)
                fragmentManager.DismissAll();
            Dialog.DismissOf(this);
        }

        internal void DeliverResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }
    }
}
