/*
 * Holds a car sensor's type, its zone on/off flags and its sensitivity settings, and notifies
 * weakly held ISensorDelegate subscribers when DoValueChanged is called. WeakSubscribe returns an
 * action that clears that subscription's reference. Subscribers that were cleared or collected are
 * dropped from the list during the next notification. Passing save as true first hands the sensor
 * to SaveAction.
 */
using System;
using MagnuM.Core.Enums;
using System.Collections.Generic;

namespace MagnuM.Core.Objects
{
    public class Sensor
    {
		private List<WeakReference> m_weakSubscribers;

		public Sensor (ECarSensorType type)
		{
			this.Type = type;
			m_weakSubscribers = new List<WeakReference> ();
		}

        public Action<Sensor> SaveAction { get; set; }

		public Action WeakSubscribe(ISensorDelegate del)
		{
			WeakReference wref = new WeakReference (del);
			m_weakSubscribers.Add (wref);
			return () => {
				wref.Target = null;
			};
		}

		public void DoValueChanged(bool save = false)
		{
            if (save && SaveAction != null)
            {
                SaveAction.Invoke(this);
            }

			List<WeakReference> toRemove = new List<WeakReference>();
			foreach (var wref in m_weakSubscribers) {
				var target = (wref.Target as ISensorDelegate);			
				if (target != null) {
					target.OnValueChanged (this);
				} else {
					toRemove.Add (wref);
				}
			}

			foreach (var item in toRemove) {
				m_weakSubscribers.Remove (item);
			}
		}
			
		/// <summary>
		/// Only the constructor sets this, so a sensor keeps the type it was created with.
		/// </summary>
		public ECarSensorType Type { get; private set; }

		public bool DisableMainZone {get;set;}
		public bool DisableWarningZone {get;set;}

		public int MainZoneSensitivity {get;set;}
        public int MainZoneWithTheEngineRunningSensitivity { get; set; }
		public int WarningZoneSensitivity {get;set;}

		public int MainZoneSensetivityStart {get;set;}
		public int MainZoneSensetivityStop {get;set;}

		public int MainZoneWithTheEngineRunningSensetivityStart { get; set; }
		public int MainZoneWithTheEngineRunningSensetivityStop { get; set; }

		public int WarningZoneSensetivityStart {get;set;}
		public int WarningZoneSensetivityStop {get;set;}

		public bool HasAnotherStateWithTheEngineRunning 
		{
			get
			{
				// Every type except Additional has a separate engine-running state;
				// SensorsSettingsViewModel applies the same test when it builds the zones.
				return this.Type != ECarSensorType.Additional;
			}
		}



		public interface ISensorDelegate 
		{
			void OnValueChanged(Sensor sensor);
		}
    }
}
