using Android.OS;
using Android.Support.V4.App;
using Android.Views;

namespace me.selvenor.taskplus.UI.fragments
{
    public class WhatsOnFragment : Fragment
    {
        private LayoutInflater mInflater;
        private ViewGroup _mRootView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            mInflater = inflater;

            // attachToRoot is false here, so the returned view is the inflated layout root.
            _mRootView =  (ViewGroup)inflater.Inflate(Resource.Layout.whatson, container, false);

            return _mRootView;
        }
    }
}
