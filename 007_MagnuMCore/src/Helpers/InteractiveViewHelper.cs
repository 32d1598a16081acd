/*
 * Stores a value and, whenever it changes, calls the callbacks registered for each view, passing
 * that view and this helper. Listeners are kept in a dictionary keyed by view, so one view can
 * hold several callbacks but is removed as a whole.
 */
using System;
using System.Collections.Generic;

namespace MagnuM.Core.Helpers
{
	public class InteractiveViewHelper<TValue> : BaseViewHelper where TValue : IComparable
	{
		private class Listener
		{
			public event Action<object, InteractiveViewHelper<TValue>> ValueChanged = null;

			public object View;

			public void DoValueChanged(InteractiveViewHelper<TValue> helper)
			{
				if (ValueChanged != null)
					ValueChanged (View, helper);
			}
		}

		private Dictionary<object, Listener> m_listeners;

		public InteractiveViewHelper ()
		{
			m_listeners = new Dictionary<object, Listener> ();
		}

		public void AddListener(object view, Action<object, InteractiveViewHelper<TValue>> valueChanged)
		{
			if (m_listeners.ContainsKey (view))
			{
				// Adding the same callback twice for a view combines it twice, so it then fires
				// twice per change.
				m_listeners [view].ValueChanged += valueChanged;
			}
			else
			{
				var listener = new Listener ();
				listener.View = view;
				listener.ValueChanged += valueChanged;
				m_listeners.Add (view,listener);
			}
		}

		public void RemoveListener(object view)
		{
			if (m_listeners.ContainsKey (view))
			{
				// Drops every callback for this view at once, and unknown views are ignored.
				m_listeners.Remove (view);
			}
		}

		private TValue m_value;
		public TValue Value
		{
			get { return m_value;} 
			set
			{
				// A stored null always counts as a change, as in ButtonViewHelper.
				if (m_value != null && m_value.CompareTo (value) == 0)
				{
					return;
				}
				m_value = value;
				DoValueChanged ();
			}
		}

		public object Params;

		public void DoValueChanged()
		{
			foreach (var item in m_listeners)
			{
				item.Value.DoValueChanged (this);
			}
		}
	}
}
