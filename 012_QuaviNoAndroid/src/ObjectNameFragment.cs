using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace QuaviNoAndroid
{
    /// <summary>
    /// Asks the name a measurement is saved under.
    /// </summary>
    public class ObjectNameFragment : DialogFragment
    {
        protected EditText et_name = null;

        public event DialogEventHandler SaveClicked;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Dialog.SetTitle(this.GetString(Resource.String.onf_tvTitle));
            View view = inflater.Inflate(Resource.Layout.ObjectNameFragment, container, true);
            et_name = view.FindViewById<EditText>(Resource.Id.etObjName);
            view.FindViewById<Button>(Resource.Id.btnSave).Click += (sender, e) => {
                if (SaveClicked != null)
                    SaveClicked(this, new DialogEventArgs(et_name.Text));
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
