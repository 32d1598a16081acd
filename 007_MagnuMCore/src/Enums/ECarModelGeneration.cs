/*
 * Identifies the car model generation, eighth or ninth, with Unknown as the zero default.
 */
namespace MagnuM.Core.Enums
{
	public enum ECarModelGeneration {
		Unknown = 0,
		Generation_8 = 1,
		Generation_9 = 2
	};
}
