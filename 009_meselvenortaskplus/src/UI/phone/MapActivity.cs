using Android.App;
using me.selvenor.taskplus.UI.fragments;
using Fragment = Android.Support.V4.App.Fragment;

namespace me.selvenor.taskplus.UI.phone
{
    /// <summary>Shows the MyMapFragment.</summary>
    [Activity(Label = "Map")]
    public class MapActivity : SimpleSinglePaneActivity
    {
        protected internal override Fragment OnCreatePane()
        {
            return new MyMapFragment();
        }
    }
}
