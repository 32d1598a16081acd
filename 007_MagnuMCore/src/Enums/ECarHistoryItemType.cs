/*
 * Tags the kind of event a car history entry records, with Undefined as the zero default.
 */
namespace MagnuM.Core.Enums
{
	public enum ECarHistoryItemType {
		Undefined = 0,
		Skew      = 1,
		Kick      = 2,
		Additional = 3,
		Movement   = 4,
		Move       = 5,
		Hood       = 6,
		Door       = 7,
		Trunk      = 8,
		AkumOff    = 9,
		Ignition   = 10,
		Drag       = 11
	};
}
