/*
 * Android MvvmCross setup that registers the app's services, installs the custom presenter, and
 * turns messenger messages into toasts and vibrations. Subscriptions are made during
 * FillTargetFactories and their tokens are kept in fields. Alerts and warnings become long toasts.
 * Audio messages trigger a short vibration, or for panic a repeating one that keeps going while
 * the current car reports panic.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;

using Cirrious.CrossCore.Droid.Platform;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.ViewModels;
using MagnuM.Core;
using MagnuM.Core.Messages;
using Cirrious.MvvmCross.Plugins.Messenger;
using Android.Widget;
using Cirrious.CrossCore;
using MagnuM.Core.Services;
using Android.Speech.Tts;

namespace MagnuM.UI.Droid
{
	public class Setup : MvxAndroidSetup
	{
		public Setup (Context applicationContext) : base (applicationContext)
		{
		}

		private void ShowWarningView(string text, bool cancelable = false)
		{
			AppTrace.Trace("ShowWarningView");
			var toast = Toast.MakeText(ApplicationContext, text, ToastLength.Long);
			toast.Show();
		}

		private void HideWarningView()
		{
			AppTrace.Trace("HideWarningView");
		}

		/// <summary>
		/// The tokens are kept in fields so each subscription stays referenced and can later be
		/// handed to Unsubscribe.
		/// </summary>
		private MvxSubscriptionToken m_alertToken;
		private MvxSubscriptionToken m_warningToken;
		private MvxSubscriptionToken m_errorToken;
		private MvxSubscriptionToken m_audioToken;

		private void Subscribe()
		{
			var messenger = Mvx.Resolve<IMvxMessenger>();
			
			m_alertToken = messenger.SubscribeOnMainThread<AlertMessage>(OnAlertMessage);
			m_warningToken = messenger.SubscribeOnMainThread<WarningMessage>(OnWarningMessage);
			m_errorToken = messenger.SubscribeOnMainThread<ErrorMessage>(OnErrorMessage);
			m_audioToken = messenger.SubscribeOnMainThread<AudioMessage>(OnAudioMessage);
		}

		private void Unsubscribe()
		{
			var messenger = Mvx.Resolve<IMvxMessenger>();
			messenger.Unsubscribe<AlertMessage>(m_alertToken);
			messenger.Unsubscribe<WarningMessage>(m_warningToken);
			messenger.Unsubscribe<ErrorMessage>(m_errorToken);
			messenger.Unsubscribe<ErrorMessage>(m_audioToken);
		}

		private void OnAlertMessage(AlertMessage message)
		{
			// Shows the title when it is present and the text otherwise, near the top of the
			// screen and 100 pixels down.
			var toast = Toast.MakeText(ApplicationContext, string.IsNullOrEmpty(message.Title) ? message.Text : message.Title, ToastLength.Long);
			toast.SetGravity(GravityFlags.Top, 0, 100);
			toast.Show();
		}

		private void OnWarningMessage(WarningMessage message)
		{
			if (message.Clear)
			{
				HideWarningView();
				return;
			}
			ShowWarningView(message.Text);
		}

		private void OnErrorMessage(ErrorMessage message)
		{
		}

		/// <summary>
		/// Vibrates for 300 ms, waits 800 ms, then starts itself again on a task, so each cycle
		/// takes about 1.1 s. It stops at the first check that finds no car or no panic state.
		/// </summary>
		private async void StartPanikVibrate()
		{
			var car = Mvx.Resolve<ICarManager>().Car;
			if (car != null && car.State.Panic)
			{
				this.PlayVibrate(300);
				await Task.Delay(800);
				await Task.Factory.StartNew(StartPanikVibrate);
			}
		}

		private void OnAudioMessage(AudioMessage message)
		{
			if (message.Audio == AudioMessage.EAudio.Panik)
			{
				StartPanikVibrate();
				return;
			}
			PlayVibrate(150);
		}

		private void PlayVibrate(int miliseconds = 150)
		{
			var v = ApplicationContext.GetSystemService(Android.Content.Context.VibratorService) as Android.OS.Vibrator;
			if (v.HasVibrator)
			{
				v.Vibrate(miliseconds);
			}
		}

		#region implemented abstract members how to create app

		protected override IMvxApplication CreateApp()
		{
			// The old user data loader is registered before App is constructed. Crypto and
			// transfer are registered as types, so each resolve builds a new instance.
			Mvx.RegisterSingleton<IOldUserDataLoader>(new DroidOldUserDataLoader());
			var result = new App();

			Mvx.RegisterType<ICryptoProvider, AES128CryptoPrivider>();
			Mvx.RegisterType<ICarDataTransfer, TCPCarDataTransfer>();

			return result;
		}

		protected override void FillTargetFactories(Cirrious.MvvmCross.Binding.Bindings.Target.Construction.IMvxTargetBindingFactoryRegistry registry)
		{
			base.FillTargetFactories(registry);
			// Subscribe is called from this setup step and from nowhere else in this class.
			Subscribe();
		}

		#endregion

		protected override Cirrious.MvvmCross.Droid.Views.IMvxAndroidViewPresenter CreateViewPresenter()
		{
			return new MagnuMPresenter();
		}
	}
}
