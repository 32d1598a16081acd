/*
 * Abstract base for the app's activities: it records screen size and density on creation, offers
 * empty Subscribe and Unsubscribe hooks, and shows prompts for presentation hints. A confirmation
 * hint is stored and shown through Android's managed dialogs, built once in OnCreateDialog and
 * retitled in OnPrepareDialog. A string value request is not shown here. Instead, it is parked in
 * the static AfterEnterCodeAction for whatever later calls it with the entered text.
 * OnPrepareDialog also wires a code-entry dialog once and then only clears its text on later
 * showings.
 */
using System;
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
using Android.Graphics;
using Android.Graphics.Drawables;
using MagnuM.Core.Drawing;
using System.IO;

namespace MagnuM.UI.Droid.Views
{
    public abstract class BaseView : MvxActivity, IDialogShowerActivity
    {
        /// <summary>
        /// Static, so it is shared by every activity; each value request replaces it, and invoking
        /// it passes the entered text to that request's DoOkAction.
        /// </summary>
        public static Action<string> AfterEnterCodeAction;
        const int RequestPersonalCodeDialog = 1;
        const int RequestConfirmationDialog = 2;
        MagnuM.Core.PresentationHints.RequestConfirmationPresentationHint _confirmationHint;
        MagnuM.Core.PresentationHints.RequestValuePresentationHint<string> _personalCodeHint;
        /// <summary>
        /// Set once the code-entry dialog has been wired, so later showings skip adding the click
        /// handlers a second time.
        /// </summary>
        AlertDialog _requestConfirmationDialog;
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
        #endregion

        #region Initialize

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Pixel dimensions and display density are captured on each creation, so a recreated
            // activity reads fresh values.
            ScreenHeight = Resources.DisplayMetrics.HeightPixels;
            ScreenWidth = Resources.DisplayMetrics.WidthPixels;
            Density = Resources.DisplayMetrics.Density;
        }

        /// <summary>
        /// Empty hooks for subclasses that attach and detach view-model handlers.
        /// </summary>
        protected virtual void Subscribe() { }

        protected virtual void Unsubscribe() { }

        #endregion

        #region IDialogShowerActivity Members
        public void ShowDialog(MagnuM.Core.PresentationHints.RequestConfirmationPresentationHint hint)
        {
            _confirmationHint = hint;
            ShowDialog(RequestConfirmationDialog);
        }
        
        public void ShowDialog(MagnuM.Core.PresentationHints.RequestValuePresentationHint<string> hint)
        {
            AfterEnterCodeAction = (str) => {
                hint.DoOkAction(str);
            };
        }
        #endregion

        #region Dialogs

        protected override Dialog OnCreateDialog(int id)
        {
            AlertDialog dialogDetails = null;
            switch (id)
            {
                // No dialog is built for this id; null is returned.
                case RequestPersonalCodeDialog:
                    if (_personalCodeHint != null)
                    {
                    }
                    break;
                case RequestConfirmationDialog:
                    if (_confirmationHint != null)
                    {

                        RequestConfirmationPresentationHint hint = _confirmationHint;
                        AlertDialog.Builder builder = new AlertDialog.Builder(this);

                        builder.SetTitle(hint.Title);
                        // The handlers read _confirmationHint at click time, so a cached dialog
                        // acts on the latest stored hint.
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

        protected override void OnPrepareDialog(int id, Dialog dialog)
        {
            switch (id)
            {
                case RequestPersonalCodeDialog:
                    if (_personalCodeHint != null)
                    {
                        // On the first showing, clear the input, label the buttons from the hint
                        // and attach the click handlers; the dialog is then remembered.
                        if (_requestConfirmationDialog == null)
                        {
                            var alertDialog = (AlertDialog)dialog;
                            EditText editText = alertDialog.FindViewById<EditText>(Resource.Id.codeText);
                            editText.Text = string.Empty;

                            Button okButton = alertDialog.FindViewById<Button>(Resource.Id.buttonNoShutdown);
                            okButton.Text = _personalCodeHint.OkButtonText;
                            // The text is read before dismissing, and the hint is checked again at
                            // click time because it may have changed since wiring.
                            okButton.Click += (s, e) =>
                            {
                                EditText edit = alertDialog.FindViewById<EditText>(Resource.Id.codeText);
                                string value = edit.Text;
                                dialog.Dismiss();
                                if (_personalCodeHint != null)
                                {
                                    _personalCodeHint.DoOkAction(value);
                                }
                            };

                            // buttonYesShutdown acts as the cancel button here, paired with
                            // buttonNoShutdown as the OK button.
                            Button cancelButton = alertDialog.FindViewById<Button>(Resource.Id.buttonYesShutdown);
                            cancelButton.Text = _personalCodeHint.CancelButtonText;
                            cancelButton.Click += (s, e) =>
                            {
                                dialog.Dismiss();
                                if (_personalCodeHint != null)
                                {
                                    _personalCodeHint.DoCancel();
                                }
                            };
                            _requestConfirmationDialog = alertDialog;
                        }
                        else
                        {
                            // Later showings only clear the input; the button labels stay as set
                            // on the first showing.
                            EditText editText = _requestConfirmationDialog.FindViewById<EditText>(Resource.Id.codeText);
                            editText.Text = string.Empty;
                        }
                    }
                    break;

                case RequestConfirmationDialog:
                    if (_confirmationHint != null)
                    {
                        // Only the title follows the new hint; the buttons keep the labels of the
                        // first hint.
                        dialog.SetTitle(_confirmationHint.Title);
                    }
                    break;
            }//switch
        }
        #endregion
    }

    public abstract class BaseView<TViewModel> : BaseView where TViewModel : BaseViewModel
    {
        public new TViewModel ViewModel
        {
            // Throws if the bound view model is of another type.
            get { return (TViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
    }
}
