/*
 * Keeps a car's phone and sensor lists, created empty in the constructor. The private setters keep
 * the list objects fixed, so callers change only their contents.
 */
namespace MagnuM.Core.Objects
{
	using System.Collections.Generic;
	public class CarSettings
	{
		public CarSettings ()
		{
			Phones = new List<Phone> ();
			Sensors = new List<Sensor> ();
		}

		/// <summary>
		/// Сотовые телефоны
		/// </summary>
		/// <value>The phones.</value>
		public List<Phone>Phones {
			get;
			private set;
		}

		public List<Sensor> Sensors {
			get;
			private set;
		}
	}
}
