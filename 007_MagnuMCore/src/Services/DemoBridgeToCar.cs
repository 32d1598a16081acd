/*
 * Simulates a car without any network. Connect fills a new Car with fixed and random sample
 * values, marks it connected, starts a one-minute update loop and reports Connected before it
 * returns. ExecuteCommand writes each command straight into the car's State inside
 * BeginEdit/EndEdit. Unforce starts a 30-second timer that restores Force unless CancelReforce
 * cancels it. The update loop keeps rescheduling itself on new tasks until Disconnect, through
 * StopUpdateState, cancels the pending delay.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading.Tasks;
using MagnuM.Core.Objects;
using MagnuM.Core.Enums;
using System.Threading;

namespace MagnuM.Core.Services
{
	public class DemoBridgeToCar : IBridgeToCar
	{
		#region -----  Fields  -----
		/// <summary>
		/// Null before the first Connect; replaced by each later Connect, which discards the
		/// earlier settings and history.
		/// </summary>
		MagnuM.Core.Objects.Car m_car;
		#endregion
		
		#region -----  Life cycle  -----
		public DemoBridgeToCar()
		{
		}
		#endregion

		#region -------  Public  -------
		public MagnuM.Core.Objects.Car Car
		{
			get 
			{
				return m_car;
			}
		}

		public void Connect(MagnuM.Core.Objects.CarInfo carInfo, Action<MagnuM.Core.Enums.EProtoconConnectionState> callback)
		{
			m_car = new MagnuM.Core.Objects.Car(carInfo);

			m_car.Model = "Demo";
			m_car.Info.CarName = "Demo";
			m_car.Location = "48.5136325,34.5959727";
			m_car.CanStartEngine = true;

			// Ranges (Next's upper bound is exclusive): Balance 0–99, engine temperature 30–99,
			// in-car temperature 5–34; voltage runs from 0 up to, but not including, 13.
			Random random = new Random();

			m_car.Balance = random.Next(100);

			// The starting temperatures are kept in fields because every update tick varies around
			// them instead of drifting from the last value.
			_start_engineTemperature = random.Next(30, 100);
			_start_inCarTemperature = random.Next(5, 35);

			m_car.EngineTemperature = _start_engineTemperature;
			m_car.InCarTemperature = _start_inCarTemperature;
			m_car.VoltageMain = (float)random.NextDouble() * 13;

			List<HistoryItem> history = new List<HistoryItem>();
			DateTime h1 = DateTime.Now.AddHours(-1);
			DateTime h2 = DateTime.Now.AddDays(-1).AddHours(-5).AddMinutes(-40);
			DateTime h3 = DateTime.Now.AddDays(-1).AddHours(-6);
			DateTime h4 = DateTime.Now.AddDays(-6).AddHours(-3).AddMinutes(-16);
			DateTime h5 = DateTime.Now.AddDays(-9).AddHours(-1).AddMinutes(-7);

			// isDemo2 is false, so the else branch supplies the history, with items built without
			// a time.
			bool isDemo2 = false;

			if (isDemo2)
			{
				history.Add(new HistoryItem(ECarHistoryItemType.Kick, h1));
				history.Add(new HistoryItem(ECarHistoryItemType.Movement, h2));
				history.Add(new HistoryItem(ECarHistoryItemType.Kick, h3));
				history.Add(new HistoryItem(ECarHistoryItemType.Skew, h4));
				history.Add(new HistoryItem(ECarHistoryItemType.Additional, h5));
			}
			else
			{
				history.Add(new HistoryItem(ECarHistoryItemType.Movement));
				history.Add(new HistoryItem(ECarHistoryItemType.Skew));
				history.Add(new HistoryItem(ECarHistoryItemType.Kick));
				history.Add(new HistoryItem(ECarHistoryItemType.Additional));
				history.Add(new HistoryItem(ECarHistoryItemType.Kick));
			}

			m_car.History = history;

			// The same phone slots as the TCP bridge: three voice, three SMS, three service and
			// one GSM monitoring entry.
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

			// Unlike the TCP bridge's disabled zero-sensitivity sensors, these are enabled with
			// sample sensitivities; Additional sets no engine-running sensitivity.
			m_car.Settings.Sensors.Add(new Sensor(ECarSensorType.Kick) { DisableMainZone = false, DisableWarningZone = false, MainZoneSensitivity = 70, MainZoneWithTheEngineRunningSensitivity = 50, WarningZoneSensitivity = 80 });
			m_car.Settings.Sensors.Add(new Sensor(ECarSensorType.Tilt) { DisableMainZone = false, DisableWarningZone = false, MainZoneSensitivity = 70, MainZoneWithTheEngineRunningSensitivity = 50, WarningZoneSensitivity = 80 });
			m_car.Settings.Sensors.Add(new Sensor(ECarSensorType.Movement) { DisableMainZone = false, DisableWarningZone = false, MainZoneSensitivity = 70, MainZoneWithTheEngineRunningSensitivity = 50, WarningZoneSensitivity = 80 });
			m_car.Settings.Sensors.Add(new Sensor(ECarSensorType.Motion) { DisableMainZone = false, DisableWarningZone = false, MainZoneSensitivity = 70, MainZoneWithTheEngineRunningSensitivity = 50, WarningZoneSensitivity = 80 });
			m_car.Settings.Sensors.Add(new Sensor(ECarSensorType.Additional) { DisableMainZone = false, DisableWarningZone = false, MainZoneSensitivity = 40, WarningZoneSensitivity = 55 });

			// Connected is set and updates are started before the callback, so when CarManager
			// reacts to it, the Car is already connected.
			m_car.ConnectionState = ECarConnectionState.Connected;
			StartUpdateState();

			if (callback != null)
				callback(EProtoconConnectionState.Connected);
		}
		#endregion

		#region -------  ICarConnectionService  -------
		
		/// <summary>
		/// Only stops the update loop; the car object and its data stay as they are.
		/// </summary>
		public void Disconnect()
		{
			m_car.ConnectionState = ECarConnectionState.Disconnected;
			StopUpdateState();
		}

		/// <summary>
		/// Only sets Connecting; nothing here restarts updates or sets Connected again.
		/// </summary>
		public void Reconnect()
		{
			m_car.ConnectionState = ECarConnectionState.Connecting;
		}

		/// <summary>
		/// Every command is applied between one BeginEdit and EndEdit, so a multi-field change such
		/// as BlockEngine (Drive and StartDrive off, Lock on) happens inside a single edit bracket.
		/// OpenCZ, CloseCZ and ComfortOn change nothing, and unknown commands are only traced.
		/// </summary>
		public void ExecuteCommand(ECarExecuteCommand command)
		{
			if (m_car == null)
				return;
			m_car.State.BeginEdit();
			switch (command)
			{
				case ECarExecuteCommand.AdditionalChannel_1_On:
					m_car.State.Out_Dop1 = true;
					break;
				case ECarExecuteCommand.AdditionalChannel_1_Off:
					m_car.State.Out_Dop1 = false;
					break;
				case ECarExecuteCommand.AdditionalChannel_2_On:
					m_car.State.Out_Dop2 = true;
					break;
				case ECarExecuteCommand.AdditionalChannel_2_Off:
					m_car.State.Out_Dop2 = false;
					break;
				case ECarExecuteCommand.AdditionalChannel_3_On:
					m_car.State.Out_Dop3 = true;
					break;
				case ECarExecuteCommand.AdditionalChannel_3_Off:
					m_car.State.Out_Dop3 = false;
					break;
				case ECarExecuteCommand.AHJOn:
					m_car.State.Ahj = true;
					break;
				case ECarExecuteCommand.AHJOff:
					m_car.State.Ahj = false;
					break;
				case ECarExecuteCommand.AlarmOn:
					m_car.State.Panic = true;
					break;
				case ECarExecuteCommand.AlarmOff:
					m_car.State.Panic = false;
					break;
				case ECarExecuteCommand.BlockEngine:
					m_car.State.Drive = false;
					m_car.State.StartDrive = false;
					m_car.State.Lock = true;
					break;
				case ECarExecuteCommand.UnblockEngine:
					m_car.State.Lock = false;
					break;
				case ECarExecuteCommand.ServiceModeOn:
					m_car.State.Service = true;
					break;
				case ECarExecuteCommand.ServiceModeOff:
					m_car.State.Service = false;
					break;
				case ECarExecuteCommand.OpenCZ:
					break;
				case ECarExecuteCommand.CloseCZ:
					break;
				case ECarExecuteCommand.ComfortOn:
					break;
				case ECarExecuteCommand.OpenTrunk:
					m_car.State.In_Bag = true;
					break;
				case ECarExecuteCommand.Force:
					m_car.State.Force = true;
					break;
				case ECarExecuteCommand.Unforce:
					Unforce();
					break;
				case ECarExecuteCommand.StartEngine:
					m_car.State.Drive = true;
					break;
				case ECarExecuteCommand.StopEngine:
					m_car.State.Drive = false;
					break;
				case ECarExecuteCommand.CancelReforce:
					CancelReforce();
					break;
				case ECarExecuteCommand.Empty:
					// Empty resets the whole state through ClearState.
					m_car.State.ClearState();
					break;
				default:
					AppTrace.Trace("DemoBridgeToCar->ExecuteCommand() Undefined command: " + command.ToString());
					break;
			}
			m_car.State.EndEdit();
		}
		#endregion

		#region -------  Private  -------

		/// <summary>
		/// Reforce on and Force off take effect now, inside the caller's edit. After 30 000 ms the
		/// continuation opens its own edit to turn Reforce off and Force back on, unless the token
		/// was cancelled. Each call replaces the token source, so only the latest timer can be
		/// cancelled.
		/// </summary>
		private void Unforce()
		{
			m_car.State.Reforce = true;
			m_car.State.Force = false;

			_reforceCanelationTokenSource = new System.Threading.CancellationTokenSource();
			// Cancelling the token makes the delay end as canceled, but ContinueWith still runs,
			// hence the IsCanceled check.
			Task.Delay(30 * 1000, _reforceCanelationTokenSource.Token).ContinueWith((task) =>
				{
					if( ! task.IsCanceled)
					{
						m_car.State.BeginEdit();
						m_car.State.Reforce = false;
						m_car.State.Force = true;
						m_car.State.EndEdit();
					}
				});
		}

		/// <summary>
		/// Cancels only the most recent Unforce timer and clears Reforce; Force is left as it is.
		/// </summary>
		private void CancelReforce()
		{
			if (_reforceCanelationTokenSource != null)
				_reforceCanelationTokenSource.Cancel();
			m_car.State.BeginEdit();
			m_car.State.Reforce = false;
			m_car.State.EndEdit();
		}

		/// <summary>
		/// Each cycle creates a new token source, waits 60 000 ms, applies one tick and starts the
		/// next cycle on a new task. The field always holds the newest source, so StopUpdateState
		/// cancels the wait that is pending and the chain stops there.
		/// </summary>
		async private void StartUpdateState()
		{
			_changeStateCancelationTokenSource = new CancellationTokenSource();
			Task task = Task.Delay(1 * 60 * 1000, _changeStateCancelationTokenSource.Token);
			// A cancelled delay ends the updates here instead of throwing at this await.
			await task.ContinueWith(t => { });
			if (!task.IsCanceled)
			{
				OnChangeStateTimeTick(null);
				await Task.Factory.StartNew(StartUpdateState);
			}
		}

		private void StopUpdateState()
		{
			if (_changeStateCancelationTokenSource != null)
				_changeStateCancelationTokenSource.Cancel();
		}

		/// <summary>
		/// Balance drops by 1 only when Next(100) returns 99, a 1-in-100 chance per tick. Engine
		/// temperature lands from 3 below to 4 above its start value, and in-car temperature lands
		/// 1 below or equal to its start; voltage is drawn fresh from 0 up to 13.
		/// </summary>
		private void OnChangeStateTimeTick(Object state)
		{
			Random random = new Random();

			if (random.Next(100) > 98)
				m_car.Balance -= 1;

			m_car.EngineTemperature = _start_engineTemperature + random.Next(-3, 5);
			m_car.InCarTemperature = _start_inCarTemperature + random.Next(-1, 1);
			m_car.VoltageMain = (float)random.NextDouble() * 13;
		}

		CancellationTokenSource _reforceCanelationTokenSource;
		CancellationTokenSource _changeStateCancelationTokenSource;
		int _start_engineTemperature;
		int _start_inCarTemperature;
		#endregion
	}
}
