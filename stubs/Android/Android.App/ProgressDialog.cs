// Stand-in for the Android platform: android.app.ProgressDialog, a dialog with a message and a
// spinning wheel; the device shows it until the app dismisses it.
using System.Text;
using Android.Content;

namespace Android.App
{
    public class ProgressDialog : Dialog
    {
        string message;

        public ProgressDialog(Context context) : base(context)
        {
        }

        public void SetMessage(string message)
        {
            this.message = message;
        }

        public static ProgressDialog Show(Context context, string title, string message)
        {
            var dialog = new ProgressDialog(context);
            dialog.SetTitle(title);
            dialog.SetMessage(message);
            dialog.Show();
            return dialog;
        }

        internal override void DescribeBody(StringBuilder screen)
        {
            screen.AppendLine("    (working) " + message);
        }
    }
}
