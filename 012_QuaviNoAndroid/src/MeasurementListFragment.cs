using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using QuaviNo.Core;
using QuaviNoAndroid.Adapters;

namespace QuaviNoAndroid
{
    /// <summary>
    /// The saved jobs, over the measuring screen; tapping one opens it for measuring.
    /// </summary>
    public class MeasurementListFragment : DialogFragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Dialog.SetTitle(this.GetString(Resource.String.ml_title));
            View view = inflater.Inflate(Resource.Layout.MeasurementListFragment, container, true);
            var tasks = MeasurementManager.GetMeasurements();
            ListView lv_tasks = view.FindViewById<ListView>(Resource.Id.lstTasks);
            lv_tasks.Adapter = new MeasurementListAdapter(Activity, tasks);
            lv_tasks.ItemClick += (sender, e) => {
                Intent OpenMeasurement = new Intent(Activity, typeof(MeasureOnGroundScreenNEW));
                OpenMeasurement.PutExtra("MeasurementID", tasks[e.Position].ID);
                Dismiss();
                Activity.StartActivity(OpenMeasurement);
            };
            return view;
        }
    }
}
