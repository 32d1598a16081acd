/*
 * Lets code ask an activity to show confirmation or string-value dialogs.
 */
using MagnuM.Core.PresentationHints;

namespace MagnuM.UI.Droid
{
	public interface IDialogShowerActivity
	{
		void ShowDialog(RequestConfirmationPresentationHint hint);

		void ShowDialog(RequestValuePresentationHint<string> hint);
	}
}
