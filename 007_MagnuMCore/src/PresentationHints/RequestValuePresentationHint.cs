/*
 * A request hint that returns a typed value: DoOkAction passes the value to OkAction through the
 * DoAction extension.
 */
using MagnuM.Core.Extensions;
using MagnuM.Core.Objects;
using System;

namespace MagnuM.Core.PresentationHints
{
    public class RequestValuePresentationHint<TValue> : BaseRequestPresentationHint
    {
        public RequestValuePresentationHint()
            : base()
        {

        }

		public System.Action<TValue> OkAction { get; set; }

		public void DoOkAction(TValue val)
		{
			OkAction.DoAction (val);
		}
    }
}
