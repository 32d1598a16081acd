/*
 * Shows one locally stored task, picked by an int id in the fragment arguments, with five 0–100
 * progress sliders, an optional Base64 image and buttons that depend on the task's status.
 * OnCreate reads the id; OnCreateView loads the task, sets up the sliders and buttons, and reads
 * the device location once into latitude and longitude. Either button calls SendTaskHistory, which
 * builds a history record from the sliders, the note, the location and the attached image, saves
 * it and the task locally, then sends it on a background task. OnSuccessfull handles the reply,
 * and its OK button opens TaskActivity with newstatus as the tab index. _task and the view fields
 * are set in OnCreateView, and SendTaskHistory relies on them.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using me.selvenor.taskplus.BL;
using me.selvenor.taskplus.DAL;
using Android.Gms.Common;
using me.selvenor.taskplus.SAL;
using Android.Util;
using Android.Graphics;

namespace me.selvenor.taskplus.UI.fragments
{
    public class TaskDetailFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Intent extra key for the local task _id; TasksFragment and the phone TaskDetailActivity
        /// put it, and OnCreate reads it.
        /// </summary>
        public static string ItemIdExtra = "me.selvenor.taskplus.ItemId";
        LinearLayout mAddScheduleButton;
        ViewGroup _mRootView;
        TextView _mTitle;
        SeekBar _antennae;
        SeekBar _splitters;
        SeekBar _tappers;
        SeekBar _cables;
        SeekBar _testing;
        /// <summary>
        /// Local id of the task to show; it is 0 when the extra is absent, and then OnCreateView
        /// loads no task.
        /// </summary>
        int _tasktId;
        /// <summary>
        /// Loaded in OnCreateView; it stays null when the id is 0 or the repository returns no row,
        /// and SendTaskHistory dereferences it.
        /// </summary>
        Task _task;
        string _RemoteId;
        public static string ItemRemoteIdExtra = "me.selvenor.taskplus.RemoteItemId";
     
        // Progress Dialog
        protected ProgressDialog ProgressDialog;
        
        ImageView btnicon;
        public ImageView image;
        /// <summary>
        /// Encoded photo filled in by the hosting activity through the out argument of
        /// BitmapHelpers.LoadAndResizeBitmap; it is sent as Attached, or as an empty string when
        /// null.
        /// </summary>
        public string attached;
        TextView btntext;
        EditText edtnote;
        LinearLayout updatebtn ;

        /// <summary>
        /// Coordinates are captured once in OnCreateView and stay 0 when no location could be read.
        /// </summary>
        double latitude;
        double longitude;
        /// <summary>
        /// Tab index passed to TaskActivity by the alert's OK handler; only OnSuccessfull sets it,
        /// so after a failed send it keeps its earlier value, 0 at first.
        /// </summary>
        int newstatus;


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The fragment arguments are turned back into an Intent so the id can be read with the
            // same extra key the activity received.
            var intent = BaseActivity.FragmentArgumentsToIntent(this.Arguments);
            _tasktId = intent.GetIntExtra(ItemIdExtra, 0);
            HasOptionsMenu = true;
        }

        /// <summary>
        /// With updatestatus true the task moves one status forward; with false only progress,
        /// note, location and image are recorded. For example, Assigned 20 becomes InProgress 30,
        /// and InProgress 30 becomes Delivered 40. For any other status with updatestatus true, no
        /// Status is assigned to the history record and the task keeps its status.
        /// </summary>
        public void SendTaskHistory(bool updatestatus,string note){
            var taskhistory = new TaskHistory () {
                CreationDate = DateTime.UtcNow,
                LastModified = DateTime.UtcNow,
                Note = note,
                LocationLat = latitude,
                LocationLong = longitude,
                Splitters =  _splitters.Progress,
                Cables = _cables.Progress,
                Testing = _testing.Progress,
                Tappers = _tappers.Progress,
                Antennae = _antennae.Progress,
                RemoteId = 0,
                Attached = attached ?? "",
                TaskId = _task.RemoteId,
                _id = _task._id

            };
            var newStatus = 0;
            if (updatestatus) {
                if (_task.Status == (int)TaskStatusEnum.Assigned ||
                   _task.Status == (int)TaskStatusEnum.InProgress) {
                    // Adding 10 reaches the next enum member only because the statuses are spaced
                    // ten apart.
                    newStatus = _task.Status + 10;
                    taskhistory.Status = newStatus;
                    _task.Status = newStatus;
                }
            } else {
                // A progress-only update from an InProgress task marks the record with that same
                // status.
                if(_task.Status == (int)TaskStatusEnum.InProgress){
                    taskhistory.Status = (int)TaskStatusEnum.InProgress;
                }
            }
            // The slider values are copied back so the local task matches what is being sent.
            _task.Splitters = taskhistory.Splitters;
            _task.Cables = taskhistory.Cables;
            _task.Testing = taskhistory.Testing;
            _task.Tappers = taskhistory.Tappers;
            _task.Antennae = taskhistory.Antennae;


            // Both are saved locally before the network call, so the local data already holds the
            // update whatever the send returns.
            TaskHistoryRepository.InsertTask (taskhistory);
            TaskRepository.UpdateTask (_task);
         
            // Both buttons are disabled while the send is in flight so a second tap cannot send
            // again; nothing in this class enables them again.
            mAddScheduleButton.Enabled = false;
            updatebtn.Enabled = false;

            ProgressDialog = ProgressDialog.Show (Activity, "Sending..", "Please wait...");
            // UpdateTask runs on the thread pool. The continuation is scheduled on the context of
            // the calling click handler and is also posted through RunOnUiThread. If UpdateTask
            // throws, reading task.Result throws an AggregateException inside the continuation.
            System.Threading.Tasks.Task
                    .Factory
                    .StartNew (() => {
               return  TalraraService.UpdateTask(taskhistory);
            })
                    .ContinueWith (task => {
                Activity.RunOnUiThread (() => OnSuccessfull (task.Result,updatestatus));
            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext ());
      
        }
       
        /// <summary>
        /// Shown when OnCreateView cannot get a location; its only button opens the system location
        /// settings.
        /// </summary>
        public virtual void ShowSettingsAlert () {

            var alert = new AlertDialog.Builder (Activity);
            alert.SetTitle ("GPS is settings");
            alert.SetMessage ("GPS is not enabled. Do you want to go to settings menu?");
            alert.SetPositiveButton ("Settings", new EventHandler<DialogClickEventArgs> (OnLocationSuccessFull));
            alert.Show ();
        }

        public void OnLocationSuccessFull (object sender,DialogClickEventArgs e) {
            var intent = new Intent (Android.Provider.Settings.ActionLocationSourceSettings);
            Activity.StartActivity (intent);
        }

        /// <summary>
        /// The send counts as a success only when the reply is not null and has a positive
        /// RemoteId. Only then is the task's offline-edit flag cleared and saved. In every case the
        /// progress dialog is dismissed and a non-cancelable alert shows either a status message or
        /// the default error text.
        /// </summary>
        void OnSuccessfull (TaskHistory result,bool updatestatus) {
            string msg = "An error has occured";
            ProgressDialog.Dismiss ();
            if (result != null && result.RemoteId > 0) {
                _task.IsEditedOffline = false;
                TaskRepository.UpdateTask (_task);
            
                if (updatestatus) {
                    // The label and newstatus follow the status returned by the server, not the
                    // value computed in SendTaskHistory.
                    if (result.Status == (int)TaskStatusEnum.InProgress) {
                        btntext.Text = "Task is Marked InProgress ";
                        msg = string.Concat (result.TaskName, " is now ", (TaskStatusEnum)result.Status);
                        newstatus = result.Status ;
                    }
                  
                    if (result.Status == (int)TaskStatusEnum.Delivered) {
                        btntext.Text = "Task is Marked Delivered";
                        msg = string.Concat (result.TaskName, " is now ", (TaskStatusEnum)result.Status);
                        newstatus = result.Status ;

                    }
                } else {
                    // A progress-only update sends the user back to the InProgress tab.
                    msg = "task is updated";
                    newstatus = (int)TaskStatusEnum.InProgress;
                }
                mAddScheduleButton.Enabled = false;


            }
            var alert = new AlertDialog.Builder (Activity);
            alert.SetMessage (msg);
            alert.SetCancelable (false);
            alert.SetPositiveButton ("OK", new EventHandler<DialogClickEventArgs> (HandllerNotingButton));
            alert.Show ();
        }

        /// <summary>
        /// Opens TaskActivity with newstatus as the "tabindex" extra, for example 40 after a
        /// delivery.
        /// </summary>
        void HandllerNotingButton (object sender, DialogClickEventArgs e) {
            var intent = new Intent(Activity, typeof(TaskActivity) );
            intent.PutExtra ("tabindex",newstatus);
            Activity.StartActivity (intent);
        }
        public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            // The layout is inflated without a parent, so the container's layout parameters are
            // not applied.
            _mRootView = (ViewGroup)inflater.Inflate (Resource.Layout.fragment_task_detail, null);
            mAddScheduleButton = (LinearLayout)_mRootView.FindViewById(Resource.Id.add_schedule_button);
            updatebtn = (LinearLayout)_mRootView.FindViewById(Resource.Id.updatebtn);
            btnicon = (ImageView)mAddScheduleButton.FindViewById(Resource.Id.button_label_img);
            btntext = (TextView)mAddScheduleButton.FindViewById(Resource.Id.button_label);
            edtnote = (EditText)_mRootView.FindViewById (Resource.Id.etNotes);
            // FindViewById checks the view itself first, so this lookup returns mAddScheduleButton
            // itself.
            LinearLayout parentLayout =  (LinearLayout)mAddScheduleButton.FindViewById(Resource.Id.add_schedule_button);
            _mTitle = (TextView)_mRootView.FindViewById (Resource.Id.task_title);
            _antennae =  (SeekBar)_mRootView.FindViewById (Resource.Id.seek_antennae);
            _splitters =  (SeekBar)_mRootView.FindViewById (Resource.Id.seek_splitters);
            _tappers =  (SeekBar)_mRootView.FindViewById (Resource.Id.seek_tappers);
            _cables =  (SeekBar)_mRootView.FindViewById (Resource.Id.seek_cables);
            _testing =  (SeekBar)_mRootView.FindViewById (Resource.Id.seek_testing);
            image = (ImageView)_mRootView.FindViewById (Resource.Id.imagepic);

            if (_tasktId > 0) {               
                _task = TaskRepository.GetTask (_tasktId);

                if (_task != null) {
                    // A maximum of 100 makes progress read as a percent; the label starts at the
                    // stored value, for example "Antennae (45%)", and follows the slider as it
                    // moves.
                    _antennae.Max = 100;
                    _antennae.Progress = _task.Antennae;
                    var lblantennae =  (TextView)_mRootView.FindViewById (Resource.Id.lbl_antennae);
                    lblantennae.Text = "Antennae ("+_task.Antennae+"%)";
                    _antennae.ProgressChanged += delegate(object seekBar, SeekBar.ProgressChangedEventArgs progress) {
                        lblantennae.Text = "Antennae ("+progress.Progress+"%)";
                    };

                    _splitters.Max = 100;
                    _splitters.Progress = _task.Splitters;
                    var lblsplitters =  (TextView)_mRootView.FindViewById (Resource.Id.lbl_splitters);
                    lblsplitters.Text = "Splitters ("+_task.Splitters+"%)";
                    _splitters.ProgressChanged += delegate(object seekBar, SeekBar.ProgressChangedEventArgs progress) {
                        lblsplitters.Text = "Splitters ("+progress.Progress+"%)";
                    };


                    _tappers.Max = 100;
                    _tappers.Progress = _task.Tappers;
                    var lbltappers =  (TextView)_mRootView.FindViewById (Resource.Id.lbl_tappers);
                    lbltappers.Text = "Tappers ("+_task.Tappers+"%)";
                    _tappers.ProgressChanged += delegate(object seekBar, SeekBar.ProgressChangedEventArgs progress) {
                        lbltappers.Text = "Tappers ("+progress.Progress+"%)";
                    };


                    _cables.Max = 100;
                    _cables.Progress = _task.Cables;                   
                    var lblcables =  (TextView)_mRootView.FindViewById (Resource.Id.lbl_cables);
                    lblcables.Text = "Cables ("+_task.Cables+"%)";
                    _cables.ProgressChanged += delegate(object seekBar, SeekBar.ProgressChangedEventArgs progress) {
                        lblcables.Text = "Cables ("+progress.Progress+"%)";
                    };

                    _testing.Max = 100;
                    _testing.Progress = _task.Testing;
                    var lbltesting =  (TextView)_mRootView.FindViewById (Resource.Id.lbl_testing);
                    lbltesting.Text = "Testing ("+_task.Testing+"%)";
                    _testing.ProgressChanged += delegate(object seekBar, SeekBar.ProgressChangedEventArgs progress) {
                        lbltesting.Text = "Testing ("+progress.Progress+"%)";
                    };

                    // ImagePath holds Base64 image data, not a file path; it is decoded with flags
                    // 0 into a bitmap, and without it the image view is hidden.
                    if (!string.IsNullOrEmpty (_task.ImagePath)) {
                        var bytes = Base64.Decode (_task.ImagePath, 0);
                        var ataOriginal = BitmapFactory.DecodeByteArray (bytes, 0, (bytes).Length);
                        image.SetImageBitmap (ataOriginal);                                           
                    } else {
                        image.Visibility = ViewStates.Invisible;
                    }

                    // The status appears as its raw number, for example "Fiber run 30".
                    Activity.Title = _task.Title + " " + _task.Status;
                    _mTitle.Text = _task.RemoteId+" / "+_task.Title;
              
                    // The label names the next status, for example Assigned 20 gives "Mark as
                    // InProgress". Tasks with any other status get no click handler, so tapping
                    // the button does nothing.
                    if (_task.Status  == (int)TaskStatusEnum.Assigned ||
                        _task.Status == (int)TaskStatusEnum.InProgress) {
                        btntext.Text = "Mark as " + (TaskStatusEnum)(_task.Status +10);
                        mAddScheduleButton.Click += delegate {
                            SendTaskHistory (true,edtnote.Text);
                        };
                    } else {
                        btntext.Enabled = false;
                    }

                    // The progress-only update button is shown and wired only for InProgress
                    // tasks.
                    if (_task.Status == (int)TaskStatusEnum.InProgress) {
                        updatebtn.Visibility = ViewStates.Visible;
                        updatebtn.Click += delegate {
                            SendTaskHistory (false, edtnote.Text);
                        };
                    } else {
                        updatebtn.Visibility = ViewStates.Invisible;
                    }

                    // A delivered task is shown read-only: every slider is disabled and the button
                    // is restyled as done.
                    if (_task.Status == (int)TaskStatusEnum.Delivered) {
                        btntext.Text = "Task Delivered";
                        btntext.SetTextColor (Color.White);
                        btnicon.SetImageResource (Resource.Drawable.btnsucess);
                        parentLayout.SetBackgroundResource (Resource.Drawable.grey_border_bg);
                        _splitters.Enabled = false;
                        _antennae.Enabled = false;
                        _testing.Enabled = false;
                        _tappers.Enabled = false;
                        _cables.Enabled = false;
                    }
                }
            }

            // Location is read once, each time the view is created. If it cannot be read, the
            // settings prompt appears and the coordinates keep their previous values.
            LocationService location = new LocationService (Activity);
            if (location.CanGetLocation())
            {
                latitude = location.Latitude;
                longitude = location.Longitude;
                Toast.MakeText (Activity, "Your Location is - \nLat: " + latitude + "\nLong: " + longitude, ToastLength.Long).Show ();
            }
            else
            {
                ShowSettingsAlert ();
            }

            return _mRootView;
        }
       

    }
}
