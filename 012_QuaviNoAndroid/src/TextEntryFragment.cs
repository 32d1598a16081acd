using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace QuaviNoAndroid
{
    /// <summary>
    /// Asks a text (the argument "edttext", when given, is the text so far) and hands it on when
    /// saved. One subclass for each text the measuring screen asks.
    /// </summary>
    public class TextEntryFragment : DialogFragment
    {
        readonly int i_title, i_layout, i_edit;
        protected EditText et_text = null;

        public event DialogEventHandler SaveClicked;

        protected TextEntryFragment(int title, int layout, int edit)
        {
            i_title = title;
            i_layout = layout;
            i_edit = edit;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Dialog.SetTitle(this.GetString(i_title));
            View view = inflater.Inflate(i_layout, container, true);
            et_text = view.FindViewById<EditText>(i_edit);
            if (Arguments != null)
                et_text.Text = Arguments.GetString("edttext");
            view.FindViewById<Button>(Resource.Id.btnSave).Click += (sender, e) => {
                if (SaveClicked != null)
                    SaveClicked(this, new DialogEventArgs(et_text.Text));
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

    /// <summary>The name a measurement is saved under.</summary>
    public class ObjectNameFragment : TextEntryFragment
    {
        public ObjectNameFragment() : base(Resource.String.onf_tvTitle, Resource.Layout.ObjectNameFragment, Resource.Id.etObjName)
        {
        }
    }

    /// <summary>A measurement's notes.</summary>
    public class NotesFragment : TextEntryFragment
    {
        public NotesFragment() : base(Resource.String.nf_tvTitle, Resource.Layout.NotesFragment, Resource.Id.etNotes)
        {
        }
    }
}
