/*
 * Null-checks a view model and logs an error when it is missing.
 */
using MagnuM.Core.ViewModels;

namespace MagnuM.Core.Extensions
{
	public static class BaseViewModel_Extensions
	{
		public static bool CheckPointerAndTrace(this BaseViewModel vm)
		{
			// Passes an empty message, so the log line holds only the fixed prefix.
			return vm.CheckPointerAndTrace (string.Empty);
		}

		public static bool CheckPointerAndTrace(this BaseViewModel vm,string message)
	    {
			if (vm == null)
			{
				AppTrace.Error("ViewModel is null!! "+message);
				// The result is inverted: true means the view model was null and an error was
				// logged.
				return true;
			}
			return false;
	    }
	}
}
