/*
 * Contract for managing the current car: connect with a result callback, disconnect, reconnect,
 * remove it, send commands, and raise CarChanged with the manager itself.
 */
using System;
using MagnuM.Core.Enums;
using MagnuM.Core.Objects;

namespace MagnuM.Core.Services
{
	public interface ICarManager
	{
		Car Car { get; }
		void ConnectToCar (CarInfo carInfo, Action<EProtoconConnectionState> callback);
		void Disconnect ();
		void Reconnect ();
		void RemoveCarAndDisconnect();
		void ExecuteCommand(ECarExecuteCommand command);
		event Action<ICarManager> CarChanged;
	}
}
