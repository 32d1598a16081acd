/*
 * Chooses the map provider, with Apple as 0 and Google as 1.
 */
namespace MagnuM.Core.Enums
{
	public enum EMapProvider
	{
		Apple = 0,
		Google
	}
}
