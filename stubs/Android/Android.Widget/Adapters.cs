// Stand-in for the Android platform: adapters, which make the rows of list views and spinners.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        int ViewTypeCount { get; }
        int GetItemViewType(int position);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        readonly List<AdapterView> views = new List<AdapterView>();

        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual int ViewTypeCount
        {
            get { return 1; }
        }

        public virtual int GetItemViewType(int position)
        {
            return 0;
        }

        public virtual bool AreAllItemsEnabled()
        {
            return true;
        }

        public virtual bool IsEnabled(int position)
        {
            return true;
        }

        /// <summary>Every view showing this adapter makes its rows again.</summary>
        public virtual void NotifyDataSetChanged()
        {
            foreach (var view in views.ToList())
                view.MakeRows();
        }

        internal void Attach(AdapterView view)
        {
            if (!views.Contains(view))
                views.Add(view);
        }

        internal void Detach(AdapterView view)
        {
            views.Remove(view);
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            return this[position] as Java.Lang.Object;
        }
    }

    /// <summary>Rows from a list of items, each shown as its text in the given row layout.</summary>
    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        int dropDownResource;
        internal readonly List<object> Items = new List<object>();

        public ArrayAdapter(Context context, int textViewResourceId)
        {
            this.context = context;
            resource = textViewResourceId;
        }

        public Context Context
        {
            get { return context; }
        }

        public override int Count
        {
            get { return Items.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return Items[position] as Java.Lang.Object;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public virtual void Clear()
        {
            Items.Clear();
            NotifyDataSetChanged();
        }

        /// <summary>An adapter of the texts of a string-array resource.</summary>
        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId)
        {
            var adapter = new ArrayAdapter(context, textViewResId);
            var resources = context.AppResources;
            adapter.Items.AddRange(resources.Value(resources.NameOf("array", textArrayResId, true)).Elements("item").Select(e => resources.Text(e.Value)));
            return adapter;
        }

        public void SetDropDownViewResource(int resource)
        {
            dropDownResource = resource;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false);
            var text = view as TextView ?? view.FindViewById<TextView>(Android.Resource.Id.Text1);
            text.Text = System.Convert.ToString(Items[position]);
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId)
        {
        }

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId)
        {
            Items.AddRange(objects.Cast<object>());
        }

        public new T GetItem(int position)
        {
            return (T)Items[position];
        }

        public void Add(T item)
        {
            Items.Add(item);
            NotifyDataSetChanged();
        }
    }
}
