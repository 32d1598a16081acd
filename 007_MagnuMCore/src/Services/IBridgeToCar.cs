/*
 * Contract for linking to a car from CarInfo, reporting the connect result through a callback, and
 * sending the car commands.
 */
using System;
using MagnuM.Core.Enums;
using MagnuM.Core.Objects;

namespace MagnuM.Core.Services
{
	public interface IBridgeToCar
	{
		Car Car { get; }
		void Connect (CarInfo carInfo, Action<EProtoconConnectionState> callback);
		void Disconnect ();
		void Reconnect();
		void ExecuteCommand(ECarExecuteCommand command);
	}
}
