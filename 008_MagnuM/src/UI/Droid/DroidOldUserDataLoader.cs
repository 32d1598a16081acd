/*
 * Reads cars out of the SQLite cars table into CarInfo objects and can later delete those rows.
 * LoadCars opens the database, copies the name, IMEI and secret of each row, records each row id
 * in m_keys and closes the database. DeleteOldData removes exactly the ids recorded by the last
 * LoadCars, so it must follow that call.
 */
using System.Collections.Generic;

namespace MagnuM.UI.Droid
{
	public class DroidOldUserDataLoader : MagnuM.Core.Services.IOldUserDataLoader
	{

		private CarsDB m_db;

		private List<int> m_keys;

		public DroidOldUserDataLoader ()
		{
			m_db = new CarsDB (Android.App.Application.Context);
		}

		#region IOldUserDataLoader implementation
		public List<MagnuM.Core.Objects.CarInfo> LoadCars ()
		{
			m_db.Open ();
			Android.Database.ICursor cursor = m_db.GetAllData ();
			List<Core.Objects.CarInfo> list = new List<Core.Objects.CarInfo> ();
			m_keys = new System.Collections.Generic.List<int> ();
			// The number and image columns are not copied into CarInfo.
			while (cursor.MoveToNext()) {
				Core.Objects.CarInfo carInfo = new Core.Objects.CarInfo();
				int key = cursor.GetInt (cursor.GetColumnIndex (CarsDB.COLUMN_ID));
				carInfo.CarName = cursor.GetString (cursor.GetColumnIndex (CarsDB.COLUMN_NAME));
				carInfo.IMEI = cursor.GetString (cursor.GetColumnIndex (CarsDB.COLUMN_IMEI));
				carInfo.SecretKey = cursor.GetString (cursor.GetColumnIndex (CarsDB.COLUMN_SECRET));
				m_keys.Add (key);
				list.Add (carInfo);
			}
			m_db.Close ();
			return list;
		}

		public void DeleteOldData ()
		{
			m_db.Open ();
			foreach (int carKey in m_keys) {
				m_db.DelRec(carKey);
			}
			m_db.Close ();
		}
		#endregion
	}
}
