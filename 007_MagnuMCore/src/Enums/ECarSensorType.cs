/*
 * Sensor kinds numbered implicitly from zero in declaration order, Kick first.
 */
namespace MagnuM.Core.Enums
{
	public enum ECarSensorType 
	{
		Kick = 0,
		Tilt,
		Movement,
		Motion,
		Additional
	};
}
