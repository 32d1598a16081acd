/*
 * Map display modes, with Standart as zero and so the default value.
 */
namespace MagnuM.Core.Enums
{
	public enum EMapType
	{
		Standart = 0,
		Satellite,
		Hybrid
	}
}
