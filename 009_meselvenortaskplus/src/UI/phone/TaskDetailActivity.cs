/*
 * Phone screen that hosts one TaskDetailFragment and adds menu actions to show the task on a map
 * or take a photo. For a photo it checks for a camera app, makes sure the pictures folder exists
 * and starts the capture with a new file as output. OnActivityResult then registers the file with
 * the media scanner, shows a resized bitmap in the fragment's image view and writes the encoded
 * image into the fragment's attached field, which SendTaskHistory sends later. Up navigation
 * returns to TaskActivity.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Views;
using me.selvenor.taskplus.UI.fragments;
using me.selvenor.taskplus.DAL;
using me.selvenor.taskplus.BL;
using me.selvenor.taskplus.UI;
using Android.Graphics.Drawables;
using Java.IO;

namespace me.selvenor.taskplus.UI.phone
{
    [Activity(Label = "Task", Theme = "@style/Theme.IOSched.Home")]
    public class TaskDetailActivity : SimpleSinglePaneActivity
    {
        /// <summary>
        /// Created with the activity and returned by OnCreatePane, so OnActivityResult can reach
        /// this same fragment's image and attached fields.
        /// </summary>
        TaskDetailFragment fr = new TaskDetailFragment ();
        int _tasktId;
        string _RemoteId;
        Java.IO.File _dir;
        Java.IO.File _file;
       
		ImageView _imageView;

        public override bool OnCreateOptionsMenu (IMenu menu) {
            // Inflate the menu items for use in the action bar
            MenuInflater inflater = MenuInflater;
            inflater.Inflate (Resource.Menu.task, menu);
            return true;
        }

		public override bool OnOptionsItemSelected (IMenuItem item) {
            switch (item.ItemId) {
            case Resource.Id.viewMap:
                var intent = new Intent(this, typeof(MapActivity)); 
                // The local task id is forwarded from this activity's own intent, or 0 when
                // absent.
                intent.PutExtra(TaskDetailFragment.ItemIdExtra,Intent.GetIntExtra(TaskDetailFragment.ItemIdExtra, 0));
                StartActivity(intent);
                return true;            case Resource.Id.btncamera:
                if (IsThereAnAppToTakePictures ()) {
                    CreateDirectoryForPictures ();
                    TakeAPicture ();
                }
                return true;
			default:
                return base.OnOptionsItemSelected (item);
            }
        }

        /// <summary>
        /// Uses the TALRARAAppDemo folder under the public Pictures directory; Mkdirs also creates
        /// any missing parent folders.
        /// </summary>
        private void CreateDirectoryForPictures() {
            _dir = new Java.IO.File (
                Android.OS.Environment.GetExternalStoragePublicDirectory (
                    Android.OS.Environment.DirectoryPictures), "TALRARAAppDemo");

            if (!_dir.Exists()) {
                _dir.Mkdirs();
            }
        }

        /// <summary>
        /// Returns true only when at least one activity matching the default category can handle
        /// image capture.
        /// </summary>
        private bool IsThereAnAppToTakePictures ()
        {
            Intent intent = new Intent (MediaStore.ActionImageCapture);

            IList<Android.Content.PM.ResolveInfo> availableActivities = this.PackageManager.QueryIntentActivities (intent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly);

            return availableActivities != null && availableActivities.Count > 0;
        }

        private void TakeAPicture ()
        {
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            // A GUID in the name gives every shot its own file; _file is kept so OnActivityResult
            // can find the picture.
            _file = new Java.IO.File(_dir, String.Format("myPhoto_{0}.jpg", Guid.NewGuid()));
            intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(_file));
           
            // Request code 0; OnActivityResult does not check it.
            StartActivityForResult (intent, 0);
        }

// gets called instantly after photo is taken
        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A cancelled or failed capture, or no pending file, leaves the image and attached
            // unchanged.
            if (resultCode != Android.App.Result.Ok || _file == null) {
                return;
            }

            // Make it available in the gallery
            Intent mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
            Android.Net.Uri contentUri = Android.Net.Uri.FromFile(_file);
            mediaScanIntent.SetData(contentUri);
           SendBroadcast(mediaScanIntent);

            // display in ImageView. We will resize the bitmap to fit the display
            // Loading the full sized image will consume too much memory
            // and cause the application to crash.
            int height =  this.Resources.DisplayMetrics.HeightPixels;
            // fr.image stays null until the fragment's view has been created, and then the bitmap
            // is skipped.
            ImageView imageView = fr.image;
            if (imageView != null) {
                int width = imageView.Height;
                // Load the bitmap
                using (Bitmap bitmap = BitmapHelpers.LoadAndResizeBitmap (_file.Path, width, height,out fr.attached)) {
                    imageView.SetImageBitmap(bitmap);
                }
                imageView.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// The Up button always goes to TaskActivity, whatever screen opened this one.
        /// </summary>
        public override Android.Content.Intent SupportParentActivityIntent {
            get {
                return new Intent (this, typeof(TaskActivity));
            }
        }
        protected internal override Android.Support.V4.App.Fragment OnCreatePane ()
        {           
            return fr;
        }

        protected override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);
            // SdkInt above 11 means API level 12 or later.
            if ((int)Android.OS.Build.VERSION.SdkInt > 11) {
                this.ActionBar.SetDisplayHomeAsUpEnabled (true);
            }

            _RemoteId = this.Intent.GetStringExtra(TaskDetailFragment.ItemRemoteIdExtra);
            _tasktId = this.Intent.GetIntExtra(TaskDetailFragment.ItemIdExtra,0);
        }
    }
}
