/*
 * Downloads a settings text file and a build table page on a background thread, parses the table
 * rows into Item records in the shared list lst, and then, back on the UI thread, shows them in a
 * ListView through ListAdapter. The settings file decides whether a banner ad is added.
 * ListAdapter appends an empty Item whose row shows as a "more" button, and tapping it calls
 * LoadFull, which fetches the full table and refills the same lst. Each row's info button opens
 * InfoActivity with that item's fields and the ad flag as intent extras.
 */
using System;
using System.IO;
using System.Threading;
using System.Linq;
using System.Net;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;

using HtmlAgilityPack;
using Android.Gms.Ads;

namespace BarChart
{
	[Activity (Label = "@string/app_name", MainLauncher = true, Icon = "@drawable/icon")]
	public class Activity1 : Activity
	{
		/// <summary>
		/// One parsed table row, held as plain strings; an Item with an empty Revision is treated
		/// by the adapter as the "more" row.
		/// </summary>
		public class Item
		{
			public string Revision;
			public string Author;
			public string Time;
			public string Link;
			public string Commit;
			public Item(string revision, string author, string time, string link, string commit)
			{
				Revision = revision;
				Author = author;
				Time = time;
				Link = link;
				Commit = commit;
			}
		}
		public class ListAdapter : BaseAdapter<string>
		{
			List<Item> Lst;
			Activity1 Context;
			public ListAdapter(Activity1 context, List<Item> lst)
			{
				Context = context;
				Lst = lst;
				// The adapter shares the caller's list object, so this empty sentinel is added to
				// lst itself and shows as the last row.
				Lst.Add(new Item("", "", "", "", ""));
			}
			public override long GetItemId(int position)
			{
				return position;
			}
			/// <summary>
			/// The adapter's string value for a row is the commit message, not the revision.
			/// </summary>
			public override string this[int position]
			{
				get
				{
					return Lst[position].Commit;
				}
			}
			public override int Count
			{
				get
				{
					return Lst.Count;
				}
			}
			public override View GetView(int position, View convertView, ViewGroup parent)
			{
				var view = convertView;
				// A null convertView means there is no recycled row to reuse, so a new one is
				// inflated from the list layout.
				if (view == null)
					view = Context.LayoutInflater.Inflate(Resource.Layout.list, null);
				var revisionNumber = view.FindViewById<TextView>(Resource.Id.revision_number);
				revisionNumber.Text = Lst[position].Revision;
				var date = view.FindViewById<TextView>(Resource.Id.date);
				date.Text = Lst[position].Time;
				var author = view.FindViewById<TextView>(Resource.Id.author);
				author.Text = Lst[position].Author;
				var buttonInfo = view.FindViewById<Button>(Resource.Id.buttonInfo);
				// SetOnClickListener replaces any earlier listener, so a recycled view opens the
				// item for its current position.
				buttonInfo.SetOnClickListener(new ClickAction(Context, position, Lst));

				var spinner = view.FindViewById<ProgressBar>(Resource.Id.progressBar1);
				var buttonMore = view.FindViewById<Button>(Resource.Id.buttonMore);
				var layoutInfo = view.FindViewById<LinearLayout>(Resource.Id.layoutInfo);
				// Every visibility is reset on each call because a recycled view may still carry
				// the hidden or shown state left by another row.
				revisionNumber.Visibility = ViewStates.Visible;
				date.Visibility = ViewStates.Visible;
				author.Visibility = ViewStates.Visible;
				buttonInfo.Visibility = ViewStates.Visible;
				layoutInfo.Visibility = ViewStates.Visible;
				spinner.Visibility = ViewStates.Gone;
				buttonMore.Visibility = ViewStates.Gone;
				// Any item with an empty revision, the appended sentinel included, is drawn as a
				// lone "more" button.
				if(Lst[position].Revision == "")
				{
					layoutInfo.Visibility = ViewStates.Gone;
					revisionNumber.Visibility = ViewStates.Gone;
					date.Visibility = ViewStates.Gone;
					author.Visibility = ViewStates.Gone;
					buttonInfo.Visibility = ViewStates.Gone;
					buttonMore.Visibility = ViewStates.Visible;
					buttonMore.Click+= delegate {
						layoutInfo.Visibility = ViewStates.Visible;
						buttonMore.Visibility = ViewStates.Gone;
						date.Visibility = ViewStates.Visible;
						date.Text = "Rest of data is loading... Please, be patient and wait a minute :)";
						spinner.Visibility = ViewStates.Visible;
						// LoadFull returns at once; the list is replaced later from its worker
						// thread.
						Context.LoadFull();
					};
				}
				return view;
			}
		}
		
		//class implements the click of the button
		private class ClickAction : Java.Lang.Object, View.IOnClickListener
		{
			private Activity1 Context;
			private int Position;
			private List<Item> Lst;
			public ClickAction(Activity1 context, int position, List<Item> lst)
			{
				Context = context;
				Position = position;
				Lst = lst;
			}
			public void OnClick(View view)
			{
				Intent infoAct = new Intent(Context, typeof(InfoActivity));
				infoAct.PutExtra("Revision", Lst[Position].Revision);
				infoAct.PutExtra("Time", Lst[Position].Time);
				infoAct.PutExtra("Author", Lst[Position].Author);
				infoAct.PutExtra("Link", Lst[Position].Link);
				infoAct.PutExtra("Commit", Lst[Position].Commit);
				// The ad flag is sent as the text "true" or "false" rather than as a boolean
				// extra.
				if(Context.EnableAds)
				{
					infoAct.PutExtra("Ads", "true");
				}
				else
				{
					infoAct.PutExtra("Ads", "false");
				}
				Context.StartActivity (infoAct);
			}
		}

		List<Item> lst = new List<Item>();
		/// <summary>
		/// Starts true and is cleared on the worker thread in OnCreate before the UI callback reads
		/// it.
		/// </summary>
		bool EnableAds = true;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			//generate layouts
			SetContentView(Resource.Layout.Main);
			// Network and parsing run off the UI thread; only the RunOnUiThread callback touches
			// views.
			Thread thread = new Thread(delegate () {
				try {
				//retrieve info from buildbot
				WebRequest req = WebRequest.Create(@"http://settings.example/applications/buildbot/settings.txt");
				var html = "";
				var response = req.GetResponse();
				var resStream = response.GetResponseStream();

				StreamReader objReader = new StreamReader(resStream, true);

				html = objReader.ReadToEnd();
				// Carriage returns are stripped first so that splitting on the newline leaves bare
				// lines, which can then match "noads" exactly.
				html = html.Replace("\r", "");
				List<string> settings = new List<string>();
				foreach(var s in html.Split(new string[]{System.Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries))
				{
					settings.Add(s.Replace("\r", ""));
				}
				// Ads are turned off only when a whole line reads exactly "noads".
				if(settings.Contains("noads"))
				{
					EnableAds = false;
				}
				string url = @"http://buildbot.example/ppsspp/index.php";
				WebRequest request = WebRequest.Create(url);
				WebResponse htmlResponse = request.GetResponse();
				HtmlDocument htmlDoc = new HtmlDocument();
				Stream resStrm = htmlResponse.GetResponseStream();

				htmlDoc.Load(resStrm);
				var queryT = from node in htmlDoc.DocumentNode.Descendants("tr")
					select (from e in node.Elements("td")
					 			select e.InnerText).ToArray();
				var data = queryT.ToList();

				// i counts table rows from 1, so the first three rows are skipped whatever they
				// hold.
				int i = 1;
				foreach(var d in data)
				{
					try
					{
						// Rows whose fourth cell is a non-breaking-space entity are skipped. A row
						// with too few cells throws here or at d[6] and is dropped by the catch,
						// which still advances i.
						if(i > 3 && d[3] != "&nbsp;")
						{
							string revision = d[0];
							string name = d[1];
							string time = d[2];
							string commit = d[6];
							// The cell's inner text keeps HTML entities, so encoded double quotes
							// are turned into apostrophes; other entities are left as they are.
							commit = commit.Replace("&quot;", "'");
							string link = "https://buildbot.example/ppsspp/index.php?m=get&rev=" + revision + "&platform=android";
							lst.Add(new Item(revision, name, time, link, commit));
						}
						i++;
					}
					catch (Exception)
					{
						i++;
					}
				}
				RunOnUiThread (() => {
					FindViewById<ProgressBar>(Resource.Id.progressBar1).Visibility = ViewStates.Gone;
					FindViewById<TextView>(Resource.Id.loadingText).Visibility= ViewStates.Gone;
					ListView listView = FindViewById<ListView>(Resource.Id.listView1);
					// Creating the adapter adds the sentinel to lst, so the loaded rows are
					// followed by the "more" row.
					listView.Adapter = new ListAdapter(this, lst);
					//notify that changes occured
					listView.DeferNotifyDataSetChanged();
					// EnableAds was already settled by the settings check above, so the banner is
					// built only when no "noads" line was found.
					if(EnableAds)
					{
						AdView adView = new AdView(this);
						adView.AdUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
						adView.AdSize = AdSize.Banner;
						var layout = FindViewById<LinearLayout>(Resource.Id.linearLayoutAds);
						layout.AddView(adView);
						// Request an ad    
						var adRequest = new AdRequest.Builder().Build();                                            
						// Start loading the ad in the background.                                                  
						adView.LoadAd(adRequest);
					}
					else
					{
						FindViewById<LinearLayout>(Resource.Id.linearLayoutAds).Visibility = ViewStates.Gone;
					}
				});
				} catch (Exception) { }
			});
			thread.Start();
		}
		public void LoadFull()
		{
			Thread thread = new Thread(delegate () {
				try {
				// Same parsing as OnCreate, but from the full-list page and into a separate list
				// so lst is not touched off the UI thread.
				string url = @"http://buildbot.example/ppsspp/index.php?m=fulllist";
				WebRequest request = WebRequest.Create(url);
				WebResponse response = request.GetResponse();
				HtmlDocument doc = new HtmlDocument();
				Stream resStream = response.GetResponseStream();
				
				doc.Load(resStream);
				var query = from node in doc.DocumentNode.Descendants("tr")
					select (from e in node.Elements("td")
					        select e.InnerText).ToArray();
				var data = query.ToList();
				
				int i = 1;
				List<Item> fulllst = new List<Item>();
				foreach(var d in data)
				{
					try
					{
						if(i > 3 && d[3] != "&nbsp;")
						{
							string revision = d[0];
							string name = d[1];
							string time = d[2];
							string commit = d[6];
							commit = commit.Replace("&quot;", "'");
							string link = "https://buildbot.example/ppsspp/index.php?m=get&rev=" + revision + "&platform=android";
							fulllst.Add(new Item(revision, name, time, link, commit));
						}
						i++;
					}
					catch (Exception)
					{
						i++;
					}
				}	
				RunOnUiThread (() => {
					// lst is refilled in place on the UI thread, and the new adapter again appends
					// a sentinel, so the full list also ends with a "more" row.
					lst.Clear();
					foreach(Item o in fulllst)
					{
						lst.Add(o);
					}
					ListView listView = FindViewById<ListView>(Resource.Id.listView1);
					listView.Adapter = new ListAdapter(this, lst);
					//notify that changes occured
					listView.DeferNotifyDataSetChanged();
				});
				} catch (Exception) { }
			});
			thread.Start();
		}
	}
}
