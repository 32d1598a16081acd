/*
 * Base for tab activities: it records screen size and density when created and shows confirmation
 * prompts through Android's managed dialogs. ShowDialog with a confirmation hint stores the hint
 * and requests the dialog id. The first request builds the AlertDialog in OnCreateDialog, and
 * every request updates the title from the stored hint in OnPrepareDialog. A value request is only
 * traced. The generic subclass exposes the view model with its concrete type.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Hardware;
using Android.App;
using Android.Util;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Droid.Views;
using MagnuM.Core.ViewModels;
using MagnuM.Core.PresentationHints;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Droid.Platform;
using Android.Graphics;
using Android.Graphics.Drawables;
using MagnuM.Core.Drawing;
using MagnuM.Core.Services;

namespace MagnuM.UI.Droid.Views
{
    public class BaseTabView : MvxTabActivity, IDialogShowerActivity
    {
        const int RequestConfirmationDialog = 2;

		#region Private/Protected properties

        protected int ScreenWidth
        {
            get;
            set;
        }

        protected int ScreenHeight
        {
            get;
            set;
        }

        protected float Density
        {
            get;
            set;
        }

        /// <summary>
        /// The latest confirmation hint; the dialog buttons read it at click time, so a cached
        /// dialog acts on whichever hint was stored last.
        /// </summary>
        MagnuM.Core.PresentationHints.RequestConfirmationPresentationHint _confirmationHint;
		#endregion
        #region Initialize

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Values are read once at creation, in pixels, with Density as the display scale
            // factor.
            ScreenHeight = Resources.DisplayMetrics.HeightPixels;
            ScreenWidth = Resources.DisplayMetrics.WidthPixels;
            Density = Resources.DisplayMetrics.Density;
        }
        #endregion
        
        #region IDialogShowerActivity Members
        public void ShowDialog(MagnuM.Core.PresentationHints.RequestConfirmationPresentationHint hint)
        {
            _confirmationHint = hint;
            ShowDialog(RequestConfirmationDialog);
        }
        
        /// <summary>
        /// Only writes a trace entry; no dialog is shown and this method calls none of the hint's
        /// actions.
        /// </summary>
        public void ShowDialog(MagnuM.Core.PresentationHints.RequestValuePresentationHint<string> hint)
        {
            MagnuM.Core.AppTrace.Trace("Попытка запросить пароль в BaseTabView");
        }
        #endregion

        #region Dialogs

        protected override Dialog OnCreateDialog(int id)
        {
            AlertDialog dialogDetails = null;
            switch (id)
            {
                case RequestConfirmationDialog:
                    // With no stored hint, no dialog is built and null is returned.
                    if (_confirmationHint != null)
                    {
						
                        MagnuM.Core.PresentationHints.RequestConfirmationPresentationHint hint = _confirmationHint;
                        AlertDialog.Builder builder = new AlertDialog.Builder(this);

                        builder.SetTitle(hint.Title);                        
                        builder.SetPositiveButton(hint.OkButtonText, (sender, e) =>
                            {
                                if (_confirmationHint != null)
                                {
                                    _confirmationHint.DoOkAction();
                                }
                            });
                        builder.SetNegativeButton(hint.CancelButtonText, (sender, e) =>
                        {
                            if (_confirmationHint != null)
                            {
                                _confirmationHint.DoCancel();
                            }
                        });
                        dialogDetails = builder.Create();
                    }
                    break;
            }//switch
            return dialogDetails;
        }

        /// <summary>
        /// Only the title is refreshed here, so the button labels keep the text of the hint that
        /// first built the dialog.
        /// </summary>
        protected override void OnPrepareDialog(int id, Dialog dialog)
        {
            switch (id)
            {
                case RequestConfirmationDialog:
                    if (_confirmationHint != null)
                    {
                        dialog.SetTitle(_confirmationHint.Title);
                    }
                    break;
            }//switch
        }
        #endregion
    }

    public class BaseTabView<TViewModel> : BaseTabView where TViewModel : BaseViewModel
    {
        public new TViewModel ViewModel
        {
            // The cast throws if the bound view model is of another type than TViewModel.
            get { return (TViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
    }
}
