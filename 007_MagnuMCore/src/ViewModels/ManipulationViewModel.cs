using MagnuM.Core.Enums;
using MagnuM.Core.Helpers;
using MagnuM.Core.Objects;
using MagnuM.Core.PresentationHints;
using MagnuM.Core.Services;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using System;
using System.Threading;

namespace MagnuM.Core.ViewModels
{
	public class ManipulationViewModel
        : BaseViewModel
	{
		#region Private members

        private Car _car;

		#endregion

		#region Public events

        public event Action<bool> ChangeAdditionnalCommandsVisible;

		#endregion

		#region Public properties

        public InteractiveViewHelper<string> Model_ViewHelper { get; private set; }
        public InteractiveViewHelper<string> Balance_ViewHelper { get; private set; }
        public InteractiveViewHelper<string> TemperatureInside_ViewHelper { get; private set; }
        public InteractiveViewHelper<string> TemperatureEngine_ViewHelper { get; private set; }
        public InteractiveViewHelper<string> VoltageMain_ViewHelper { get; private set; }
        public InteractiveViewHelper<string> ParkingTimer_ViewHelper { get; private set; }

        public InteractiveViewHelper<EIndicatorState> Ignition_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> Siren_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> ServiceMode_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> AdditionalChannel_1_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> AdditionalChannel_2_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> AdditionalChannel_3_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> AHJ_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> Hood_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> Trunk_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> DoorDriver_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> DoorPassenger_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> BateryIsDisconnected_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> EngineActive_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> EngineBlocked_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> ProtectionActive_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> AutoArm_ViewHelper { get; private set; }
        public InteractiveViewHelper<EIndicatorState> Lights_ViewHelper { get; private set; }

        public ButtonViewHelper<ECarExecuteCommand> TopLeft_ButtonHelper { get; private set; }
        public ButtonViewHelper<ECarExecuteCommand> TopRight_ButtonHelper { get; private set; }
        public ButtonViewHelper<ECarExecuteCommand> Central_ButtonHelper { get; private set; }
        public ButtonViewHelper<ECarExecuteCommand> BottomLeft_ButtonHelper { get; private set; }
        public ButtonViewHelper<ECarExecuteCommand> BottomRight_ButtonHelper { get; private set; }

        public ButtonViewHelper<ECarExecuteCommand> Additional_1_ButtonHelper { get; private set; }
        public ButtonViewHelper<ECarExecuteCommand> Additional_2_ButtonHelper { get; private set; }
        public ButtonViewHelper<ECarExecuteCommand> Additional_3_ButtonHelper { get; private set; }
        public ButtonViewHelper<ECarExecuteCommand> Additional_4_ButtonHelper { get; private set; }
        public ButtonViewHelper<ECarExecuteCommand> Additional_5_ButtonHelper { get; private set; }
        public ButtonViewHelper<ECarExecuteCommand> Additional_6_ButtonHelper { get; private set; }
        public ButtonViewHelper<ECarExecuteCommand> Additional_7_ButtonHelper { get; private set; }
        public ButtonViewHelper<ECarExecuteCommand> Additional_8_ButtonHelper { get; private set; }
        public ButtonViewHelper<ECarExecuteCommand> Additional_9_ButtonHelper { get; private set; }
        public ButtonViewHelper<ECarExecuteCommand> Additional_10_ButtonHelper { get; private set; }
        public ButtonViewHelper<ECarExecuteCommand> Additional_11_ButtonHelper { get; private set; }
        public ButtonViewHelper<ECarExecuteCommand> Additional_12_ButtonHelper { get; private set; }

		#endregion

		#region Constructors

		/// <summary>
		/// Helpers must exist before Subscribe, because Subscribe fills them from the current car
		/// straight away.
		/// </summary>
		public ManipulationViewModel()
		{
            InitViewHelpers();
            InitButtonHelpers();
            Subscribe();
		}

		#endregion

		#region Public methods

        /// <summary>
        /// Re-raises change notifications for every helper so a newly bound view picks up the
        /// current values without waiting for car events.
        /// </summary>
        public void UpdateAllViewHelpers()
        {
            ParkingTimer_ViewHelper.DoValueChanged();
            // The model value has no DoValueChanged call here; it is rebuilt from the current car
            // instead.
            OnModelChanged(Mvx.Resolve<ICarManager>().Car);
            Balance_ViewHelper.DoValueChanged();
            TemperatureInside_ViewHelper.DoValueChanged();
            TemperatureEngine_ViewHelper.DoValueChanged();
            VoltageMain_ViewHelper.DoValueChanged();
            
            Ignition_ViewHelper.DoValueChanged();
            Siren_ViewHelper.DoValueChanged();
            ServiceMode_ViewHelper.DoValueChanged();
            AdditionalChannel_1_ViewHelper.DoValueChanged();
            AdditionalChannel_2_ViewHelper.DoValueChanged();
            AdditionalChannel_3_ViewHelper.DoValueChanged();
            AHJ_ViewHelper.DoValueChanged();
            Hood_ViewHelper.DoValueChanged();
            Trunk_ViewHelper.DoValueChanged();
            DoorDriver_ViewHelper.DoValueChanged();
            DoorPassenger_ViewHelper.DoValueChanged();
            BateryIsDisconnected_ViewHelper.DoValueChanged();
            EngineActive_ViewHelper.DoValueChanged();
            EngineBlocked_ViewHelper.DoValueChanged();
            ProtectionActive_ViewHelper.DoValueChanged();
            AutoArm_ViewHelper.DoValueChanged();
            Lights_ViewHelper.DoValueChanged();

            TopLeft_ButtonHelper.DoParamChanged();
            TopRight_ButtonHelper.DoParamChanged();
            Central_ButtonHelper.DoParamChanged();
            BottomLeft_ButtonHelper.DoParamChanged();
            BottomRight_ButtonHelper.DoParamChanged();

            Additional_1_ButtonHelper.DoParamChanged();
            Additional_2_ButtonHelper.DoParamChanged();
            Additional_3_ButtonHelper.DoParamChanged();
            Additional_4_ButtonHelper.DoParamChanged();
            Additional_5_ButtonHelper.DoParamChanged();
            Additional_6_ButtonHelper.DoParamChanged();
            Additional_7_ButtonHelper.DoParamChanged();
            Additional_8_ButtonHelper.DoParamChanged();
            Additional_9_ButtonHelper.DoParamChanged();
            Additional_10_ButtonHelper.DoParamChanged();
            Additional_11_ButtonHelper.DoParamChanged();
            Additional_12_ButtonHelper.DoParamChanged();
        }

		#endregion

		#region Private methods

        private void InitViewHelpers()
        {
            ParkingTimer_ViewHelper = new InteractiveViewHelper<string>();
            Model_ViewHelper = new InteractiveViewHelper<string>();
            Balance_ViewHelper = new InteractiveViewHelper<string>();
            TemperatureInside_ViewHelper = new InteractiveViewHelper<string>();
            TemperatureEngine_ViewHelper = new InteractiveViewHelper<string>();
            VoltageMain_ViewHelper = new InteractiveViewHelper<string>();

            Ignition_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            Siren_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            ServiceMode_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            AdditionalChannel_1_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            AdditionalChannel_2_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            AdditionalChannel_3_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            AHJ_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            Hood_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            Trunk_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            DoorDriver_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            DoorPassenger_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            BateryIsDisconnected_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            EngineActive_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            EngineBlocked_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            ProtectionActive_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            AutoArm_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
            Lights_ViewHelper = new InteractiveViewHelper<EIndicatorState>();
        }

        private void InitButtonHelpers()
        {
            TopLeft_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            TopRight_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            Central_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            BottomLeft_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            BottomRight_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            Additional_1_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            Additional_2_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            Additional_3_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            Additional_4_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            Additional_5_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            Additional_6_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            Additional_7_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            Additional_8_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            Additional_9_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            Additional_10_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            Additional_11_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
            Additional_12_ButtonHelper = new ButtonViewHelper<ECarExecuteCommand>(DoCarCommand);
        }        

        /// <summary>
        /// Entry point for every button. Parking-timer commands only change local car data and send
        /// nothing; trunk and engine start and stop go through a confirmation first; everything
        /// else is sent at once.
        /// </summary>
        private void DoCarCommand(ECarExecuteCommand command)
        {
            AppTrace.Trace(command.ToString());

            ICarManager carManager = Mvx.Resolve<ICarManager>();
            Car car = carManager.Car;

            // With no car, even the local parking commands are passed to the manager, because
            // there is no car whose parking data could be changed.
            if (car != null)
            {                
                switch (command)
                {
                    case ECarExecuteCommand.ClearParkingTimer:
                        car.ClearParkingTimer();
                        break;

                    case ECarExecuteCommand.StartParking:
                        car.ParkingStart = DateTime.Now;
                        break;

                    case ECarExecuteCommand.OpenTrunk:
                        // The command is sent only from the OK action, so cancelling the dialog
                        // sends nothing.
                        RequestConfirmation(Resources.Default.GetText("Open trunk confirmation"), () =>
                        {
                            carManager.ExecuteCommand(ECarExecuteCommand.OpenTrunk);
                        });
                        break;

                    case ECarExecuteCommand.StartEngine:
                        RequestConfirmation(Resources.Default.GetText("Start engine confirmation"), () =>
                        {
                            carManager.ExecuteCommand(ECarExecuteCommand.StartEngine);
                        });
                        break;

                    case ECarExecuteCommand.StopEngine:
                        RequestConfirmation(Resources.Default.GetText("Stop engine confirmation"), () =>
                        {
                            carManager.ExecuteCommand(ECarExecuteCommand.StopEngine);
                        });
                        break;


                    case ECarExecuteCommand.StopParking:
                        car.ParkingStart = null;
                        break;

                    default:
                        carManager.ExecuteCommand(command);
                        break;
                }
            }
            else
            {
                carManager.ExecuteCommand(command);
            }
        }

        /// <summary>
        /// Shows a confirmation dialog through a presentation hint; confirmedAction runs only if
        /// the user presses OK.
        /// </summary>
        private void RequestConfirmation(string title, Action confirmedAction)
        {
            RequestConfirmationPresentationHint confirmationHint = new RequestConfirmationPresentationHint();
            confirmationHint.Title = title;
            confirmationHint.OkButtonText = Resources.Default.GetText("Confirmation ok");
            confirmationHint.CancelButtonText = Resources.Default.GetText("Confirmation cancel");
            confirmationHint.OkAction = confirmedAction;

            ChangePresentation(confirmationHint);
        }

        protected override void Subscribe()
        {
            ICarManager carManager = Mvx.Resolve<ICarManager>();
            carManager.CarChanged += OnCarChanged;

            // Called directly so the screen is filled at once instead of waiting for the first
            // CarChanged event.
            OnCarChanged(carManager);
        }
        
        protected override void Unsubscribe()
        {
            ICarManager carManager = Mvx.Resolve<ICarManager>();
            carManager.CarChanged -= OnCarChanged;
            UnsubscribeFromCar();
        }

        /// <summary>
        /// Runs both when the manager swaps cars and once at subscription, so the screen reflects
        /// the current car, or empty defaults when there is none.
        /// </summary>
        private void OnCarChanged(ICarManager carManager)
        {
            Car car = carManager.Car;
            SubscribeToCar(car);
            UpdateFromCar(car);
        }

        private void SubscribeToCar(Car car)
        {
            // The old car is released when the car goes away or is replaced by another instance;
            // passing the same instance again keeps the existing handlers, so they are never added
            // twice.
            if ((car == null && _car != null) || (_car != null && car != null && car != _car))
            {
                UnsubscribeFromCar();
            }

            // Handlers are attached only to a new, non-null instance, which keeps one set of
            // handlers per car.
            if (car != null && car != _car)
            {
                _car = car;
                _car.CarStateChanged += OnCarStateChanged;
                _car.VoltageMainChanged += OnVoltageMainChanged;
                _car.ModelChanged += OnModelChanged;
                _car.BalanceChanged += OnBalanceChanged;
                _car.EngineTemperatureChanged += OnEngineTemperatureChanged;
                _car.InCarTemperatureChanged += OnInCarTemperatreChanged;
            }
        }

        /// <summary>
        /// Detaches every handler added in SubscribeToCar and clears _car, so a later
        /// SubscribeToCar with the same car attaches again instead of being skipped.
        /// </summary>
        private void UnsubscribeFromCar()
        {
            if (_car != null)
            {
                _car.CarStateChanged -= OnCarStateChanged;
                _car.VoltageMainChanged -= OnVoltageMainChanged;
                _car.ModelChanged -= OnModelChanged;
                _car.BalanceChanged -= OnBalanceChanged;
                _car.EngineTemperatureChanged -= OnEngineTemperatureChanged;
                _car.InCarTemperatureChanged -= OnInCarTemperatreChanged;
                _car = null;
            }
        }

        /// <summary>
        /// Pushes every car-derived value to the view; the model name is left out here and
        /// refreshed in UpdateAllViewHelpers.
        /// </summary>
        private void UpdateFromCar(Car car)
        {
            OnCarStateChanged(car);
            OnBalanceChanged(car);
            OnEngineTemperatureChanged(car);
            OnInCarTemperatreChanged(car);
            OnVoltageMainChanged(car);
        }

        /// <summary>
        /// Maps the car state to indicators and to the command each button sends. With no car, a
        /// new CarState supplies the defaults and the generation stays Unknown.
        /// </summary>
        private void OnCarStateChanged(Car car)
        {
            CarState carState = null;
            ECarModelGeneration generation = ECarModelGeneration.Unknown;

            if (car != null)
            {
                carState = car.State;
                generation = car.Info.Generation;
            }
            else
            {
                carState = new CarState();
            }

            AHJ_ViewHelper.Value = carState.Ahj ? EIndicatorState.Active : EIndicatorState.NotActive;

            AdditionalChannel_1_ViewHelper.Value = carState.Out_Dop1 ? EIndicatorState.Active : EIndicatorState.NotActive;
            AdditionalChannel_2_ViewHelper.Value = carState.Out_Dop2 ? EIndicatorState.Active : EIndicatorState.NotActive;
            AdditionalChannel_3_ViewHelper.Value = carState.Out_Dop3 ? EIndicatorState.Active : EIndicatorState.NotActive;
            Ignition_ViewHelper.Value = carState.In_Ign ? EIndicatorState.Active : EIndicatorState.NotActive;
            Siren_ViewHelper.Value = carState.Panic ? EIndicatorState.Active : EIndicatorState.NotActive;
            ServiceMode_ViewHelper.Value = carState.Service ? EIndicatorState.Active : EIndicatorState.NotActive;

            // Toggle buttons offer the opposite of the current state, e.g. while service mode is
            // on the button sends ServiceModeOff.
            Additional_1_ButtonHelper.Param = carState.Service ? ECarExecuteCommand.ServiceModeOff : ECarExecuteCommand.ServiceModeOn;
            Additional_2_ButtonHelper.Param = ECarExecuteCommand.OpenTrunk;
            Additional_3_ButtonHelper.Param = carState.Lock ? ECarExecuteCommand.UnblockEngine : ECarExecuteCommand.BlockEngine;
            Additional_4_ButtonHelper.Param = carState.Panic ? ECarExecuteCommand.AlarmOff : ECarExecuteCommand.AlarmOn;
            Additional_5_ButtonHelper.Param = carState.Ahj ? ECarExecuteCommand.AHJOff : ECarExecuteCommand.AHJOn;
            Additional_6_ButtonHelper.Param = ECarExecuteCommand.OpenCZ;
            Additional_7_ButtonHelper.Param = ECarExecuteCommand.CloseCZ;
            Additional_8_ButtonHelper.Param = carState.Out_Dop1 ? ECarExecuteCommand.AdditionalChannel_1_Off : ECarExecuteCommand.AdditionalChannel_1_On;
            Additional_9_ButtonHelper.Param = carState.Out_Dop2 ? ECarExecuteCommand.AdditionalChannel_2_Off : ECarExecuteCommand.AdditionalChannel_2_On;
            Additional_10_ButtonHelper.Param = carState.Out_Dop3 ? ECarExecuteCommand.AdditionalChannel_3_Off : ECarExecuteCommand.AdditionalChannel_3_On;
            Additional_11_ButtonHelper.Param = ECarExecuteCommand.ComfortOn;

            ECarExecuteCommand topLeft = ECarExecuteCommand.Empty;
            ECarExecuteCommand topRight = ECarExecuteCommand.Empty;
            ECarExecuteCommand central = ECarExecuteCommand.Empty;
            ECarExecuteCommand bottomLeft = ECarExecuteCommand.Empty;
            ECarExecuteCommand bottomRight = ECarExecuteCommand.Empty;

            // These are the defaults; the arming, override and lock logic below may replace the
            // top-left and central buttons.
            bottomLeft = ECarExecuteCommand.OpenTrunk;
            bottomRight = carState.Out_Dop1 ? ECarExecuteCommand.AdditionalChannel_1_Off : ECarExecuteCommand.AdditionalChannel_1_On;
            topLeft = ECarExecuteCommand.OpenCZ;
            topRight = ECarExecuteCommand.CloseCZ;

            // Protection counts as active in any of the Force, Softforce or StartDrive states, and
            // the central button then offers to disarm.
            if (carState.Force || carState.Softforce || carState.StartDrive)
            {
                central = ECarExecuteCommand.Unforce;

                // If the outer condition was entered through StartDrive alone while car is null,
                // carState is a fresh CarState and car.CanStartEngine is dereferenced; the order
                // of the three branches matters: a car with Drive or Softforce never reaches the
                // StartDrive branch.
                if (!carState.Drive && !carState.Softforce && (car.CanStartEngine))
                {
                    topLeft = ECarExecuteCommand.StartEngine;
                } 
                else if (carState.Drive || carState.Softforce)
                {
                    topLeft = ECarExecuteCommand.StopEngine;
                }
                else if (carState.StartDrive)
                {
                    topLeft = ECarExecuteCommand.CancelStartEngine;
                    central = ECarExecuteCommand.Force;
                }
            }
            else
            {
                central = ECarExecuteCommand.Force;
            }   


            // These overrides run after the arming logic, so Reforce beats Service, Service beats
            // Panic, and any of them replaces the Force or Unforce chosen above for the central
            // button.
            if (carState.Reforce)
            {
                central = ECarExecuteCommand.CancelReforce;
            }
            else if (carState.Service)
            {
                central = ECarExecuteCommand.ServiceModeOff;
            }
            else if (carState.Panic)
            {
                central = ECarExecuteCommand.AlarmOff;
            }



            // Lock is applied last so it wins over every earlier choice: the central button always
            // becomes UnblockEngine and the top-left button goes back to OpenCZ even when the
            // engine could be started or stopped.
            if (carState.Lock)
            {
                central = ECarExecuteCommand.UnblockEngine;
                topLeft = ECarExecuteCommand.OpenCZ;
            }

            TopLeft_ButtonHelper.Param = topLeft;
            TopRight_ButtonHelper.Param = topRight;
            Central_ButtonHelper.Param = central;
            BottomLeft_ButtonHelper.Param = bottomLeft;
            BottomRight_ButtonHelper.Param = bottomRight;

            EngineActive_ViewHelper.Value = carState.In_Ign && (carState.Drive || carState.Softforce || carState.Turbo) ? EIndicatorState.Active : EIndicatorState.NotActive;
            EngineBlocked_ViewHelper.Value = carState.Lock ? EIndicatorState.Active : EIndicatorState.Hidden;

            // Lock hides the engine-running indicator even when ignition and Drive are on, so the
            // blocked indicator is the only engine indicator shown.
            if (carState.Lock)
            {
                EngineActive_ViewHelper.Value = EIndicatorState.Hidden;
            }

            ProtectionActive_ViewHelper.Value = carState.Force || carState.Softforce || carState.StartDrive ? EIndicatorState.Active : EIndicatorState.NotActive;
            AutoArm_ViewHelper.Value = carState.Reforce ? EIndicatorState.Active : EIndicatorState.Hidden;

            // Auto-arm replaces the protection indicator rather than showing beside it.
            if (carState.Reforce)
            {
               ProtectionActive_ViewHelper.Value = EIndicatorState.Hidden;
            }

            BateryIsDisconnected_ViewHelper.Value = carState.AkkumOff ? EIndicatorState.Active : EIndicatorState.Hidden;

            Hood_ViewHelper.Value = carState.In_Hood ? EIndicatorState.Active : EIndicatorState.Hidden;
            Trunk_ViewHelper.Value = carState.In_Bag ? EIndicatorState.Active : EIndicatorState.Hidden;
            Lights_ViewHelper.Value = carState.Out_Lights ? EIndicatorState.Active : EIndicatorState.Hidden;
            DoorDriver_ViewHelper.Value = carState.In_Door ? EIndicatorState.Active : EIndicatorState.Hidden;
            DoorPassenger_ViewHelper.Value = carState.In_Door2 ? EIndicatorState.Active : EIndicatorState.Hidden;

            // An unknown generation is treated like Generation_8, so before car info arrives the
            // third channel indicator and the Dop3 and comfort buttons stay hidden; this must run
            // after the buttons are set above or the Empty value would be overwritten.
            if (generation == ECarModelGeneration.Generation_8 || generation == ECarModelGeneration.Unknown)
            {
                AdditionalChannel_3_ViewHelper.Value = EIndicatorState.Hidden;

                Additional_10_ButtonHelper.Param = ECarExecuteCommand.Empty;
                Additional_11_ButtonHelper.Param = ECarExecuteCommand.Empty;
            }
        }
        

        private void OnVoltageMainChanged(Car car)
        {
            VoltageMain_ViewHelper.Value = string.Format(@"{0}V", Math.Round(car == null ? 0 : car.VoltageMain, 1));
        }
        
        private void OnBalanceChanged(Car car)
        {
            Balance_ViewHelper.Value = string.Format(@"{0}: {1}", Resources.Default.GetText("Balance"), Math.Round(car == null ? 0 : car.Balance, 2));
        }

        private void OnModelChanged(Car car)
        {
            Model_ViewHelper.Value = string.Format(@"{0}", car == null || car.Model == null ? string.Empty : car.Model);
        }
        
        private void OnParkingTimeChanged(Car car)
        {
        }

        /// <summary>
        /// Computes the parking time shown on screen; returns without touching the display when
        /// there is no current car.
        /// </summary>
        private void OnParkingTimerTick(object state)
        {
            Car car = Mvx.Resolve<ICarManager>().Car;
            if (car == null) return;

            DateTime? parkingStart = car.ParkingStart;

            // A null stored parking time counts as zero. Example: 3725 seconds gives 1 hour, 2
            // minutes and 5 seconds.
            int parkingTimeSeconds = car.Info.ParkingTimeSeconds ?? 0;
            int hours = parkingTimeSeconds / 3600;
            int minutes = parkingTimeSeconds / 60 % 60;
            int seconds = parkingTimeSeconds % 60;

            TimeSpan parkingTime = new TimeSpan(hours, minutes, seconds);
            if (parkingStart != null)
            {
                // The stored seconds are added to the time since ParkingStart, so the shown value
                // keeps growing while parking is active and stays fixed once ParkingStart is null.
                parkingTime += DateTime.Now - parkingStart.Value;
            }

            // Remove(5) keeps the "hh:mm" part of TimeSpan's "hh:mm:ss" text, e.g. "01:02:05"
            // becomes "01:02". Once the total reaches a day, ToString prefixes the days as
            // "d.hh:mm:ss", so the first five characters no longer read as hours and minutes.
            ParkingTimer_ViewHelper.Value = parkingTime.ToString().Remove(5);
        }

        private void OnEngineTemperatureChanged(Car car)
        {
            TemperatureEngine_ViewHelper.Value = string.Format(@"{0}°", Math.Round(car == null ? 0 : car.EngineTemperature, 1));
        }

        private void OnInCarTemperatreChanged(Car car)
        {
            TemperatureInside_ViewHelper.Value = string.Format(@"{0}°", Math.Round(car == null ? 0 : car.InCarTemperature, 1));
        }

		#endregion

        #region Commands

        /// <summary>
        /// A new command object is built on each read.
        /// </summary>
        public override IMvxCommand LogOutCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // Hides the extra command panel before logging out; the event may have no
                    // listeners.
                    if (ChangeAdditionnalCommandsVisible != null)
                    {
                        ChangeAdditionnalCommandsVisible(false);
                    }

                    base.ChangePresentation(new LogOutPresentationHint());
                });
            }
        }

        public object ClearParkingTimerCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    DoCarCommand(ECarExecuteCommand.ClearParkingTimer);
                });
            }
        }

        #endregion
	}
}
