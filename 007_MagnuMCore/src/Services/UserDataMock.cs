/*
 * Implements IUserData in memory with one demo car. Save and Load do nothing, so the list lasts
 * only as long as the instance, and callers that add to Cars change it directly.
 */
using MagnuM.Core.Objects;

namespace MagnuM.Core.Services
{
	using System.Collections.Generic;
	using MagnuM.Core.Services;

	public class UserDataMock : IUserData
	{
		public UserDataMock ()
		{
			m_carsList = new List<CarInfo>();
			m_carsList.Add(new CarInfo{ Demo = true, CarName = "Test", IMEI = "Demo"});
			AppSettings = new AppSettings ();
		}

		List<CarInfo> m_carsList;
		public List<CarInfo> Cars {
			get { 
				return m_carsList;
			}
		}

		public AppSettings AppSettings{ get; private set;}

		public void Save(){
			
		}
		public void Load(){
			
		}
	}
}
