/*
 * Binds a list of MeasurementImage records to a ListView, with one row per record showing its name
 * and its date text. Rows are inflated from the MeasurementListItems layout only when the list
 * passes no recycled view; otherwise the old row is reused and its two text fields are
 * overwritten. Count and items are read from the list handed to the constructor.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using QuaviNo.Core;
using Android.Graphics;


namespace QuaviNoAndroid.Adapters
{
	public class MeasurementListAdapter : BaseAdapter<MeasurementImage>
	{
		protected Activity context = null;
		protected List<MeasurementImage> tasks = new List<MeasurementImage>();

		public MeasurementListAdapter (Activity context, List<MeasurementImage> tasks) : base ()
		{
			this.context = context;
			this.tasks = tasks;
		}

		public override MeasurementImage this[int position] {
			get { return tasks[position]; }
		}

		public override long GetItemId(int position)
		{
			// The row id is just the position, not the measurement's ID, so callers must look up
			// the item by position to reach its ID.
			return position;
		}

		public override int Count {
			get { return tasks.Count; }
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			var item = tasks [position];
			View view = convertView;
			if (view == null) { // no view to re-use, create new
				var Inflater = context.LayoutInflater.Inflate(Resource.Layout.MeasurementListItems, parent, false);
				view = Inflater as LinearLayout;
			}

            TextView MeasurementName = view.FindViewById<TextView>(Resource.Id.txt_name);
            TextView MeasurementDate = view.FindViewById<TextView>(Resource.Id.txt_date);
            MeasurementName.SetText(item.Name, TextView.BufferType.Normal);
            string strDate = "";
            // The date is shown as plain ToString() text, with no format given.
            strDate = item.Date.ToString();
            MeasurementDate.SetText(strDate, TextView.BufferType.Normal);
			return view;
		}
	}
}
