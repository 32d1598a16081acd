/*
 * Image view that shows a single bitmap or cycles through several on a timer. SetBitmaps stops any
 * running cycle, resets the index, and then either sets the one image or starts the animation.
 * With null or an empty list it leaves the current image unchanged. The System.Timers.Timer fires
 * off the UI thread, so each tick posts the next bitmap through the hosting Activity.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.Widget;
using System.Timers;

using MagnuM.Core.Helpers;
using Android.App;

namespace MagnuM.UI.Droid
{
	public class MultyImageView : ImageView	
	{
		List<Bitmap> m_bitmaps;
		int m_currentIndex = 0;

		Timer m_timer;

		bool _hidden;

		public MultyImageView(Context context) : base (context)
		{
		}

		public bool Hidden {

			get { return _hidden; }
			set{
				if (_hidden == value)
					return;
				_hidden = value;
				// Alpha 0 hides the view and 255 shows it; setting the same value again is
				// ignored.
				if (_hidden)
					SetAlpha (0);
				else
					SetAlpha (255);
			}
		}

		public double AnimationDuration
		{
			get;set;
		}

		public void StartAnimation()
		{
			if (m_timer == null) {
				m_timer = new Timer ();
				m_timer.Elapsed += OnTimerElapsed;
				m_timer.AutoReset = true;
			}
				
			// AnimationDuration is in seconds, so 1.5 gives 1500 ms. A zero duration gives
			// 1000 ms on every start.
			m_timer.Interval = AnimationDuration != 0 ? AnimationDuration * 1000 : 1000;

			// Calling the tick directly shows the first frame at once instead of after one
			// interval.
			OnTimerElapsed (m_timer, null);

			m_timer.Start();
		}

		public void StopAnimation()
		{
			if (m_timer != null)
				m_timer.Stop();
		}

		public void SetBitmaps(List<Bitmap> bitmaps)
		{
			StopAnimation ();

			m_bitmaps = bitmaps;
			m_currentIndex = 0;

			if (m_bitmaps != null)
			{
				if (m_bitmaps.Count == 1)
				{
					this.SetImageBitmap(m_bitmaps[0]);
				}
				else if (m_bitmaps.Count > 1)
				{
					StartAnimation();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (m_timer != null)
			{
				m_timer.Stop();
				m_timer.Elapsed -= OnTimerElapsed;
			}
			m_timer = null;
			m_bitmaps = null;
			base.Dispose(disposing);
		}

		private void OnTimerElapsed(object sender, ElapsedEventArgs e)
		{
			if (m_bitmaps != null && m_bitmaps.Count > 0)
			{
				// Wraps around: with 3 bitmaps the ticks show indices 0, 1 and 2, then index 3
				// resets to 0.
				if (m_currentIndex >= m_bitmaps.Count)
					m_currentIndex = 0;

				var bitmap = m_bitmaps[m_currentIndex];

				var activity = this.Context as Activity;

				// Without an Activity context the index still advances, but no image is set.
				if (activity != null)
				{
					activity.RunOnUiThread(() => {this.SetImageBitmap(bitmap);});

				}

				m_currentIndex++;
			}
		}
	}
}
