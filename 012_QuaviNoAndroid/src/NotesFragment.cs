using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace QuaviNoAndroid
{
    /// <summary>
    /// Edits a measurement's notes; the argument "edttext" holds the notes so far.
    /// </summary>
    public class NotesFragment : DialogFragment
    {
        protected EditText et_notes = null;

        public event DialogEventHandler SaveClicked;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Dialog.SetTitle(this.GetString(Resource.String.nf_tvTitle));
            View view = inflater.Inflate(Resource.Layout.NotesFragment, container, true);
            et_notes = view.FindViewById<EditText>(Resource.Id.etNotes);
            if (Arguments != null)
                et_notes.Text = Arguments.GetString("edttext");
            view.FindViewById<Button>(Resource.Id.btnSave).Click += (sender, e) => {
                if (SaveClicked != null)
                    SaveClicked(this, new DialogEventArgs(et_notes.Text));
            };
            view.FindViewById<Button>(Resource.Id.btnCancel).Click += (sender, e) => Dismiss();
            return view;
        }

        public class DialogEventArgs : EventArgs
        {
            public DialogEventArgs(string name)
            {
                Name = name;
            }

            public string Name { get; private set; }
        }

        public delegate void DialogEventHandler(object sender, DialogEventArgs args);
    }
}
