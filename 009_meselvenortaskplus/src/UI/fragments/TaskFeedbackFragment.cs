/*
 * Builds a task survey form with four five-step rating bars, a radio group and a comments box.
 * OnCreateView inflates task_feedback and wraps each rating container in a RatingBarHelper. Each
 * helper snaps its SeekBar to whole steps and highlights the label under the chosen step. The
 * helpers and views are only set up and kept in fields here; this fragment does not submit their
 * values.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using me.selvenor.taskplus.BL;
using me.selvenor.taskplus.DAL;
namespace me.selvenor.taskplus.UI.fragments
{
    public class TaskFeedbackFragment : Fragment
    {
        public const string EXTRA_VARIABLE_HEIGHT_HEADER = "com.google.android.iosched.extra.VARIABLE_HEIGHT_HEADER";

        private string mSessionId;
        private string mTitleString;

        private TextView mTitle;

        private bool mVariableHeightHeader;

        private RatingBarHelper mSessionRatingFeedbackBar;

        private RatingBarHelper mQ1FeedbackBar;
        private RatingBarHelper mQ2FeedbackBar;
        private RatingBarHelper mQ3FeedbackBar;
        private RadioGroup mQ4RadioGroup;
        private EditText mComments;

        public TaskFeedbackFragment() { }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var intent = BaseActivity.FragmentArgumentsToIntent(Arguments);

            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Null parent: layout parameters on the root of task_feedback are ignored.
            var root = (ViewGroup)inflater.Inflate(Resource.Layout.task_feedback, null);

            mTitle = (TextView)root.FindViewById(Resource.Id.sessionTitle);
            mTitle.Text = "Task Survey";

            // Each container must hold a SeekBar with id session_rating and TextViews label0 to
            // label4, because the helper looks them up by those ids inside the container it is
            // given.
            mSessionRatingFeedbackBar = RatingBarHelper.create(root.FindViewById(Resource.Id.session_rating_container));

            mQ1FeedbackBar = RatingBarHelper.create(root.FindViewById(Resource.Id.feedback_q1));
            mQ2FeedbackBar = RatingBarHelper.create(root.FindViewById(Resource.Id.feedback_q2));
            mQ3FeedbackBar = RatingBarHelper.create(root.FindViewById(Resource.Id.feedback_q3));
            mQ4RadioGroup = (RadioGroup)root.FindViewById(Resource.Id.feedback_q4);
            mComments = (EditText)root.FindViewById(Resource.Id.comments);

            // In variable height mode, the header's height is not known, make sure its
            // height is set to WRAP_CONTENT.
            if (mVariableHeightHeader)
            {
                var header = root.FindViewById(Resource.Id.session_header);
                ViewGroup.LayoutParams layoutParams = header.LayoutParameters;
                layoutParams.Height = ViewGroup.LayoutParams.WrapContent;
                header.LayoutParameters = layoutParams;
            }



            return root;
        }



        /// <summary>
        /// Turns a SeekBar with range 0 to 400 into a five-step rating, with a step at each
        /// multiple of 100 and one TextView label per step. It extends Java.Lang.Object so it can
        /// be registered as a Java listener.
        /// </summary>
        private class RatingBarHelper : Java.Lang.Object, SeekBar.IOnSeekBarChangeListener
        {
            private SeekBar mBar;
            /// <summary>
            /// True while the user's finger is on the bar; labels stay unselected during a drag and
            /// are refreshed when it ends.
            /// </summary>
            private bool mTrackingTouch = false;
            private TextView[] mLabels;

            public static RatingBarHelper create(View container)
            {
                return new RatingBarHelper(container);
            }

            private RatingBarHelper(View container)
            {
                mBar = (SeekBar)container.FindViewById(Resource.Id.session_rating);

                mLabels = new TextView[] {
                (TextView)container.FindViewById(Resource.Id.label0),
                (TextView)container.FindViewById(Resource.Id.label1),
                (TextView)container.FindViewById(Resource.Id.label2),
                (TextView)container.FindViewById(Resource.Id.label3),
                (TextView)container.FindViewById(Resource.Id.label4),
                };

                // Max is set before Progress so that 200 is not clamped to the default maximum of
                // 100.
                mBar.Max = 400;
                mBar.Progress = 200;
                // Called directly because the listener is attached only on the next line; for the
                // starting value of 200 this selects label 2.
                OnProgressChanged(mBar, 200, false);
                mBar.SetOnSeekBarChangeListener(this);
            }

            public void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
            {
                // Rounds to the nearest step: progress 260 gives 2.6, which rounds to 3, while 249
                // gives 2.
                var checkedPosition = Java.Lang.Math.Round(progress / 100.0f);

                if (fromUser)
                {
                    // Moves made by the user are snapped onto the step, so 260 becomes 300 during
                    // the drag.
                    seekBar.Progress = checkedPosition * 100;
                }

                if (!mTrackingTouch)
                {
                    for (int i = 0; i < mLabels.Length; ++i)
                    {
                        mLabels[i].Selected = i == checkedPosition;
                    }
                }
            }

            public void OnStartTrackingTouch(SeekBar seekBar)
            {
                mTrackingTouch = true;

                for (int i = 0; i < mLabels.Length; ++i)
                {
                    mLabels[i].Selected = false;
                }
            }

            public void OnStopTrackingTouch(SeekBar seekBar)
            {
                // Integer division: after snapping, Progress is a multiple of 100, so Value runs
                // from 0 to 4.
                var checkedPosition = Value;
                mTrackingTouch = false;

                for (int i = 0; i < mLabels.Length; ++i)
                {
                    mLabels[i].Selected = i == checkedPosition;
                }
            }

            public int Value
            {
                get { return mBar.Progress / 100; }
            }
        }



    }
}
