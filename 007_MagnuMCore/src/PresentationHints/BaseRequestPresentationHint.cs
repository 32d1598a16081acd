/*
 * A presentation hint that asks the user something. It carries a title, the OK and Cancel button
 * texts, and a cancel callback that DoCancel runs through the DoAction extension.
 */
using MagnuM.Core.Extensions;
using System;

namespace MagnuM.Core.PresentationHints
{
    public class BaseRequestPresentationHint : BasePresentationHint
    {
        public BaseRequestPresentationHint()
            : base()
        {

        }

		public string Title { get; set; }
		public string OkButtonText { get; set; }
		public string CancelButtonText { get; set; }
		public System.Action CancelAction { get; set; }

        public void DoCancel()
        {
            CancelAction.DoAction();
        }
    }
}
