/*
 * Contract for one protocol version: connect a Car with a result callback, disconnect, reconnect
 * and execute commands.
 */
using System;
using MagnuM.Core.Enums;
using MagnuM.Core.Objects;

namespace MagnuM.Core.Services
{
	public interface IProtocol
	{
		EProtocol Protocol { get; }
		void Connect(Car car, Action<EProtoconConnectionState> callback);
		void Disconnect ();
		void Reconnect();
		void ExecuteCommand (ECarExecuteCommand command);
	}
}
