/*
 * Presents the current car's phones for editing, grouped under localized titles. The constructor
 * subscribes at once, taking the car from ICarManager. The groups are rebuilt when that car
 * differs by reference from the one held, and unsubscribing only forgets the car. SaveAllChanges
 * asks each phone to save and notify if its number has been assigned.
 */
using MagnuM.Core.Enums;
using MagnuM.Core.Extensions;
using MagnuM.Core.Objects;
using MagnuM.Core.Services;
using System;
using System.Collections.Generic;

namespace MagnuM.Core.ViewModels
{
    public class PhonesSettingsViewModel : BaseViewModel
    {
        private ICarManager m_carManager;
        private Car _car;

        public PhonesSettingsViewModel(ICarManager carManager)
			: base()
        {
            m_carManager = carManager;
            PhonesGroups = new List<PhonesGroup>();
			Subscribe ();
        }

        public List<PhonesGroup> PhonesGroups { get; private set; }

		public void SaveAllChanges ()
		{
            // Сохраняем изменения каждого телефона
			foreach (var phonesGroup in this.PhonesGroups) {
                foreach (var phone in phonesGroup.Phones)
                {
                    phone.NotifySubscribersIfValueChanged();
                }
			}
		}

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
            // Together these clauses mean that holding a car and receiving null or another
            // instance forgets the held car, while the same instance changes nothing. Forgetting a
            // car leaves the current groups in place.
            if ((car == null && _car != null) ||
                (_car != null && car != null && !ReferenceEquals(car, _car)))
            {
                UnsubscribeFromCar();
            }

            if (car != null && !ReferenceEquals(car, _car))
            {
                _car = car;
                OnCarPhonesChanged(_car.Settings);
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

        private void OnCarPhonesChanged(CarSettings settings)
        {
            PhonesGroups.Clear();

            PhonesGroup group = null;
            ECarPhoneType lastPhoneType = ECarPhoneType.Undefined;

            foreach (var phone in settings.Phones)
            {
                // Groups follow runs of equal type in list order, so types A, A, B, A give three
                // groups. The null check still lets a first phone of type Undefined open a group.
                if (lastPhoneType != phone.Type || group == null)
                {
                    lastPhoneType = phone.Type;
                    group = new PhonesGroup();
                    // Titles are looked up as "Phone_" plus the type name and fall back to that
                    // text when no string exists.
                    group.Title = Resources.Default.GetText("Phone_" + phone.Type.ToString());
                    PhonesGroups.Add(group);
                }
                group.Phones.Add(phone);
            }

			DoViewModelChanged ();
        }

        public class PhonesGroup
        {
            public PhonesGroup()
            {
                Phones = new List<Phone>();
            }

            public string Title { get; set; }
            public List<Phone> Phones { get; private set; }
        }
    }
}
