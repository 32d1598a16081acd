using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using me.selvenor.taskplus.BL;

namespace me.selvenor.taskplus.Adapters
{
    /// <summary>Rows of clients, each showing the client's name.</summary>
    public class TargetListAdapter : BaseAdapter<Target>
    {
        readonly Context _context;
        readonly List<Target> _targets;

        public TargetListAdapter(Context context, List<Target> targets)
        {
            _context = context;
            _targets = targets;
        }

        public override Target this[int position]
        {
            get { return _targets[position]; }
        }

        public override int Count
        {
            get { return _targets.Count; }
        }

        public override long GetItemId(int position)
        {
            return _targets[position]._id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = (TextView)(convertView ?? LayoutInflater.From(_context).Inflate(Android.Resource.Layout.SimpleListItem1, parent, false));
            view.Text = _targets[position].Name;
            return view;
        }
    }
}
