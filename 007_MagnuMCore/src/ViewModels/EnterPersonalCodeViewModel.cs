/*
 * View model that closes itself through the MvvmCross Close call.
 */
namespace MagnuM.Core.ViewModels
{
	public class EnterPersonalCodeViewModel : BaseViewModel
	{
		public EnterPersonalCodeViewModel()
		{
		}

		public void CloseThis()
		{
			Close (this);
		}
	}
}
