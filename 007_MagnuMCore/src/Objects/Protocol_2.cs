/*
 * An IProtocol that reports the MagnuM9 protocol. Connect invokes its callback at once, on the
 * calling thread, with CarNotFound; Disconnect, Reconnect and ExecuteCommand have no effect.
 */
using System;
using MagnuM.Core.Enums;
using MagnuM.Core.Services;
using Cirrious.MvvmCross.ExtensionMethods;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.Plugins.Sqlite;

namespace MagnuM.Core.Objects
{
	public class Protocol_2 : IProtocol
	{
		public EProtocol Protocol
		{
			get
			{
				return EProtocol.MagnuM9;
			}
		}


        public void Connect(Car car, Action<EProtoconConnectionState> callback)
		{
			callback.Invoke (EProtoconConnectionState.CarNotFound);
        } 

		public void Disconnect()
		{

		}


		public void Reconnect()
		{

		}		

		public void ExecuteCommand (ECarExecuteCommand command)
		{

		}
	}
}
