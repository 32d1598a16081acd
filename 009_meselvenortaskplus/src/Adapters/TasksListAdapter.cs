using Android.Content;
using Android.Views;
using Android.Widget;
using me.selvenor.taskplus.BL;

namespace me.selvenor.taskplus.Adapters
{
    /// <summary>Rows of tasks of one status, each showing the task's title.</summary>
    public class TasksListAdapter : BaseAdapter<Task>
    {
        readonly Context _context;
        readonly Task[] _tasks;

        public TasksListAdapter(Context context, Task[] tasks, TaskStatusEnum status)
        {
            _context = context;
            _tasks = tasks;
        }

        public override Task this[int position]
        {
            get { return _tasks[position]; }
        }

        public override int Count
        {
            get { return _tasks.Length; }
        }

        public override long GetItemId(int position)
        {
            return _tasks[position]._id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = (TextView)(convertView ?? LayoutInflater.From(_context).Inflate(Android.Resource.Layout.SimpleListItem1, parent, false));
            view.Text = _tasks[position].Title;
            return view;
        }
    }
}
