using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace QuaviNoAndroid
{
    /// <summary>
    /// Help dialog of the measuring screen: a title and a text, closed with OK. One subclass for
    /// each step it explains.
    /// </summary>
    public class HelpMeasureFragment : DialogFragment
    {
        readonly int i_title, i_text;

        protected HelpMeasureFragment(int title, int text)
        {
            i_title = title;
            i_text = text;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Dialog.SetTitle(this.GetString(i_title));
            View view = inflater.Inflate(Resource.Layout.Measure_Help_Screen, container, true);
            view.FindViewById<TextView>(Resource.Id.text).Text = this.GetString(i_text);
            view.FindViewById<Button>(Resource.Id.buttonOK).Click += (sender, e) => Dismiss();
            return view;
        }
    }

    public class HelpMeasureGroundFragment : HelpMeasureFragment
    {
        public HelpMeasureGroundFragment() : base(Resource.String.hmgf_title, Resource.String.hmgf_tv1)
        {
        }
    }

    public class HelpSelectWallFragment : HelpMeasureFragment
    {
        public HelpSelectWallFragment() : base(Resource.String.hswf_title, Resource.String.hswf_tv1)
        {
        }
    }

    public class HelpMeasureWallFragment : HelpMeasureFragment
    {
        public HelpMeasureWallFragment() : base(Resource.String.hmwf_title, Resource.String.hmwf_tv1)
        {
        }
    }

    public class HelpSelectPlaneFragment : HelpMeasureFragment
    {
        public HelpSelectPlaneFragment() : base(Resource.String.hspf_title, Resource.String.hspf_tv1)
        {
        }
    }

    public class HelpMeasurePlaneFragment : HelpMeasureFragment
    {
        public HelpMeasurePlaneFragment() : base(Resource.String.hmpf_title, Resource.String.hmpf_tv1)
        {
        }
    }
}
