/*
 * Runs a command only when it is an MvxCommand that can execute, and ignores anything else.
 */
using Cirrious.MvvmCross.ViewModels;

namespace MagnuM.Core.Helpers
{
	public static class CommandsExecuter
	{
		public static void ExecuteCommand(object command)
		{
			var castCommand = command as MvxCommand;
			if (castCommand != null && castCommand.CanExecute())
				castCommand.Execute();
		}
	}
}
