/*
 * Loads cars from older stored user data and can delete that data.
 */
using System.Collections.Generic;
using MagnuM.Core.Objects;

namespace MagnuM.Core.Services
{
	public interface IOldUserDataLoader
	{
		List<CarInfo> LoadCars ();
		void DeleteOldData ();
	}
}
