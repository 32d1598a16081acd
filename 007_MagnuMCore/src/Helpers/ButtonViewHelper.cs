/*
 * Holds a button's parameter, raises ParamChanged when it changes, and exposes a command that
 * hands the current parameter to the click callback.
 */
using System;
using Cirrious.MvvmCross.ViewModels;

namespace MagnuM.Core.Helpers
{
	public class ButtonViewHelper<TButtonParamType> : BaseViewHelper where TButtonParamType : IComparable
	{
		private Action<TButtonParamType> m_click = null;

		public ButtonViewHelper (Action<TButtonParamType> click)
		{
			m_click = click;
		}

		private TButtonParamType m_param;
		public TButtonParamType Param
		{
			get { return m_param;} 
			set
			{
				// A stored null always counts as a change, so setting null twice raises
				// ParamChanged twice.
				if (m_param != null && m_param.CompareTo (value) == 0)
				{
					return;
				}
				m_param = value;
				DoParamChanged ();
			}
		}

		public object Command
		{
			// A new MvxCommand is built on every read, and Param is read at click time.
			get { return new MvxCommand (DoClick); }
		}

		public object Obj;

		public event Action<ButtonViewHelper<TButtonParamType>> ParamChanged = null;

		public void DoParamChanged()
		{
			if (ParamChanged != null)
				ParamChanged (this);
		}

		private void DoClick()
		{
			if (m_click != null)
				m_click (Param);
		}
	}
}
