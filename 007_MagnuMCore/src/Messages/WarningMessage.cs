/*
 * A messenger message carrying warning text and a Clear flag, along with its sender.
 */
using MagnuM.Core.Enums;
using MagnuM.Core.Objects;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace MagnuM.Core.Messages
{
	public class WarningMessage : MvxMessage
	{
		public WarningMessage(object sender)
			: base (sender)
		{

		}

		public bool Clear { get; set; }
		public string Text { get; set; }
	}
}
