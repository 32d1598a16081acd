// Stand-in for the Android platform: more of android.app.Activity - the dialogs it manages by id
// (made once by OnCreateDialog, prepared each time they are shown).
using System.Collections.Generic;

namespace Android.App
{
    public partial class Activity
    {
        readonly Dictionary<int, Dialog> managedDialogs = new Dictionary<int, Dialog>();

        public void ShowDialog(int id)
        {
            Dialog dialog;
            if (!managedDialogs.TryGetValue(id, out dialog))
            {
                dialog = OnCreateDialog(id);
                if (dialog == null)
                    throw new System.ArgumentException("Activity#onCreateDialog did not create a dialog for id " + id);
                managedDialogs[id] = dialog;
            }
            OnPrepareDialog(id, dialog);
            dialog.Show();
        }

        protected virtual Dialog OnCreateDialog(int id)
        {
            return null;
        }

        protected virtual void OnPrepareDialog(int id, Dialog dialog)
        {
        }
    }
}
