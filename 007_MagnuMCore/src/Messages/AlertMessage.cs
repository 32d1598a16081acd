/*
 * A messenger message carrying an alert's title, text and image path, along with its sender.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace MagnuM.Core.Messages
{
	public class AlertMessage : MvxMessage
	{
		public AlertMessage (object sender) : base (sender)
		{

		}

		public string ImagePath { get; set; }
		public string Title { get; set; }
		public string Text { get; set; }
	}
}
