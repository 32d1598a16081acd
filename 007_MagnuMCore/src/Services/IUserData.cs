/*
 * Holds the car list and app settings, with explicit save and load.
 */
using System.Collections.Generic;
using MagnuM.Core.Objects;

namespace MagnuM.Core.Services
{
	public interface IUserData
	{
		List<CarInfo> Cars { get; }
		AppSettings AppSettings { get; }
		void Save ();
		void Load();
	}
}
