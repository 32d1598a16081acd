// Stand-in for the Android platform: android.view.ViewGroup, a view that holds others.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Util;
using StandIn;

namespace Android.Views
{
    public partial class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int ChildCount
        {
            get { return children.Count; }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public virtual void AddView(View child)
        {
            AddView(child, -1);
        }

        public virtual void AddView(View child, int index)
        {
            if (child.Parent != null)
                throw new Java.Lang.IllegalStateException("The specified child already has a parent.");
            child.Parent = this;
            if (index < 0 || index > children.Count)
                children.Add(child);
            else
                children.Insert(index, child);
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view))
                view.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in children)
                child.Parent = null;
            children.Clear();
        }

        public void RemoveAllViewsInLayout()
        {
            RemoveAllViews();
        }

        internal override IEnumerable<View> Flatten()
        {
            return new View[] { this }.Concat(children.ToList().SelectMany(c => c.Flatten()));
        }

        protected internal override void Describe(StringBuilder screen, int depth, AppResources resources)
        {
            base.Describe(screen, depth, resources);
            if (Visibility != ViewStates.Visible)
                return;
            foreach (var child in children.ToList())
                child.Describe(screen, depth + 1, resources);
        }

        /// <summary>A view's width and height in pixels, or MatchParent (-1) or WrapContent (-2).</summary>
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }

            /// <summary>A layout_width or layout_height as written: match_parent, wrap_content, or pixels ("px") or dp of the screen.</summary>
            internal static int Size(string size)
            {
                if (size == null || size == "wrap_content")
                    return WrapContent;
                if (size == "match_parent" || size == "fill_parent")
                    return MatchParent;
                var number = float.Parse(size.TrimEnd('p', 'x', 'd', 'i'), System.Globalization.CultureInfo.InvariantCulture);
                return (int)(size.EndsWith("px") ? number : number * new DisplayMetrics().Density);
            }
        }
    }
}
