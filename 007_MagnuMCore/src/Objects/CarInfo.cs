/*
 * Stores a car's saved description, marked with MvvmCross Sqlite plugin attributes, and provides
 * static helpers that sort a list of cars by Order and renumber it.
 */
using Cirrious.MvvmCross.Plugins.Sqlite;
using MagnuM.Core.Enums;

namespace MagnuM.Core.Objects
{
	using System;
	using System.Collections.Generic;

	public class CarInfo
	{

		public CarInfo()
		{
			OtherData = new Dictionary<string,string> ();
			Generation = ECarModelGeneration.Unknown;
			// -1 marks a record that has no key yet; the AutoIncrement primary key supplies the
			// real Id on insert.
			Id = -1;
		}
			
		/// <summary>
		/// Swaps whenever the item at p has a larger Order than the item at i, which leaves the
		/// list in ascending order. For example, Orders [2,0,1] become [0,2,1] after i=1 and
		/// [0,1,2] after i=2.
		/// </summary>
		public static void Sort(List<CarInfo> cars){
			for (var i = 0; i < cars.Count; i++) {
				for (var p = 0; p < cars.Count; p++) {
					if (cars[p].Order > cars[i].Order) {
						var tmp = cars [i];
						cars [i] = cars [p];
						cars [p] = tmp;
					}
				}
			}
		}

		public static void UpdateOrderIndex(List<CarInfo> cars){
			for (var i = 0; i < cars.Count; i++) {
				cars [i].Order = i;
			}
		}

		[AutoIncrement]
		[PrimaryKey]
		public int Id { get;set;}
		public String CarName{ get; set;}
		public String IMEI{ get; set; }
		public String Phone {get;set;}
		public String SecretKey{ get; set; }
		public String PersonalCode{ get;set; }
		public ECarModelGeneration Generation{ get; set; }

		/// <summary>
		/// Парковка началась, когда дата не пустая
		/// </summary>
		/// <value>The parking start.</value>
		public DateTime? ParkingStart { get; set; }
		public int? ParkingTimeSeconds{ get; set; }
		public bool Demo{ get; set; }
		public int Order{ get; set; }

		[Ignore]
		/// <summary>
		/// Значения сенсоров
		/// </summary>
		public Dictionary<string,string> OtherData{ get; set;}

	}
}
