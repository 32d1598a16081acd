/*
 * Edits one CarInfo picked by the "carIndex" navigation parameter, or a fresh one when no car
 * matches. Name, IMEI and SecretKey read and write CurrentCar directly, so edits to an existing
 * car take effect at once.
 */
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
using MagnuM.Core.Services;
using MagnuM.Core.Objects;

namespace MagnuM.Core.ViewModels
{
	using System;

	public class CarDetailViewModel : BaseViewModel
	{
		public CarDetailViewModel ()
		{
		}

		public CarInfo CurrentCar{ get; private set;}
		public bool IsNewCar{ get; private set;}

		protected override void InitFromBundle(IMvxBundle parameters)
		{
			var carPosition = String.Empty;
			if (parameters.Data.ContainsKey("carIndex")) 
			{
				carPosition = parameters.Data["carIndex"];
			}
			CurrentCar = null;
			int index;
			// A missing, unparsable or out-of-range index leaves CurrentCar null. For example,
			// with two cars, both "5" and "-1" lead to a new CarInfo.
			if (Int32.TryParse (carPosition, out index)) {
				var allCars = Mvx.Resolve<IUserData>().Cars;
				if (allCars.Count > index && index >= 0)
					CurrentCar = allCars [index];
			}
			IsNewCar = CurrentCar == null;
			if (IsNewCar) {
				CurrentCar = new MagnuM.Core.Objects.CarInfo ();
			}
			base.InitFromBundle (parameters);
		}

		/// <summary>
		/// Adds only a new car. IsNewCar then becomes false, so repeated calls add it just once.
		/// </summary>
		public void SaveCar(){
			if (IsNewCar) {
				var list = Mvx.Resolve<IUserData>().Cars;
				list.Add (CurrentCar);
				IsNewCar = false;
			}
		}

		public String Name{ 
			get {
				return CurrentCar.CarName;
			}
			set {
				CurrentCar.CarName = value;
			}
		}
		public String IMEI{ 
			get {
				return CurrentCar.IMEI;
			}
			set {
				CurrentCar.IMEI = value;
			}
		}
		public String SecretKey{ 
			get {
				return CurrentCar.SecretKey;
			}
			set {
				CurrentCar.SecretKey = value;
			}
		}
	}
}
