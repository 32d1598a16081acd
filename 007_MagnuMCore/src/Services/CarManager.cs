/*
 * Holds the one active car bridge, picks a demo or TCP bridge when connecting, and turns bridge
 * and car events into messenger messages for the rest of the app. ConnectToCar builds the bridge
 * on a background task. When the bridge reports a result, DoCarChanged moves the event
 * subscriptions onto the bridge's current Car and raises CarChanged; the result then goes to the
 * stored callback, and failure states also publish an alert. After that, the subscribed Car's
 * events drive the warning, alert and audio messages, and RemoveCarAndDisconnect undoes this. The
 * fields are written by callers, by the background task and by the bridge callback.
 */
using System;
using MagnuM.Core.Messages;
using Cirrious.MvvmCross.Plugins.Messenger;
using MagnuM.Core.Enums;
using MagnuM.Core.Objects;
using System.Threading.Tasks;

namespace MagnuM.Core.Services
{
	public class CarManager : ICarManager
	{
		#region -----  Fields  -----
		
		/// <summary>
		/// Null until the first connect task runs, and null again after RemoveCarAndDisconnect;
		/// every public member checks it before use.
		/// </summary>
		IBridgeToCar m_bridgeToCar;
		/// <summary>
		/// Kept so the handlers can be removed from the very object they were added to, even after
		/// Car has moved to another object.
		/// </summary>
		Car m_subscribedCar;

		#endregion

		#region -----  Event  -----

		/// <summary>
		/// Raised after each connection result and after removal, once subscriptions have been
		/// moved, so handlers already read the new Car.
		/// </summary>
		public event Action<ICarManager> CarChanged;

		#endregion

		#region -----  Life cycle  -----
		public CarManager()
		{
		}
		#endregion
		
		#region -----  Public  -----

		/// <summary>
		/// Returns at once; the result comes later through callback, possibly on another thread.
		/// </summary>
		public void ConnectToCar(CarInfo carInfo, Action<EProtoconConnectionState> callback)
		{
			ConnectToCarAsync(carInfo, callback);
		}

		private void ConnectToCarAsync(CarInfo carInfo, Action<EProtoconConnectionState> callback)
		{
			// Kept in a field rather than captured, so RemoveCarAndDisconnect can null it and
			// later results from an old bridge reach no caller.
			_connectionCallback = callback;
			// Until this task assigns m_bridgeToCar, Car still returns the previous bridge's car,
			// or null.
			Task.Factory.StartNew(() =>
			{
				if (carInfo.Demo)
				{
					m_bridgeToCar = new DemoBridgeToCar();
				}
				else
				{
					m_bridgeToCar = new TCPBridgeToCar();
				}
				m_bridgeToCar.Connect(carInfo, 
					(connectionState) =>
					{
						// Runs first so that the new subscription and the CarChanged listeners see
						// the new Car before the caller's callback and the messages below.
						DoCarChanged();
						if (_connectionCallback != null)
							_connectionCallback(connectionState);
						// A successful connect goes through the same handler the car's own event
						// uses, so its connection state sets or clears the warning at once.
						if(connectionState == EProtoconConnectionState.Connected)
						{
							this.OnCarConnectionStateChanged(Car);
						}
						else if (connectionState == EProtoconConnectionState.WrongCode)
						{
							// Failure states become a localized alert with an empty title; any
							// other state, such as CarNotFound from the TCP bridge, gets no alert
							// here.
							var mess_svc = Cirrious.CrossCore.Mvx.Resolve<IMvxMessenger>();
							mess_svc.Publish(new AlertMessage(this) { Title = string.Empty, Text = Resources.Default.GetText("Alert_WrongCode"), ImagePath = string.Empty });
						}
						else if (connectionState == EProtoconConnectionState.ConnectionError)
						{
							var mess_svc = Cirrious.CrossCore.Mvx.Resolve<IMvxMessenger>();
							mess_svc.Publish(new AlertMessage(this) { Title = string.Empty, Text = Resources.Default.GetText("Alert_ConnectionError"), ImagePath = string.Empty });
						}
						else if (connectionState == EProtoconConnectionState.ConnectionTimeout)
						{
							var mess_svc = Cirrious.CrossCore.Mvx.Resolve<IMvxMessenger>();
							mess_svc.Publish(new AlertMessage(this) { Title = string.Empty, Text = Resources.Default.GetText("Alert_ConnectionTimeOut"), ImagePath = string.Empty });
						}
						else if (connectionState == EProtoconConnectionState.CryptoError)
						{
							var mess_svc = Cirrious.CrossCore.Mvx.Resolve<IMvxMessenger>();
							mess_svc.Publish(new AlertMessage(this) { Title = string.Empty, Text = Resources.Default.GetText("Alert_CryptoError"), ImagePath = string.Empty });
						}
					});
			});
		}

		/// <summary>
		/// Order matters: the callback is cleared first, the handlers are detached from the old
		/// car, and only then is the bridge dropped; DoCarChanged then finds Car null, subscribes
		/// to nothing, clears the warning and raises CarChanged.
		/// </summary>
		public void RemoveCarAndDisconnect()
		{
			_connectionCallback = null;
			UnsubscribeFromCar();
			Disconnect();
			m_bridgeToCar = null;
			DoCarChanged();
		}

		public void Disconnect()
		{
			if (m_bridgeToCar != null)
			{
				m_bridgeToCar.Disconnect();
			}
		}

		public void Reconnect()
		{
			if (m_bridgeToCar != null)
				m_bridgeToCar.Reconnect();
		}

		public void ExecuteCommand(ECarExecuteCommand command)
		{
			AppTrace.Trace("ExecuteCommand");
			if (m_bridgeToCar != null)
				m_bridgeToCar.ExecuteCommand(command);
		}

		/// <summary>
		/// Reads through the current bridge, so it changes as soon as a new bridge is assigned,
		/// even before that bridge has connected.
		/// </summary>
		public Car Car
		{
			get 
			{
				if (m_bridgeToCar == null)
					return null;
				return m_bridgeToCar.Car;
			}
		}

		#endregion
		
		#region  -----  Private  -----
		/// <summary>
		/// Unsubscribing first keeps the handlers from being attached twice when Car is the same
		/// object as before, which would publish every message twice. The warning is cleared on
		/// every change.
		/// </summary>
		private void DoCarChanged()
		{
			UnsubscribeFromCar();
			SubscribeToCar(Car);
			PublishWarnimgMessage(string.Empty, true);
			if (CarChanged != null)
				CarChanged(this);
		}

		private void SubscribeToCar(Car car)
		{
			if (car == null)
				return;
			
			car.ConnectionStateChanged += OnCarConnectionStateChanged;
			car.CarStateChanged += OnCarStateChanged;
			m_subscribedCar = car;
		}

		private void UnsubscribeFromCar()
		{
			if (m_subscribedCar == null)
				return;
			
			m_subscribedCar.ConnectionStateChanged -= OnCarConnectionStateChanged;
			m_subscribedCar.CarStateChanged -= OnCarStateChanged;
			m_subscribedCar = null;
		}

		/// <summary>
		/// A null car counts like Connected and clears the warning; WrongCode looks up the alert
		/// text under "Alert_WrongCode" and also plays audio; any state not matched publishes
		/// nothing.
		/// </summary>
		private void OnCarConnectionStateChanged(Car car)
		{
			if (car != null && car.ConnectionState == ECarConnectionState.TetminalConnectedOnly)
			{
				PublishWarnimgMessage("Warning_TetminalConnectedOnly");
				PublishAudioMessage(AudioMessage.EAudio.CarNotConnectedToServer);
			}
			else if (car != null && car.ConnectionState == ECarConnectionState.WrongCode)
			{
				PublishAlertMessage(string.Empty, "WrongCode");
				PublishAudioMessage(AudioMessage.EAudio.WrongCode);
			}
			else if (car != null && car.ConnectionState == ECarConnectionState.Disconnected)
			{
				PublishWarnimgMessage("Warning_Disconnected");
			}
			else if (car == null || (car.ConnectionState == ECarConnectionState.Connected))
			{
				PublishWarnimgMessage(string.Empty, true);
			}
		}

		/// <summary>
		/// Compares car.State with its OldCarState, so audio plays only on transitions: Force,
		/// Drive and Panic each give one sound when switching on and another when switching off.
		/// For example, Drive going from false to true gives StartEngine. The Panic alert instead
		/// repeats on every state change while Panic stays true.
		/// </summary>
		private void OnCarStateChanged(Car car)
		{
			CarState oldCarState = car.State.OldCarState;
			CarState newCarState = car.State;

			string removeKeyForNotificationAlertTitle = string.Empty;
			string removeKeyForNotificationAlertText = string.Empty;
			string removeKeyForNotificationAlertImagePath = string.Empty;


			if (newCarState.Panic)
			{
				// The title is looked up as "Alert_Panic"; text and image path stay empty.
				removeKeyForNotificationAlertTitle = "Panic";
				PublishAlertMessage(removeKeyForNotificationAlertTitle, removeKeyForNotificationAlertText, removeKeyForNotificationAlertImagePath);
			}
			if (newCarState.Force && !oldCarState.Force)
			{
				PublishAudioMessage(AudioMessage.EAudio.Force);
			}
			else if (!newCarState.Force && oldCarState.Force)
				PublishAudioMessage(AudioMessage.EAudio.Unforce);

			if (newCarState.Drive && !oldCarState.Drive)
			{
				PublishAudioMessage(AudioMessage.EAudio.StartEngine);
			}
			else if (!newCarState.Drive && oldCarState.Drive)
				PublishAudioMessage(AudioMessage.EAudio.StopEngine);

			if (newCarState.Panic && !oldCarState.Panic)
			{
				PublishAudioMessage(AudioMessage.EAudio.Panik);
			}
			else if (!newCarState.Panic && oldCarState.Panic)
			{
				// The end of panic publishes EAudio.None rather than a sound of its own.
				PublishAudioMessage(AudioMessage.EAudio.None);
			}
		}

		/// <summary>
		/// textKey always goes through Resources.Default, including the empty key used when
		/// clearing.
		/// </summary>
		private void PublishWarnimgMessage(string textKey, bool clear = false)
		{
			var mess = new WarningMessage(this) { Text = Resources.Default.GetText(textKey), Clear = clear };
			PublishMessage(mess);
		}

		/// <summary>
		/// Non-empty keys get the "Alert_" prefix before lookup, so "WrongCode" looks up
		/// "Alert_WrongCode"; null or empty keys give an empty string with no lookup. imagePath is
		/// passed through unchanged.
		/// </summary>
		private void PublishAlertMessage(string title, string text, string imagePath = "")
		{
			var mess = new AlertMessage(this) { Title = string.IsNullOrEmpty(title) ? string.Empty : Resources.Default.GetText("Alert_" + title), Text = string.IsNullOrEmpty(text) ? string.Empty : Resources.Default.GetText("Alert_" + text), ImagePath = imagePath };
			PublishMessage(mess);
		}

		private void PublishAudioMessage(AudioMessage.EAudio audio)
		{
			var mess = new AudioMessage(this) { Audio = audio };
			PublishMessage(mess);
		}

		/// <summary>
		/// The messenger is resolved from the Mvx container on every publish rather than held in a
		/// field.
		/// </summary>
		private void PublishMessage(MvxMessage mess)
		{
			var mess_svc = Cirrious.CrossCore.Mvx.Resolve<IMvxMessenger>();
			mess_svc.Publish(mess);
		}

		Action<EProtoconConnectionState> _connectionCallback;

		#endregion
	}
}
