/*
 * Activity that edits one car's name, IMEI and secret key held by a CarDetailViewModel. OnCreate
 * styles and localizes the labels and buttons, fills the three edit boxes from the view model, and
 * then keeps the view model in step by copying a box's text on each change. Back copies the boxes
 * once more and leaves. Save copies them, calls SaveCar on the view model and then leaves the same
 * way.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Views.InputMethods;
using Android.Content;
using Android.Text;

using MagnuM.Core.Drawing;
using MagnuM.Core.ViewModels;
using MagnuM.Core.Services;
using MagnuM.Core.Objects;
using MagnuM.UI.Droid.Views;

using Cirrious.MvvmCross.Droid.Views;
using Android.Speech;

namespace MagnuM.UI.Droid
{
	[Activity]
	public class CarDetailView : BaseView<CarDetailViewModel>
	{
		public CarDetailView ()
		{
		}

		private EditText m_carNameEdit;
		private EditText m_carIMEIEdit;
		private EditText m_carSecretKeyEdit;
		private Button m_backBtn;
		private Button m_saveBtn;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			IVisualStyle visualStyle = Cirrious.CrossCore.Mvx.Resolve<IVisualStyle>();
			Color labelColor = visualStyle.MainTextColor.ToColor ();

			this.SetBackgroundColor (visualStyle.MainBackgroundColor);

			SetContentView(Resource.Layout.CarDetailView);
			this.RequestedOrientation = ScreenOrientation.Portrait;

			m_carNameEdit = FindViewById<EditText> (Resource.Id.carNameEdit);
			m_carIMEIEdit = FindViewById<EditText> (Resource.Id.carIMEIEdit);
			m_carSecretKeyEdit = FindViewById<EditText> (Resource.Id.carSecretKeyEdit);

			m_backBtn = FindViewById<Button> (Resource.Id.backBtn);
			m_saveBtn = FindViewById<Button> (Resource.Id.saveBtn);

			TextView carNameLbl = FindViewById<TextView>(Resource.Id.carNameLbl);
			TextView carIMEILbl = FindViewById<TextView>(Resource.Id.carIMEILbl);
			TextView carSecretKeyLbl = FindViewById<TextView>(Resource.Id.carSecretKeyLbl);


			carNameLbl.Text = MagnuM.Core.Resources.Default.GetText("CarName");
			carIMEILbl.Text = MagnuM.Core.Resources.Default.GetText("CarIMEI");
			carSecretKeyLbl.Text = MagnuM.Core.Resources.Default.GetText("CarSecretKey");
			
			carNameLbl.SetTextColor (labelColor);
			carIMEILbl.SetTextColor (labelColor);
			carSecretKeyLbl.SetTextColor (labelColor);

			m_backBtn.Text = MagnuM.Core.Resources.Default.GetText("Back");
			m_saveBtn.Text = MagnuM.Core.Resources.Default.GetText("Save");

			// The boxes are filled before the AfterTextChanged handlers are attached, so this
			// first fill does not run them.
			m_carNameEdit.Text = this.ViewModel.Name;
			m_carIMEIEdit.Text = this.ViewModel.IMEI;
			m_carSecretKeyEdit.Text = this.ViewModel.SecretKey;

			m_carNameEdit.AfterTextChanged += (sender, e) => 
			{
				TextView editCarName = sender as TextView;
				if(sender != null)
					this.ViewModel.Name = editCarName.Text;		
			};

			m_carIMEIEdit.AfterTextChanged += (sender, e) => 
			{
				TextView editCarName = sender as TextView;
				if(sender != null)
					this.ViewModel.IMEI = editCarName.Text;		
			};

			m_carSecretKeyEdit.AfterTextChanged += (sender, e) => 
			{
				TextView editCarName = sender as TextView;
				if(sender != null)
					this.ViewModel.SecretKey = editCarName.Text;		
			};

			// Back copies the edits into the view model without calling SaveCar; only the Save
			// button below calls it.
			m_backBtn.Click += (sender, e) => {
				this.SaveAllValues();
				this.OnBackPressed();
			};
			m_backBtn.Hint = "Back";

			m_saveBtn.Click += (sender, e) => {
				this.SaveAllValues ();
				this.ViewModel.SaveCar();
				this.OnBackPressed ();
			};
			m_saveBtn.Hint = "Save";
		}

		/// <summary>
		/// Copies all three boxes into the view model in one pass. Both buttons call it before
		/// leaving, so the view model holds the final text of every box.
		/// </summary>
		private void SaveAllValues()
		{
			this.ViewModel.Name = m_carNameEdit.Text;
			this.ViewModel.IMEI = m_carIMEIEdit.Text;
			this.ViewModel.SecretKey = m_carSecretKeyEdit.Text;
		}
	}
}
