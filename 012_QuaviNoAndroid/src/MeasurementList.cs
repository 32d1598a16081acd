/*
 * Activity that lists saved measurements: a tap opens the measurement screen for that record, and
 * a long press deletes it with one level of undo. On delete, the record is kept in mi_undo and its
 * image is moved to undo.jpg. The undo button saves that record again and moves the image back
 * under the ID the save returns. UpdateList reloads from MeasurementManager and builds a fresh
 * adapter on every resume, delete and undo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using QuaviNoAndroid.Adapters;
using QuaviNo.Core;
using Android.Graphics;
using Android.Provider;
using Java.Net;
using Java;
using Java.IO;

namespace QuaviNoAndroid
{
	[Activity (Label = "MeasurementList")]			
	public class MeasurementList : Activity
	{
		protected ListView taskListView = null;
		protected MeasurementListAdapter taskList;
		protected List<MeasurementImage> tasks;
		protected Button btn_undo;
		protected MeasurementImage mi_undo;

		protected override void OnCreate (Bundle bundle)
		{
			// Android needs window features requested before any content is set, so this must stay
			// ahead of SetContentView.
			RequestWindowFeature (WindowFeatures.NoTitle);
			base.OnCreate (bundle);
			mi_undo = null;
			SetContentView (Resource.Layout.MeasurementList);

			taskListView = FindViewById<ListView> (Resource.Id.taskListView);
			btn_undo = FindViewById<Button> (Resource.Id.btn_undo);

			if (taskListView != null) {
				taskListView.ItemClick += ((object sender, AdapterView.ItemClickEventArgs e) =>  {
					Intent OpenMeasurement = new Intent (this, typeof(MeasureOnGroundScreenNEW));
					// The measurement's ID is passed, not the list position, so the opened screen
					// finds the record however the list is ordered.
					OpenMeasurement.PutExtra ("MeasurementID", tasks [e.Position].ID);
					StartActivity (OpenMeasurement);
				});

				taskListView.ItemLongClick += ((object sender, AdapterView.ItemLongClickEventArgs e) => {
					// Only the last deleted record can be restored; a second long press replaces
					// it, and its image in undo.jpg is deleted just below.
					mi_undo = tasks[e.Position];
					MeasurementManager.DeleteMeasurement(tasks[e.Position].ID);
					string strRootDirectory = Android.OS.Environment.ExternalStorageDirectory.ToString();
					File myFile = new File (strRootDirectory+"/QuaviNo/System/undo.jpg");
					myFile.Delete();
					// Each measurement's image is stored as its ID followed by ".jpg" in the
					// System folder.
					File from= new File (strRootDirectory+"/QuaviNo/System/",tasks[e.Position].ID.ToString()+".jpg");
					bool isRenamed = from.RenameTo(myFile);
					UpdateList();
				});
			}

			if (btn_undo != null) {
				btn_undo.Click += ((object sender, EventArgs e) => {
					if(mi_undo != null){
						// The ID is cleared and then replaced by what SaveMeasurement returns, so
						// the restored record may get a new ID; the image is renamed to match it.
						mi_undo.ID = 0;
						mi_undo.ID = MeasurementManager.SaveMeasurement(mi_undo);
						string strRootDirectory = Android.OS.Environment.ExternalStorageDirectory.ToString();
						File myFile = new File (strRootDirectory+"/QuaviNo/System/undo.jpg");
						File from= new File (strRootDirectory+"/QuaviNo/System/",mi_undo.ID.ToString()+".jpg");
						bool isRenamed = myFile.RenameTo(from);
						// Clearing the saved record stops a second click from restoring it again.
						mi_undo = null;
						UpdateList();
					}
				});
			}
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			UpdateList ();
		}

		protected void UpdateList()	{
			// tasks is replaced along with the adapter, so the click handlers index the same list
			// the rows show.
			tasks = MeasurementManager.GetMeasurements ();
			taskList = new MeasurementListAdapter (this, tasks);
			taskListView.Adapter = taskList;
		}
	}
}
