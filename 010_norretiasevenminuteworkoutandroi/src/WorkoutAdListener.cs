/*
 * Ad listener that runs a caller-supplied action whenever an ad is closed, after the base
 * listener's own handling.
 */
using System;
using Android.Gms.Ads;

namespace norretia.sevenminuteworkout.android
{
    public class WorkoutAdListener : AdListener
    {
        private Action onClose;

        public WorkoutAdListener (Action onClose)
        {
            this.onClose = onClose;
        }

        public override void OnAdClosed ()
        {
            base.OnAdClosed ();
            onClose ();
        }
    }
}
