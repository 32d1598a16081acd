/*
 * Holds the live state of one car: it wraps a CarInfo record, a CarState flag set and a
 * CarSettings, and keeps values such as location, temperatures, voltage and balance in fields
 * whose setters raise a per-value event that passes the car. CarState reports changes only through
 * its own StateChanged event, which the constructor subscribes to and re-raises as
 * CarStateChanged. The ParkingStart setter adds up parking time in Info each time the start
 * changes. Clear resets the value fields without raising events, and Dispose drops subscribers and
 * detaches from State.
 */
using MagnuM.Core.Enums;
namespace MagnuM.Core.Objects
{
	using System;
	using System.Collections.Generic;

	public class Car : IDisposable
	{
		public Car(CarInfo info)
		{
			this.Info = info;
			State = new CarState();
			// CarState changes reach CarStateChanged only through this subscription, and Dispose
			// removes it again.
			State.StateChanged +=OnCarStateChanged;
			Settings = new CarSettings ();
			_history = new List<HistoryItem> ();
			// Clear must run after _history is created because it calls _history.Clear(). Its
			// resets write the fields directly, so no event fires during construction.
			Clear ();
		}

		private string _location;
		private string _model;
		private List<HistoryItem> _history;
		public event Action<Car> CarStateChanged;
		public event Action<Car> HistoryChanged;
		public event Action<Car> LocationChanged;
		public event Action<Car> BalanceChanged;
		public event Action<Car> EngineTemperatureChanged;
		public event Action<Car> VoltageMainChanged;
		public event Action<Car> InCarTemperatureChanged;
		public event Action<Car> ParkingTimeChanged;
		public event Action<Car> ModelChanged;
		public event Action<Car,bool> CarReady;
		public event Action<Car> ConnectionStateChanged;

		/// <summary>
		/// Resets both the start and the stored total. Setting ParkingStart to null instead first
		/// adds the running span to the total.
		/// </summary>
		public void ClearParkingTimer(){
			Info.ParkingStart = null;
			Info.ParkingTimeSeconds = 0;
			if (ParkingTimeChanged != null) {
				ParkingTimeChanged (this);
			}
		}

		public CarState State { get; private set; }
		public CarInfo Info { get; private set; }
		public CarSettings Settings{ get; private set;}

		/// <summary>
		/// Парковка началась, когда дата не пустая
		/// </summary>
		/// <value>The parking start.</value>
		public DateTime? ParkingStart {
			get{ return Info.ParkingStart; }
			set { 
				var prev = Info.ParkingStart;
				// Assigning the same value returns before any time is added or any event fires.
				if (prev == value)
					return;
				//если парковка уже была
				if (Info.ParkingStart != null) {
					// Turns the stored total back into a TimeSpan: for example, 3725 s gives h=1,
					// m=2, s=5, which is 1:02:05.
					var time = Info.ParkingTimeSeconds ?? 0;
					var h = time / (60 * 60);
					var m = (time / 60) % 60;
					var s = time % 60;
					var startValue = new TimeSpan (h, m, s);
					var newValue = startValue;
					//получаем время парковки
					if (value != null) {
						// Moving an open start to a new time adds the gap: going from 10:00 to
						// 10:10 adds 600 s, so 3725 becomes 4325. Setting null instead closes the
						// span at DateTime.Now.
						newValue += (DateTime)value - (DateTime)Info.ParkingStart;
					} else {
						newValue += 	DateTime.Now - (DateTime)Info.ParkingStart;
					}
					// The cast drops fractional seconds. When there was no earlier start, nothing
					// is added and only the new start is stored.
					Info.ParkingTimeSeconds = (int)newValue.TotalSeconds;
				}
				Info.ParkingStart = value;
				if (ParkingTimeChanged != null) {
					ParkingTimeChanged (this);
				}
			}
		}

		/// <summary>
		/// Местоположение
		/// </summary>
		public string Location {
			get {
				return _location;
			}
			set {
				// The static String.Equals handles null on either side. The event fires only on a
				// real change, unlike the numeric setters below, which raise on every assignment.
				if (String.Equals (_location, value))
					return;
				_location = value;
				if (LocationChanged != null) {
					LocationChanged (this);
				}
			}
		}
		/// <summary>
		/// Модель
		/// </summary>
		public string Model {
			get {
				return _model;
			}
			set {
				if (String.Equals (_model, value))
					return;
				_model = value;
				if (ModelChanged != null) {
					ModelChanged (this);
				}
			}
		}
		/// <summary>
		/// Holds the previous list reference saved by the History setter. SetHistory refills the
		/// current list in place and leaves this property unchanged.
		/// </summary>
		public List<HistoryItem> OldHistory{ get; private set;}
		/// <summary>
		/// История
		/// </summary>
		public List<HistoryItem> History { 
			get{
				return _history;
			}
			set{
				// The old list reference is kept, not copied, so later changes to that list show
				// through OldHistory.
				OldHistory = _history;
				_history = value;
				if (HistoryChanged != null) {
					HistoryChanged (this);
				}
			}
		}
		private float _voltageMain;
		/// <summary>
		/// Напряжение 
		/// </summary>
		public float VoltageMain { 
			get{ return _voltageMain; }
			set{
				_voltageMain = value;
				if (VoltageMainChanged != null) {
					VoltageMainChanged (this);
				}
			}
		}
		private float _engineTemperature;
		/// <summary>
		/// Температура двигателя
		/// </summary>
		public float EngineTemperature { 
			get{ return _engineTemperature; }
			set{
				_engineTemperature = value;
				if (EngineTemperatureChanged != null) {
					EngineTemperatureChanged (this);
				}
			}
		}

		private float _inCarTemperature;
		/// <summary>
		/// Температура салона
		/// </summary>
		public float InCarTemperature { 
			get{ return _inCarTemperature; }
			set{
				_inCarTemperature = value;
				if (InCarTemperatureChanged != null) {
					InCarTemperatureChanged (this);
				}
			}
		}
		private float _balance;
		public float Balance { 
			get{ return _balance; }
			set{
				_balance = value;
				if (BalanceChanged != null) {
					BalanceChanged (this);
				}
			}
		}

		private ECarConnectionState _connectionState;
		public ECarConnectionState ConnectionState { 
			get{ return _connectionState; }
			set{
				_connectionState = value;
				if (ConnectionStateChanged != null) {
					ConnectionStateChanged (this);
				}
			}
		}
		/// <summary>
		/// Режим - управление двигателем без охраны
		/// Если не включен - то будет отображать кнопки включения охраны и обычной грубы.
		/// </summary>
		public bool CanStartEngine{ get; set;}
		/// <summary>
		/// Секретный ключ - для шифрования сообщений
		/// </summary>
		public String CryptoKey {get;set;}
		public String Registry{get;set;}
		/// <summary>
		/// Массив команд
		/// </summary>
		/// <param name="history">History.</param>
		public void SetHistory(IEnumerable<HistoryItem> history){
			// Replaces the contents of the current list object, so references held by callers stay
			// valid and now see the new items.
			_history.Clear();
			_history.AddRange (history);
			if (HistoryChanged != null) {
				HistoryChanged (this);
			}
		}

		/// <summary>
		/// Новый UUID
		/// </summary>
		public void GenerateNewUUID(){
		}

		/// <summary>
		/// UUID который был получен
		/// </summary>
		public string GetUUID(){
			// Only Info.IMEI varies; every other field is a fixed literal in the format string.
			return string.Format("DID:null;IMEI:{0};PHONE:null;PID:null;MANUFACTURE:Apple;MODEL:{1};OSVER:{2};GACC:nul;STARTID:{3}",
				Info.IMEI, "Simulator", "7.06", 0);
		}
		/// <summary>
		/// Writes the backing fields directly, so no change events fire. VoltageMain,
		/// ConnectionState, State, Settings and the parking data are left as they are.
		/// </summary>
		public void Clear(){
			_location = String.Empty;
			_model = string.Empty;
			_history.Clear ();
			_engineTemperature = 0;
			_inCarTemperature = 0;
			_balance = 0;
			CryptoKey = "1234567890ABCDEF";
			Registry = "7890A";
		}
		/// <summary>
		/// Отправка событий об окончании
		/// </summary>
		/// <param name="canceled">If set to <c>true</c> canceled.</param>
		public void DoCarReady(bool canceled = false){
			// Passes the canceled flag to every CarReady subscriber; when none is attached,
			// nothing happens.
			if (CarReady != null)
				CarReady (this, canceled);
		}
		public void Dispose()
		{
			// Clearing these subscriber lists and the State subscription means State no longer
			// holds a reference to this car through OnCarStateChanged.
			CarStateChanged = null;
			HistoryChanged = null;
			LocationChanged = null;
			BalanceChanged = null;
			EngineTemperatureChanged = null;
			InCarTemperatureChanged = null;
			ModelChanged = null;
			State.StateChanged -= OnCarStateChanged;
		}
		/// <summary>
		/// The CarState argument is ignored; subscribers receive this car and read State from it.
		/// </summary>
		private void OnCarStateChanged(CarState State){
			if (CarStateChanged != null) {
				CarStateChanged (this);
			}
		}
	}
}
