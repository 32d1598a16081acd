/*
 * Marks a car history as undefined, a simple list or a timed list.
 */
namespace MagnuM.Core.Enums
{
	public enum ECarHistoryType 
	{
		Undefined = 0,
		SimpleList = 1,
		TimedList = 2
	};
}
