/*
 * Shows sensor helpers as rows of an icon and a title. The helpers live in the adapter's own list
 * rather than in the base adapter's storage, so Count, Clear and GetView all work from that list.
 * The icon for each row is looked up by sensor type through the cached bitmap lookup.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using Android.Graphics;
using Android.Content;
using Android.Views;
using MagnuM.Core;
using MagnuM.Core.ViewModels;

namespace MagnuM.UI.Droid
{
    public class HeadersAdapter : ArrayAdapter
    {
        Context _context;        
        List<SensorsSettingsViewModel.SensorHelper> _sensors;
        public HeadersAdapter(Context context)
            : base(context, Resource.Layout.header_settings)
        {
            _context = context;
            _sensors = new List<SensorsSettingsViewModel.SensorHelper>();
        }

        public override int Count
        {
            get
            {
                return _sensors.Count;
            }
        }

        public void Add(SensorsSettingsViewModel.SensorHelper helper)
        {
            _sensors.Add(helper);
        }

        /// <summary>
        /// Both lists are emptied because Count reads only the adapter's own list.
        /// </summary>
        public override void Clear()
        {
            _sensors.Clear();
            base.Clear();
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row keeps its inflated layout; only its icon and text are reset below.
            View view = convertView ?? LayoutInflater.From(_context).Inflate(Resource.Layout.header_settings, parent, false);
            var imageView = view.FindViewById<ImageView>(Resource.Id.image);
            // The path comes from the sensor type name, so a type named T loads Sensors/T.png;
            // GetBitmap caches decoded bitmaps by path, so each icon is decoded only once.
            Bitmap bm = Core.Resources.Default.GetBitmap(string.Format(@"Sensors/{0}.png", _sensors[position].Sensor.Type.ToString()));
            imageView.SetImageBitmap(bm);
            var textView = view.FindViewById<TextView>(Resource.Id.itemtext);
            textView.Text = _sensors[position].Title;
            return view;
        }
    }

    public class HeaderItem
    {
        public HeaderItem()
        {

        }

        public int IconHeaders { get; set; }
        public string NameHeaders { get; set; }
    }    
}
