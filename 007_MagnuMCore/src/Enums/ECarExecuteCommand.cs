/*
 * Names the remote commands a car can be asked to execute, from locking and engine control to
 * saving phone numbers and sensor settings.
 */
namespace MagnuM.Core.Enums
{
	public enum ECarExecuteCommand
	{
		/// <summary>
		/// Every value is assigned explicitly, so adding a member cannot renumber the others, and
		/// Empty as zero is the default of any unset field of this type.
		/// </summary>
		Empty = 0,
		OpenCZ = 1,
		CloseCZ = 2,
		AHJOn = 3,
		AHJOff = 4,
		BlockEngine = 5,
		UnblockEngine = 6,
		AlarmOn = 7,
		AlarmOff = 8,
		ComfortOn = 9,
		ServiceModeOn = 10,
		ServiceModeOff = 11,
		SearchOn = 12,
		SearchOff = 13,
		OpenTrunk = 14,
		AdditionalChannel_1_On = 15,
		AdditionalChannel_1_Off = 16,
		AdditionalChannel_2_On = 17,
		AdditionalChannel_2_Off = 18,
		AdditionalChannel_3_On = 19,
		AdditionalChannel_3_Off = 20,
		StartEngine = 21,
		CancelStartEngine = 22,
		StopEngine = 23,
		Force = 24,
		Unforce = 25,
		CancelReforce = 26,
		StartParking = 27,
		StopParking = 28,
		ClearParkingTimer = 29,
		RequestCoordinatesFromSMS = 30,
		RequestCoordinatesFromMMS = 31,
		RequestCoordinatesFromGPS = 32,
		SaveSensorsState = 33,
		SaveSensorsLevel = 34,
		SaveCarPhone = 35,
		SaveServicesPhone1 = 36,
		SaveServicesPhone2 = 37,
		SaveServicesPhone3 = 38,
		SaveGSMMonitoringPhone = 39,
		SaveSMSNotificationPhone1 = 40,
		SaveSMSNotificationPhone2 = 41,
		SaveSMSNotificationPhone3 = 42,
		SaveVoiceNotificationPhone1 = 43,
		SaveVoiceNotificationPhone2 = 44,
		SaveVoiceNotificationPhone3 = 45
	};
}
