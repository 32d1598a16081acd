/*
 * Creates alert messages from a title and an optional parameter, and holds a hide delay.
 */
using System;

namespace MagnuM.Core.Services
{
	public interface IAlertMessageFactory
	{
		TimeSpan TimeToHide { get; set; }
		IAlertMessage CreateMessage(string title, object param = null);
	}
}
