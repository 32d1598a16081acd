// Stand-in for the Android platform: more of android.app.Activity - its fragments,
// views added over its content, its volume keys' stream, and the keys and state callbacks.
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.App
{
    public partial class Activity
    {
        FragmentManager fragmentManager;

        public FragmentManager FragmentManager
        {
            get { return fragmentManager ?? (fragmentManager = new FragmentManager(this)); }
        }

        public Android.Media.Stream VolumeControlStream { get; set; }

        public virtual void SetContentView(View view, ViewGroup.LayoutParams @params)
        {
            SetContentView(view);
        }

        /// <summary>Adds a view over the content view.</summary>
        public void AddContentView(View view, ViewGroup.LayoutParams @params)
        {
            ContentRoot.AddView(view);
            ViewRoot.Schedule();
        }

        /// <summary>The device always lists the options menu with the screen.</summary>
        public void OpenOptionsMenu()
        {
        }

        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            return false;
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
        }

    }
}
