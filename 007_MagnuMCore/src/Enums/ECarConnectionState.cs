/*
 * Lists the stages of a car connection, from Disconnected through to Connected.
 */
namespace MagnuM.Core.Enums
{
	public enum ECarConnectionState
	{
		Disconnected = 0,
		Connecting = 1,
		ConnectionError = 2,
		WrongCode = 3,
		TetminalConnectedOnly = 4,
		Connected = 5
	};
}
