// Stand-in for the Android platform: views that show an adapter's rows. A list view makes every row
// (a phone makes only those that fit); a spinner shows its selected row. The device's
// `item <list id> <n>` clicks a list's row, or selects a spinner's item; `item <list id> <n> long`
// long-presses a row.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using StandIn;

namespace Android.Widget
{
    [Hooks]
    public abstract class AdapterView : ViewGroup
    {
        static readonly bool command = Device.AddCommand("item", Item);
        int selected = -1;

        protected AdapterView(Context context) : base(context)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal abstract IAdapter RawAdapter { get; }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public int SelectedItemPosition
        {
            get { return selected; }
        }

        int notified = -1;
        bool notifying;

        /// <summary>
        /// Selects the item; as on Android, the listener hears of a changed selection afterwards,
        /// once, on the UI thread.
        /// </summary>
        public virtual void SetSelection(int position)
        {
            selected = position;
            MakeRows();
            if (notifying)
                return;
            notifying = true;
            Loop.Post(() =>
            {
                notifying = false;
                var handler = ItemSelected;
                if (handler != null && selected != notified && selected >= 0 && selected < RawAdapter.Count)
                {
                    notified = selected;
                    handler(this, new ItemSelectedEventArgs(this, GetChildAt(0), selected, RawAdapter.GetItemId(selected)));
                }
            });
        }

        public bool PerformItemClick(View view, int position, long id)
        {
            var handler = ItemClick;
            if (handler == null)
                return false;
            handler(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        /// <summary>The rows this view shows, made again by the adapter (old rows handed back for reuse).</summary>
        internal virtual void MakeRows()
        {
            var old = Enumerable.Range(0, ChildCount).Select(GetChildAt).ToList();
            RemoveAllViews();
            var adapter = RawAdapter;
            if (adapter == null)
                return;
            foreach (var position in ShownPositions(adapter))
            {
                var index = ChildCount;
                AddView(adapter.GetView(position, index < old.Count ? old[index] : null, this));
            }
        }

        internal virtual IEnumerable<int> ShownPositions(IAdapter adapter)
        {
            return Enumerable.Range(0, adapter.Count);
        }

        internal void SetRawAdapter(BaseAdapter old, IAdapter adapter)
        {
            if (old != null)
                old.Detach(this);
            var attached = adapter as BaseAdapter;
            if (attached != null)
                attached.Attach(this);
        }

        static string Item(string[] words)
        {
            var at = words[2].Split(' ');
            var position = int.Parse(at[0]);
            var longPress = at.Length > 1 && at[1] == "long";
            Device.Run(() =>
            {
                var view = Device.Find(words[1]) as AdapterView;
                if (view == null)
                    throw new ArgumentException(words[1] + " is no list");
                if (position < 0 || position >= view.RawAdapter.Count)
                    throw new ArgumentException(words[1] + " has no item " + position);
                if (view is AbsSpinner)
                    view.SetSelection(position);
                else if (longPress)
                {
                    var handler = view.ItemLongClick;
                    if (handler != null)
                        handler(view, new ItemLongClickEventArgs(true, view, view.GetChildAt(position), position, view.RawAdapter.GetItemId(position)));
                }
                else
                    view.PerformItemClick(view.GetChildAt(position), position, view.RawAdapter.GetItemId(position));
            });
            return null;
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public class ItemLongClickEventArgs : ItemClickEventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) : base(parent, view, position, id)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id)
            {
            }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        T adapter;

        protected AdapterView(Context context) : base(context)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal override IAdapter RawAdapter
        {
            get { return adapter; }
        }

        public virtual T Adapter
        {
            get { return adapter; }
            set
            {
                SetRawAdapter(adapter as BaseAdapter, value);
                adapter = value;
                MakeRows();
            }
        }
    }

    public class AbsListView : AdapterView<IListAdapter>
    {
        public AbsListView(Context context) : base(context)
        {
        }

        public AbsListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>Its rows are made again.</summary>
        public void InvalidateViews()
        {
            MakeRows();
        }

        /// <summary>Defers a remote views adapter's change until it connects; other adapters are not touched, as on Android.</summary>
        public void DeferNotifyDataSetChanged()
        {
        }
    }

    public class ListView : AbsListView
    {
        readonly List<View> headers = new List<View>();

        public ListView(Context context) : base(context)
        {
        }

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Android.Graphics.Color CacheColorHint { get; set; }

        public View EmptyView { get; set; }

        public void SetSelector(int resID)
        {
        }

        public void SetHeaderDividersEnabled(bool headerDividersEnabled)
        {
        }

        /// <summary>A header is the first row, before the adapter's; positions count it.</summary>
        public void AddHeaderView(View v)
        {
            headers.Add(v);
            MakeRows();
        }

        internal override IAdapter RawAdapter
        {
            get { return headers.Count == 0 || base.RawAdapter == null ? base.RawAdapter : new HeaderAdapter(headers, base.RawAdapter); }
        }

        class HeaderAdapter : IListAdapter
        {
            readonly List<View> headers;
            readonly IAdapter rows;

            public HeaderAdapter(List<View> headers, IAdapter rows)
            {
                this.headers = headers;
                this.rows = rows;
            }

            public int Count
            {
                get { return headers.Count + rows.Count; }
            }

            public Java.Lang.Object GetItem(int position)
            {
                return position < headers.Count ? null : rows.GetItem(position - headers.Count);
            }

            public long GetItemId(int position)
            {
                return position < headers.Count ? -1 : rows.GetItemId(position - headers.Count);
            }

            public View GetView(int position, View convertView, ViewGroup parent)
            {
                return position < headers.Count ? headers[position] : rows.GetView(position - headers.Count, convertView, parent);
            }

            public int ViewTypeCount
            {
                get { return rows.ViewTypeCount + 1; }
            }

            public int GetItemViewType(int position)
            {
                return position < headers.Count ? rows.ViewTypeCount : rows.GetItemViewType(position - headers.Count);
            }
        }
    }

    public class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        public AbsSpinner(Context context) : base(context)
        {
        }

        public AbsSpinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public override ISpinnerAdapter Adapter
        {
            get { return base.Adapter; }
            set
            {
                base.Adapter = value;
                if (SelectedItemPosition < 0 && value != null && value.Count > 0)
                    SetSelection(0);
            }
        }

        /// <summary>A spinner shows the row of its selected item.</summary>
        internal override IEnumerable<int> ShownPositions(IAdapter adapter)
        {
            var selected = SelectedItemPosition;
            return selected >= 0 && selected < adapter.Count ? new[] { selected } : new int[0];
        }
    }

    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context)
        {
        }

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
