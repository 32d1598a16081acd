using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace QuaviNoAndroid
{
    /// <summary>
    /// Asks the file name the annotated picture is saved under, in FolderName.
    /// </summary>
    public class SaveFileDialogFragement : DialogFragment
    {
        protected EditText et_filename = null;

        public string FolderName { get; set; }

        public event DialogEventHandler SaveClicked;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Dialog.SetTitle(this.GetString(Resource.String.sfdf_tvTitle));
            View view = inflater.Inflate(Resource.Layout.SaveFileDialogFragement, container, true);
            view.FindViewById<TextView>(Resource.Id.tvFolderName).Text = FolderName;
            et_filename = view.FindViewById<EditText>(Resource.Id.etFileName);
            view.FindViewById<Button>(Resource.Id.btnSave).Click += (sender, e) => {
                if (SaveClicked != null)
                    SaveClicked(this, new DialogEventArgs(et_filename.Text ?? ""));
            };
            view.FindViewById<Button>(Resource.Id.btnCancel).Click += (sender, e) => Dismiss();
            return view;
        }

        public class DialogEventArgs : EventArgs
        {
            public DialogEventArgs(string text)
            {
                Text = text;
            }

            public string Text { get; private set; }
        }

        public delegate void DialogEventHandler(object sender, DialogEventArgs args);
    }
}
