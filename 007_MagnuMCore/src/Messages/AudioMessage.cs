/*
 * A messenger message whose Audio value names one of the sound events in the nested EAudio enum.
 * Left unset, Audio is None, the enum's zero value.
 */
using MagnuM.Core.Objects;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace MagnuM.Core.Messages
{
	public class AudioMessage : MvxMessage
	{
		public AudioMessage(object sender)
			: base (sender)
		{

		}

		public EAudio Audio { get;set; }

		#region EAudio enum

		public enum EAudio 
		{
			None,
			Force,
			Unforce,
			StartEngine,
			StopEngine,
			Panik,
            CarNotConnectedToServer,
            WrongCode
		}

		#endregion
	
	}


}
