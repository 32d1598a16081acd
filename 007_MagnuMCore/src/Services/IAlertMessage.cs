/*
 * An alert that can be shown with a callback for when it hides, and hidden on demand.
 */
using System;

namespace MagnuM.Core.Services
{
	public interface IAlertMessage
	{
		void Show (Action<IAlertMessage> didHide);
		void Hide (bool animated);
	}
}
