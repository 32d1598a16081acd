/*
 * Result handed to the connect callbacks declared in the service interfaces.
 */
namespace MagnuM.Core.Enums
{
	public enum EProtoconConnectionState
	{
		CarNotFound = 0,
		ConnectionError = 1,
		ConnectionTimeout = 2,
		WrongCode = 3,
		CryptoError = 4,
		Connected = 5
	};
}
