using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace MagnuM.UI.Droid
{
	/// <summary>
	/// A popover laid over a view group: it covers the group and holds its content view in a frame of
	/// ContentSizeForViewInPopover, under the rect it was shown from. A tap on it outside the content
	/// dismisses it; the delegate hears it being shown and dismissed.
	/// </summary>
	public class PopoverView : RelativeLayout
	{
		public const int PopoverArrowDirectionUp = 1;
		public const int PopoverArrowDirectionDown = 2;
		public const int PopoverArrowDirectionLeft = 4;
		public const int PopoverArrowDirectionRight = 8;
		public const int PopoverArrowDirectionAny = PopoverArrowDirectionUp | PopoverArrowDirectionDown | PopoverArrowDirectionLeft | PopoverArrowDirectionRight;

		View m_contentView;

		public PopoverView(Context context, View contentView) : base(context)
		{
			m_contentView = contentView;
			Click += (sender, e) => DissmissPopover(true);
		}

		public Point ContentSizeForViewInPopover { get; set; }

		public IPopoverViewDelegate Delegate { get; set; }

		/// <summary>
		/// The view's frame in its parent's coordinates.
		/// </summary>
		public static Rect GetFrameForView(View v)
		{
			var frame = new Rect();
			frame.Set(0, 0, v.Width, v.Height);
			return frame;
		}

		public void ShowPopoverFromRectInViewGroup(ViewGroup group, Rect originRect, int arrowDirections, bool animated)
		{
			if (Delegate != null)
				Delegate.PopoverViewWillShow(this);

			var size = ContentSizeForViewInPopover ?? new Point(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			var frameParams = new RelativeLayout.LayoutParams(size.X, size.Y);
			frameParams.LeftMargin = originRect.Left;
			frameParams.TopMargin = originRect.Bottom;
			var frame = new RelativeLayout(Context);
			frame.LayoutParameters = frameParams;
			m_contentView.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			frame.AddView(m_contentView);
			AddView(frame);

			LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			group.AddView(this);

			if (Delegate != null)
				Delegate.PopoverViewDidShow(this);
		}

		public void DissmissPopover(bool animated)
		{
			if (Parent == null)
				return;
			if (Delegate != null)
				Delegate.PopoverViewWillDismiss(this);
			Parent.RemoveView(this);
			if (Delegate != null)
				Delegate.PopoverViewDidDismiss(this);
		}
	}
}
