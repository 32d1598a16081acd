/*
 * Builds a portrait keypad screen for entering a four-digit personal code. OnCreate loads the
 * layout, shows the prompt, applies the style background and creates ten digit buttons placed by
 * absolute margins. Each tap appends the digit to m_key and an asterisk to the display. The fourth
 * digit detaches all handlers, closes the view model and passes the code to AfterEnterCodeAction.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Content.PM;
using Android.Widget;
using Android.Text;
using Cirrious.MvvmCross.Droid.Views;
using MagnuM.Core.ViewModels;
using Cirrious.CrossCore;
using MagnuM.Core.Services;
using MagnuM.Core.Drawing;
using MagnuM.UI.Droid.Views;

namespace MagnuM.UI.Droid
{
	[Activity(Label = "ManipulationView", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class EnterPersonalCodeView : BaseView<EnterPersonalCodeViewModel>
	{
		ViewGroup m_root;
		TextView m_codeView;
		/// <summary>
		/// InitButtons adds buttons in order 0 to 9, so m_buttons[i] shows digit i.
		/// </summary>
		List<Button> m_buttons;

		/// <summary>
		/// Holds the digits entered so far, at most four; the display shows only asterisks.
		/// </summary>
		string m_key = string.Empty;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.EnterPersonalCodeView);

			m_root = FindViewById<ViewGroup>(Resource.Id.enterPersonalCodeViewLayout);
			m_codeView = FindViewById<TextView>(Resource.Id.EnterPersonalCode_Code);
			m_codeView.Text = Core.Resources.Default.GetText("Your personal code") + ": ";

			var style = Mvx.Resolve<IVisualStyle>();
			m_root.SetBackgroundColor(style.SecondBackgroundColor.ToColor());

			// This must come after m_root is looked up, since each button is added to it.
			InitButtons();
		}

		void InitButtons()
		{
			m_buttons = new List<Button>();

			for (var i = 0; i < 10; i++)
				InitButton(i.ToString());

			RecalculateButtonsPosition ();
		}

	    void InitButton(string text)
		{
			var btn = new Button(this);
			btn.Text = text;
			btn.TextSize = 28;
			btn.SetTextColor(Color.White);

			m_buttons.Add (btn);

			// Transparent normally and dark blue-grey while pressed; the wildcard state goes last
			// because a StateListDrawable uses the first matching state.
			var x = new StateListDrawable ();
			var colorDrawableNormal = new ColorDrawable(Color.Transparent);
			var colorDrawablePressed = new ColorDrawable(new Color (44, 62, 79));                    
			x.AddState(new int[]{Android.Resource.Attribute.StatePressed}, colorDrawablePressed);
			x.AddState(StateSet.WildCard.ToArray(), colorDrawableNormal);
			btn.SetBackgroundDrawable(x);

			btn.Click += OnButtonClick;

			m_root.AddView(btn);
		}


		void OnButtonClick(object sender, EventArgs e) {

			// Ignores taps that arrive after four digits are in.
			if (m_key.Length >= 4)
				return;

			var vibrator = ((Android.Content.Context)this).ApplicationContext.GetSystemService("vibrator") as Vibrator;
			if (vibrator.HasVibrator) {
				vibrator.Vibrate (25);
			}

			var btn = sender as Button;
			m_key = m_key + btn.Text;
			m_codeView.Text += "*";

			if (m_key.Length >= 4) {

				// Removing every handler stops any more digits once the code is complete.
				foreach (var b in m_buttons)
					b.Click -= OnButtonClick;

				ViewModel.CloseThis ();

				AfterEnterCodeAction.Invoke (m_key);
			}
		}

		void RecalculateButtonsPosition()
		{
		    // Example: with ScreenHeight 800 and Density 1, rowH is 100 and top is 775. The
		    // full-width "0" sits at 675, and digits 1–9 fill three rows at 375, 475 and 575,
		    // ending where "0" begins.
		    var rowH = ScreenHeight / 8;
			var btnW = ScreenWidth / 3;

			//calcualte "0" button position
            var top = ScreenHeight - (int)(25 * Density);
  
            var p = new RelativeLayout.LayoutParams (ScreenWidth, rowH);
			p.LeftMargin = 0;
			p.TopMargin = top - rowH;
			m_buttons [0].LayoutParameters = p;
			
			//calculate other buttons
			var left = 0;
			top = top - rowH * 4;
			var curCol = 0;

			for (var i = 1; i < 10; i++) {

				p = new RelativeLayout.LayoutParams (btnW, rowH);
				p.LeftMargin = left;
				p.TopMargin = top;
				m_buttons [i].LayoutParameters = p;

				left = left + btnW;
				curCol++;

				// Wraps after every third button so 1–3, 4–6 and 7–9 form rows.
				if (curCol >= 3) {
					curCol = 0;
					left = 0;
					top += rowH;
				}

			}


		}
	}
}
