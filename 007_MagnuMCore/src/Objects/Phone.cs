/*
 * A phone entry whose changes are pushed to weakly held subscribers and, on request, saved through
 * SaveAction together with the phone's tag. WeakSubscribe hands back an action that clears that
 * subscriber's reference. Subscribers that were cleared or collected are pruned on the next
 * DoValueChanged.
 */
using System;
using MagnuM.Core.Enums;
using System.Collections.Generic;

namespace MagnuM.Core.Objects
{
    public class Phone
    {
        private List<WeakReference> m_weakSubscribers;
		private int _tag;
		private bool m_isChanged;
		private string _number;

		public Phone (ECarPhoneType type, int tag, string number = "")
        {
			_tag = tag;
            Type = type;
			// Assigning through the property sets the changed flag, so a newly constructed phone
			// already counts as changed.
			Number = number;
			m_weakSubscribers = new List<WeakReference> ();
		}           

		public Action<Phone, int> SaveAction { get ; set ; }

		public Action WeakSubscribe(IPhoneDelegate del)
        {
			WeakReference wref = new WeakReference (del);
			m_weakSubscribers.Add (wref);
			return () => {
				wref.Target = null;
			};
		}

		/// <summary>
		/// With save true, SaveAction runs before any subscriber is notified.
		/// </summary>
		public void DoValueChanged(bool save = false)
		{
			if (save && SaveAction != null) {
				SaveAction.Invoke (this, _tag);
			}

			List<WeakReference> toRemove = new List<WeakReference>();
			foreach (var wref in m_weakSubscribers) {
				var target = (wref.Target as IPhoneDelegate);			
				if (target != null) {
					target.OnValueChanged (this);
				} else {
					toRemove.Add (wref);
				}
			}

			foreach (var item in toRemove) {
				m_weakSubscribers.Remove (item);
			}
		}

		public void NotifySubscribersIfValueChanged()
		{
            if (m_isChanged) 
			{
				DoValueChanged(true);
			}
		}

		public string Number 
		{
			get 
			{
				return _number;
			}
			set 
			{
				m_isChanged = true;
				_number = value;
			}
		}
			
		public string Title { get; set; }
		public ECarPhoneType Type { get; set; }             
    }
}
