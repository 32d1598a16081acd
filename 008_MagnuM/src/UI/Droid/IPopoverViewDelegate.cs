/*
 * Callbacks telling a delegate before and after a PopoverView shows or dismisses.
 */
namespace MagnuM.UI.Droid
{
	public interface IPopoverViewDelegate
	{
		void PopoverViewWillShow (PopoverView view);

		void PopoverViewDidShow (PopoverView view);

		void PopoverViewWillDismiss (PopoverView view);

		void PopoverViewDidDismiss (PopoverView view);
	}
}
