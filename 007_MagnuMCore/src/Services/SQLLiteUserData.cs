/*
 * Persists the car list and the app settings in a local SQLite file and keeps both in memory.
 * Construction creates the tables, then either migrates data from the old loader or loads from the
 * database. Cars and AppSettings return the live objects, so edits made through them are written
 * only when Save runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.MvvmCross.Plugins.Sqlite;
using MagnuM.Core.Enums;
using MagnuM.Core.Objects;
using System.Diagnostics;
using Cirrious.CrossCore;

namespace MagnuM.Core.Services
{
	public class SQLLiteUserData : IUserData
	{
		private readonly ISQLiteConnection _connection;

		private List<CarInfo> _cars;
		private AppSettings _appSettings;

        public SQLLiteUserData(ISQLiteConnectionFactory factory, IOldUserDataLoader oldUserDataLoader)
		{
			_connection = factory.Create("userData.sql");
            try
            {

                _connection.CreateTable<Objects.CarInfo>();
                _connection.CreateTable<Objects.AppSettings>();
			
            }
            catch (Exception ex)
            {
                AppTrace.Trace("SQLLiteUserData -> create table error! :" + ex.Message);
            }

			// When the old loader returns cars, they replace the database contents and the old
			// data is deleted. App settings start from defaults, and the migrated data is saved
			// before the old data is deleted.
			_cars = oldUserDataLoader.LoadCars ();
			if (_cars != null && _cars.Count > 0) {				
				_appSettings = new AppSettings ();
				// AppSettings must be assigned before Save runs, because Save reads SavePasswords
				// from it.
				Save ();
				oldUserDataLoader.DeleteOldData ();
			} else {
				Load ();
			}
		}
		#region IUserData implementation

		public void Save ()
		{
			// When passwords are not kept, each personal code is parked in OtherData, blanked for
			// the write and put back afterwards.
			if (!this.AppSettings.SavePasswords) {
				foreach (var car in this.Cars) {
					car.OtherData ["TmpPersonalCode"] = car.PersonalCode;
					car.PersonalCode = String.Empty;
				}
			}
				
			// Example: stored ids 1, 2 and 3 against in-memory ids 1, 3 and a new -1 car delete
			// row 2, update 1 and 3, and insert the new car.
			var notInMInListCars = _connection.Table<CarInfo> ().ToList ().Where (x => !_cars.Any (c => c.Id == x.Id)).ToList ();
			foreach (var car in notInMInListCars) {
				_connection.Delete(car);
			}

			foreach (var car in _cars) {
				if (car.Id == -1) {
					_connection.Insert (car); 
				} else {
					_connection.Update (car);
				}
			}

			if (_appSettings.Id == -1) {
				_connection.Insert (_appSettings);
			} else {
				_connection.Update (_appSettings);
			}

			if (!this.AppSettings.SavePasswords){
				foreach (var car in this.Cars) {
					car.PersonalCode = car.OtherData ["TmpPersonalCode"];
				}
			}
		}

		public void Load ()
		{
			_cars = _connection.Table<CarInfo> ().ToList ();

			CarInfo.Sort (_cars);

			var appSettings = _connection.Table<AppSettings> ().ToList ();
			if (appSettings.Count > 0) {
				// Only the first stored settings row is used; when there is none, defaults with Id
				// -1 are inserted on the next Save.
				_appSettings = appSettings [0];
			} else {
				_appSettings = new AppSettings ();
			}
		}

		public List<Objects.CarInfo> Cars
		{
			get 
			{
				return this._cars;
			}
		}

		public AppSettings  AppSettings
		{
			get
			{
				return this._appSettings;
			}
		}

		#endregion
	}
}
