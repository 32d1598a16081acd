/*
 * Protocol versions a car may use, with None as the zero default.
 */
namespace MagnuM.Core.Enums
{
	public enum EProtocol
	{
		 None = 0,
		 MagnuM8,
		 MagnuM9
	}
}
