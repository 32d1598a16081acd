/*
 * Decides when to show a rate-this-app dialog by counting launches, foreground entries and
 * significant events for the installed version code, and stores every counter and flag in the
 * package's shared preferences. The constructor loads the saved state. Each public entry point
 * increments a counter, saves, and then shows the dialog only if the caller allows it, every check
 * in RatingConditionsHaveBeenMet passes and a network is connected or connecting. The dialog's
 * three buttons record rated, remind-later or declined and save at once, so later calls stop or
 * delay prompting. When the version code changes, the counters and flags are reset.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Net;
using Android.Widget;

using norretia.sevenminuteworkout.android;

public class Appirater {

    /// <summary>
    /// These are the thresholds: days since first use, uses, significant events, and days to wait
    /// after remind-later. USES_UNTIL_PROMPT has no initializer, so it is 0 and the use-count check
    /// passes for any count of zero or more.
    /// </summary>
    private static int DAYS_UNTIL_PROMPT = 10;
    private static int USES_UNTIL_PROMPT;
    private static int SIG_EVENTS_UNTIL_PROMPT = 10;
    private static int TIME_BEFORE_REMINDING = 1;

    /// <summary>
    /// These are the preference keys. Dates are stored as DateTime ticks, and -1 means unset.
    /// </summary>
    private const String APPIRATER_FIRST_USE_DATE = "APPIRATER_FIRST_USE_DATE";
    private const String APPIRATER_REMINDER_REQUEST_DATE  = "APPIRATER_REMINDER_REQUEST_DATE";
    private const String APPIRATER_USE_COUNT = "APPIRATER_USE_COUNT";
    private const String APPIRATER_SIG_EVENT_COUNT = "APPIRATER_SIG_EVENT_COUNT";
    private const String APPIRATER_CURRENT_VERSION = "APPIRATER_CURRENT_VERSION";
    private const String APPIRATER_RATED_CURRENT_VERSION = "APPIRATER_RATED_CURRENT_VERSION";
    private const String APPIRATER_DECLINED_TO_RATE = "APPIRATER_DECLINED_TO_RATE";

    private Android.Content.Context mContext;
    /// <summary>
    /// In memory, DateTime.MinValue marks an unset date. saveSettings writes it as -1.
    /// </summary>
    private DateTime mFirstUseDate = DateTime.MinValue;
    private int mUseCount;
    private int mSignificantEventCount;
    /// <summary>
    /// This is the version code the counters belong to. The value -1 means the version is not yet
    /// known, and the running app's version is adopted in its place.
    /// </summary>
    private int mCurrentVersion;
    private DateTime mReminderRequestDate = DateTime.MinValue;
    private bool mRatedCurrentVersion;
    private bool mDeclinedToRate;

    public Appirater(Context context)
    {
        mContext = context;
        // Settings are loaded before any increment, so counts carry on from earlier runs and
        // instances.
        loadSettings ();
    }

    public void AppLaunched(bool canPromptForRating)
    {
        IncrementAndRate (canPromptForRating);
    }

    public void AppEnteredForeground(bool canPromptForRating)
    {
        IncrementAndRate (canPromptForRating);
    }

    public void UserDidSignificantEvent(bool canPromptForRating)
    {
        IncrementSignificantEventAndRate (canPromptForRating);
    }

    private void IncrementAndRate(bool canPromptForRating)
    {
        // The counter is incremented and saved before the check, so the current launch already
        // counts toward the thresholds.
        IncrementUseCount ();

        // The caller's flag is tested first, and connectivity is queried only once every rating
        // condition has passed.
        if (canPromptForRating 
            && RatingConditionsHaveBeenMet () 
            && ConnectedToNetwork ()) 
        {
            ShowRatingAlert ();
        }
    }

    private void IncrementSignificantEventAndRate(bool canPromptForRating)
    {
        // This works the same way as IncrementAndRate, except that the significant-event counter
        // is the one incremented.
        incrementSignificantEventCount ();

        if (canPromptForRating 
            && RatingConditionsHaveBeenMet () 
            && ConnectedToNetwork ()) 
        {
            ShowRatingAlert ();
        }
    }

    private bool ConnectedToNetwork() 
    {
        ConnectivityManager cm = (ConnectivityManager) mContext.ApplicationContext.GetSystemService (Context.ConnectivityService);

        NetworkInfo aNetworkInfo = cm.ActiveNetworkInfo;
        // There is no active network when ActiveNetworkInfo is null, so the dialog is not shown
        // while offline.
        return (aNetworkInfo != null) && aNetworkInfo.IsConnectedOrConnecting;
    }

    private void ShowRatingAlert() 
    {
        Dialog rateDialog = new Dialog (mContext);
        Resources resources = mContext.Resources;

        // This label is used if looking up the application label throws. Every exception is
        // swallowed.
        string appLabel = "unknown";
        try
        {
            appLabel = mContext.PackageManager.GetApplicationLabel (mContext.PackageManager.GetApplicationInfo (mContext.PackageName, 0));
        } catch {
        }

        // Each resource string is a format string whose {0} receives the app label.
        rateDialog.SetTitle (string.Format(resources.GetString(Resource.String.AppirateTitle), appLabel));
        // The layout must contain the message view and the rate, cancel and decline buttons looked
        // up below.
        rateDialog.SetContentView (Resource.Layout.appirater_left);

        TextView message = (TextView) rateDialog.FindViewById (Resource.Id.appirater_message);
        message.Text = string.Format (resources.GetString (Resource.String.AppirateMessage), appLabel);

        Button rateButton = (Button) rateDialog.FindViewById (Resource.Id.appirater_rate_button);
        rateButton.Text = string.Format (resources.GetString (Resource.String.AppirateRateButtonLabel), appLabel);
        Button cancelButton = (Button) rateDialog.FindViewById (Resource.Id.appirater_cancel_button);
        Button declineButton = (Button) rateDialog.FindViewById (Resource.Id.appirater_decline_button);

        rateButton.Click += (object sender, EventArgs e) => {

            Android.Net.Uri uri = Android.Net.Uri.Parse(string.Format("market://details?id={0}", mContext.PackageName));
            Intent goToMarket = new Intent (Intent.ActionView).SetData (uri);
            mContext.StartActivity(goToMarket);

            mRatedCurrentVersion = true;
            saveSettings();

            rateDialog.Dismiss();
        };

        cancelButton.Click += (object sender, EventArgs e) => {
            // Remind-later stamps the current time, and RatingConditionsHaveBeenMet then refuses
            // until TIME_BEFORE_REMINDING (1) day has passed.
            mReminderRequestDate = DateTime.Now;
            saveSettings();

            rateDialog.Dismiss();
        };

        declineButton.Click += (object sender, EventArgs e) => {
            // Declining blocks prompting until a version change resets the flag.
            mDeclinedToRate = true;
            saveSettings();

            rateDialog.Dismiss();
        };

        rateDialog.Show ();
    }

    /// <summary>
    /// Any failing check returns false. Example: first use 12 days ago, 10 significant events, not
    /// rated or declined, and remind-later pressed 0.5 days ago gives b = 0.5 &lt; 1, so the result
    /// is false.
    /// </summary>
    private bool RatingConditionsHaveBeenMet()
    {
        DateTime timeNow = DateTime.Now;

        // If mFirstUseDate is still MinValue, the difference is very large and this check passes.
        double a = (timeNow - mFirstUseDate).TotalDays;
        if (a < DAYS_UNTIL_PROMPT) 
        {
            return false;
        }

        if (mUseCount < USES_UNTIL_PROMPT) 
        {
            return false;
        }

        if (mSignificantEventCount < SIG_EVENTS_UNTIL_PROMPT) 
        {
            return false;
        }

        // Do not prompt user if he/she's already declined to rate.
        if (mDeclinedToRate)
        {
            return false;
        }

        // If user has rated before do not prompt anymore.
        if (mRatedCurrentVersion)
        {
            return false;
        }

        // If user pressed remind later button wait for certain days
        // until prompting again.
        if (mReminderRequestDate != DateTime.MinValue) 
        {
            double b = (timeNow - mReminderRequestDate).TotalDays;
            if (b < TIME_BEFORE_REMINDING) 
            {
                return false;
            }
        }

        return true;
    }

    private void IncrementUseCount()
    {
        // The value stays -1 if the package lookup throws.
        int appVersion = -1;

        try
        {
            appVersion = mContext.PackageManager.GetPackageInfo (mContext.PackageName, 0).VersionCode;
        } catch {
        }

        // Get version that was stored previously in Settings.
        if (mCurrentVersion == -1) 
        {
            mCurrentVersion = appVersion;
        }

        Console.WriteLine("APPIRATER Tracking version: " + mCurrentVersion);

        // On a fresh install mCurrentVersion is loaded or left as 0. With version code 5 this goes
        // to the reset branch, which counts this launch as use 1 and stamps the first-use date.
        if (mCurrentVersion == appVersion) 
        {
            // First count.
            if (mFirstUseDate == DateTime.MinValue) 
            {
                mFirstUseDate = DateTime.Now;
            }

            mUseCount++;
            System.Console.WriteLine("APPIRATER Use count: " + mUseCount);
        } 
        else 
        {
            // Reset Appirater settings for current version because a different version is used now.
            mCurrentVersion = appVersion;
            mFirstUseDate = DateTime.Now;
            mUseCount = 1;
            mSignificantEventCount = 0;
            mRatedCurrentVersion = false;
            mDeclinedToRate = false;
            mReminderRequestDate = DateTime.MinValue;
        }

        // The state is saved whichever branch ran.
        saveSettings();
    }

    /// <summary>
    /// Mirrors IncrementUseCount but increments significant events. On a version change it starts
    /// at 1 event and 0 uses and leaves the first-use date unset.
    /// </summary>
    private void incrementSignificantEventCount()
    {
        int appVersion = -1;

        try
        {
            appVersion = mContext.PackageManager.GetPackageInfo (mContext.PackageName, 0).VersionCode;
        } catch {
        }

        // Get version that was stored previously in Settings.
        if (mCurrentVersion == -1) 
        {
            mCurrentVersion = appVersion;
        }

        Console.WriteLine("APPIRATER Tracking version: " + mCurrentVersion);

        if (mCurrentVersion == appVersion) 
        {
            // First count.
            if (mFirstUseDate == DateTime.MinValue) 
            {
                mFirstUseDate = DateTime.Now;
            }

            mSignificantEventCount++;
            System.Console.WriteLine("APPIRATER Significant event count: " + mSignificantEventCount);
        } 
        else 
        {
            // Reset Appirater settings for current version because a different version is used now.
            mCurrentVersion = appVersion;
            mFirstUseDate = DateTime.MinValue;
            mUseCount = 0;
            mSignificantEventCount = 1;
            mRatedCurrentVersion = false;
            mDeclinedToRate = false;
            mReminderRequestDate = DateTime.MinValue;
        }

        saveSettings();
    }

    private void loadSettings()
    {
        // The preferences file is named after the package, and saveSettings writes to the same
        // file.
        ISharedPreferences preferences = mContext.GetSharedPreferences (mContext.PackageName, 0);

        // Values are read only after a save has written the first-use key. Otherwise the fields
        // keep their initial MinValue dates, zero counts and false flags.
        if (preferences.Contains (APPIRATER_FIRST_USE_DATE))
        {
            long firstUseDate = preferences.GetLong(APPIRATER_FIRST_USE_DATE, DateTime.MinValue.Ticks);
            // Should not be set if it's -1
            if (firstUseDate != -1L)
            {
                mFirstUseDate = new DateTime(firstUseDate);
            }

            // Uses the same -1-means-unset rule as the first-use date, leaving
            // mReminderRequestDate at MinValue.
            long reminderRequestDate = preferences.GetLong(APPIRATER_REMINDER_REQUEST_DATE, DateTime.MinValue.Ticks);
            if (reminderRequestDate != -1L)
            {
                mReminderRequestDate = new DateTime(reminderRequestDate);
            }

            mUseCount = preferences.GetInt(APPIRATER_USE_COUNT, 0);
            mSignificantEventCount = preferences.GetInt(APPIRATER_SIG_EVENT_COUNT, 0);
            // A missing version key yields 0, not -1.
            mCurrentVersion = preferences.GetInt(APPIRATER_CURRENT_VERSION, 0);
            mRatedCurrentVersion = preferences.GetBoolean(APPIRATER_RATED_CURRENT_VERSION, false);
            mDeclinedToRate = preferences.GetBoolean(APPIRATER_DECLINED_TO_RATE, false);

            System.Console.WriteLine ("Use count: " + mUseCount);
            System.Console.WriteLine ("Sig. event count: " + mSignificantEventCount);
            System.Console.WriteLine ("Version: " + mCurrentVersion);
            System.Console.WriteLine ("Rated: " + mRatedCurrentVersion);
            System.Console.WriteLine ("Declined to rate: " + mDeclinedToRate);
            System.Console.WriteLine ("Reminder to rate: " + mReminderRequestDate);
            System.Console.WriteLine ("First use: " + mFirstUseDate);
        }
    }

    /// <summary>
    /// Writes every field through one editor. Commit writes synchronously, so the button handlers
    /// have persisted their choice before the dialog closes.
    /// </summary>
    private void saveSettings()
    {
        ISharedPreferences preferences = mContext.GetSharedPreferences (mContext.PackageName, 0);
        ISharedPreferencesEditor editor = preferences.Edit ();

        // MinValue is mapped to -1, which loadSettings skips, so an unset date stays unset after a
        // reload.
        long firstUseDate = -1L;
        if (mFirstUseDate != DateTime.MinValue) 
        {
            firstUseDate = mFirstUseDate.Ticks;
        }

        editor.PutLong (APPIRATER_FIRST_USE_DATE, firstUseDate);

        long reminderRequestDate = -1L;
        if (mReminderRequestDate != DateTime.MinValue) 
        {
            reminderRequestDate = mReminderRequestDate.Ticks;
        }

        editor.PutLong (APPIRATER_REMINDER_REQUEST_DATE, reminderRequestDate);
        editor.PutInt (APPIRATER_USE_COUNT, mUseCount);
        editor.PutInt (APPIRATER_SIG_EVENT_COUNT, mSignificantEventCount);
        editor.PutInt (APPIRATER_CURRENT_VERSION, mCurrentVersion);
        editor.PutBoolean (APPIRATER_RATED_CURRENT_VERSION, mRatedCurrentVersion);
        editor.PutBoolean (APPIRATER_DECLINED_TO_RATE, mDeclinedToRate);
        editor.Commit ();
    }
}
