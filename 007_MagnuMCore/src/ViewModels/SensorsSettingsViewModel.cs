/*
 * Presents the current car's sensors for editing, wrapping each one in a SensorHelper with a
 * localized title and the list of zones it offers. It takes the car from ICarManager on
 * construction and rebuilds the list only when the car instance changes. Unsubscribing forgets the
 * car but leaves the list in place.
 */
using MagnuM.Core.Enums;
using MagnuM.Core.Extensions;
using MagnuM.Core.Objects;
using MagnuM.Core.Services;
using Cirrious.MvvmCross.ViewModels;
using System;
using System.Collections.Generic;

namespace MagnuM.Core.ViewModels
{
	public class SensorsSettingsViewModel : BaseViewModel
	{
		private ICarManager m_carManager;	
		private Car _car;

		public SensorsSettingsViewModel (ICarManager carManager)
            : base()
		{
            m_carManager = carManager;
			Sensors = new List<SensorHelper> ();
			Subscribe ();
		}

		public List<SensorHelper> Sensors { get; private set; }

		#region Manage subscribe

		protected override void Subscribe ()
		{
			OnCarChanged (m_carManager);
            base.Subscribe();
		}

		protected override void Unsubscribe ()
		{
			OnCarChanged (null);
            base.Unsubscribe();
        }

        #endregion

        #region Car managment

        private void OnCarChanged(ICarManager carManager)
        {
            if (carManager != null)
            {
                SubscribeToCar(carManager.Car);
            }
            else
            {
                UnsubscribeFromCar();
            }
        }

        private void SubscribeToCar(Car car)
        {
            // Either clause needs a held car that is not the incoming instance; the same instance
            // is left alone and nothing is rebuilt.
            if ((car == null && _car != null) ||
                (_car != null && car != null && !ReferenceEquals(car, _car)))
            {
                UnsubscribeFromCar();
            }

            if (car != null && !ReferenceEquals(car, _car))
            {
                _car = car;
                OnCarSensorsChanged(_car.Settings);
            }
        }

        private void UnsubscribeFromCar()
        {
            if (_car != null)
            {
                _car = null;
            }
        }
        #endregion

        private void OnCarSensorsChanged(CarSettings settings)
        {
            Sensors.Clear();
            foreach (var sensor in settings.Sensors)
            {
                // The title key is "Sensor_" plus the type name, which GetText returns unchanged
                // when no string exists. The engine-running flag repeats the test in
                // Sensor.HasAnotherStateWithTheEngineRunning.
                Sensors.Add(new SensorHelper(title: Resources.Default.GetText("Sensor_" + sensor.Type.ToString()), 
                                             sensor: sensor, 
                                             hasAnotherStateWithTheEngineRunning: sensor.Type != ECarSensorType.Additional)
                );
            }

            DoViewModelChanged();
        }

        public class SensorHelper
        {
            /// <summary>
            /// The flag defaults to true, which gives three zones when it is omitted.
            /// </summary>
            public SensorHelper(string title, Sensor sensor, bool hasAnotherStateWithTheEngineRunning = true)
            {
                this.Title = title;
                this.Sensor = sensor;
                Zones = new List<ECarSensorZone>();
                // Zones keep the order Main, engine running, Warning: an Additional sensor gets
                // Main and Warning, and any other type gets all three.
                Zones.Add(ECarSensorZone.Main);

                if(hasAnotherStateWithTheEngineRunning)
                {
                    Zones.Add(ECarSensorZone.WithTheEngineRunning);
                }

                Zones.Add(ECarSensorZone.Warning);
            }

            public string Title { get; set; }
            public Sensor Sensor { get; private set; }

            public List<ECarSensorZone> Zones { get; private set; }
        }
    }
}
