/*
 * Classifies a stored phone number by its role, with Undefined as the zero default.
 */
namespace MagnuM.Core.Enums
{
	public enum ECarPhoneType {
		Undefined = 0,
		Car        = 1,
		Services   = 2,
		GSMMonitoring = 3,
		SMSNotification = 4,
		VoiceNotification = 5
	};
}
