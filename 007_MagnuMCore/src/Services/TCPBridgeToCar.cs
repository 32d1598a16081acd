/*
 * Connects to a car through a protocol object chosen by model generation, and forwards disconnect,
 * reconnect and commands to that object. Connect wraps the caller's callback so that any result
 * other than Connected disconnects the protocol first. It then builds a Car with default phone
 * slots and disabled sensors and hands both to the protocol. The Car property exposes that same
 * Car.
 */
using System;
using MagnuM.Core.Objects;
using System.Net.Sockets;
using MagnuM.Core.Enums;

namespace MagnuM.Core.Services
{
	public class TCPBridgeToCar : IBridgeToCar
	{
		#region -----  Fields  -----
		IProtocol m_protocol;

		MagnuM.Core.Objects.Car m_car;
		#endregion

		#region -----  Life cycleb  -----
		public TCPBridgeToCar()
		{
		}
		#endregion
		
		#region -------  Public  -------
		public void Connect(MagnuM.Core.Objects.CarInfo carInfo, Action<EProtoconConnectionState> callback)
		{
			// For example, a ConnectionTimeout result calls Disconnect before the caller hears of
			// it, while Connected is passed straight through.
			Action<EProtoconConnectionState> callback_ = (connectionState) =>
				{
					if (connectionState != EProtoconConnectionState.Connected)
						Disconnect();
					callback(connectionState);
				};

			// Overwrites whatever generation the caller stored, so the checks below select the
			// MagnuM8 protocol.
			carInfo.Generation = ECarModelGeneration.Generation_8;
			if (carInfo.Generation == ECarModelGeneration.Unknown)
			{
				ConnectAndCheckCarGeneration(carInfo, callback_);
				return;
			}
			else if (carInfo.Generation == ECarModelGeneration.Generation_8)
			{
			    m_protocol = ProtocolFactory.Create(EProtocol.MagnuM8);
			}
			else if (carInfo.Generation == ECarModelGeneration.Generation_9)
			{
				m_protocol = ProtocolFactory.Create(EProtocol.MagnuM9);
			}
			
			// The Car is created before protocol.Connect so the protocol receives it and Car is
			// non-null while connecting.
			InitCar(carInfo);
			m_protocol.Connect(m_car, callback_);
		}

		private void InitCar(CarInfo carInfo)
		{
			m_car = new Car(carInfo);
			m_car.Settings.Phones.Add(new Phone(ECarPhoneType.VoiceNotification, 1, string.Empty) { Title = "1" });
			m_car.Settings.Phones.Add(new Phone(ECarPhoneType.VoiceNotification, 2, string.Empty) { Title = "2" });
			m_car.Settings.Phones.Add(new Phone(ECarPhoneType.VoiceNotification, 3, string.Empty) { Title = "3" });

			m_car.Settings.Phones.Add(new Phone(ECarPhoneType.SMSNotification, 1, string.Empty) { Title = "1" });
			m_car.Settings.Phones.Add(new Phone(ECarPhoneType.SMSNotification, 2, string.Empty) { Title = "2" });
			m_car.Settings.Phones.Add(new Phone(ECarPhoneType.SMSNotification, 3, string.Empty) { Title = "3" });

			m_car.Settings.Phones.Add(new Phone(ECarPhoneType.Services, 1, string.Empty) { Title = "1" });
			m_car.Settings.Phones.Add(new Phone(ECarPhoneType.Services, 2, string.Empty) { Title = "2" });
			m_car.Settings.Phones.Add(new Phone(ECarPhoneType.Services, 3, string.Empty) { Title = "3" });

			m_car.Settings.Phones.Add(new Phone(ECarPhoneType.GSMMonitoring, 1, string.Empty) { Title = "1" });

			// Sensors start disabled with zero sensitivity; Additional has no engine-running
			// sensitivity set.
			m_car.Settings.Sensors.Add(new Sensor(ECarSensorType.Kick) { DisableMainZone = true, DisableWarningZone = true, MainZoneSensitivity = 0, MainZoneWithTheEngineRunningSensitivity = 0, WarningZoneSensitivity = 0});
			m_car.Settings.Sensors.Add(new Sensor(ECarSensorType.Tilt) { DisableMainZone = true, DisableWarningZone = true, MainZoneSensitivity = 0, MainZoneWithTheEngineRunningSensitivity = 0, WarningZoneSensitivity = 0});
			m_car.Settings.Sensors.Add(new Sensor(ECarSensorType.Movement) { DisableMainZone = true, DisableWarningZone = true, MainZoneSensitivity = 0, MainZoneWithTheEngineRunningSensitivity = 0, WarningZoneSensitivity = 0});
			m_car.Settings.Sensors.Add(new Sensor(ECarSensorType.Motion) { DisableMainZone = true, DisableWarningZone = true, MainZoneSensitivity = 0, MainZoneWithTheEngineRunningSensitivity = 0, WarningZoneSensitivity = 0});
			m_car.Settings.Sensors.Add(new Sensor(ECarSensorType.Additional) { DisableMainZone = true, DisableWarningZone = true, MainZoneSensitivity = 0, WarningZoneSensitivity = 0});
		}
		
		/// <summary>
		/// Reports CarNotFound at once without connecting; through the wrapper this also calls
		/// Disconnect, which does nothing while no protocol exists.
		/// </summary>
		private void ConnectAndCheckCarGeneration(CarInfo carInfo, Action<EProtoconConnectionState> callback)
		{
			callback(EProtoconConnectionState.CarNotFound);
		}
		
		/// <summary>
		/// Like Reconnect and ExecuteCommand, this does nothing until a protocol has been created.
		/// </summary>
		public void Disconnect()
		{
			if (m_protocol != null)
			{
				m_protocol.Disconnect();
			}
		}

		public void Reconnect()
		{
			if (m_protocol != null)
			{
				m_protocol.Reconnect();
			}
		}

		public void ExecuteCommand(ECarExecuteCommand command)
		{
			if (m_protocol != null)
			{
				m_protocol.ExecuteCommand(command);
			}
		}

		public Car Car
		{
			get 
			{
				return m_car;
			}
		}
		#endregion
	}
}
