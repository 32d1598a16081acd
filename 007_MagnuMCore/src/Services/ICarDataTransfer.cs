/*
 * Contract for a string-message channel to a host and port, with events for received messages,
 * connect, disconnect, reconnect and errors.
 */
using System;

namespace MagnuM.Core.Services
{
	public interface ICarDataTransfer
	{
        void Connect (string url, int port);
		void Disconnect ();
		void Reconnect();
        void SendMessage(string message);
        void StartPing();


		event Action<string> MessageRecived;
		event Action Connected;
		event Action Disconnected;
        event Action OnReconnect;
		event Action<string> Error;
	}
}
