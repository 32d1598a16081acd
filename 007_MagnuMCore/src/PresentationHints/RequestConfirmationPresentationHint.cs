/*
 * A request hint for a confirmation. DoOkAction runs OkAction through the DoAction extension,
 * alongside the inherited cancel path.
 */
using MagnuM.Core.Extensions;
using System;

namespace MagnuM.Core.PresentationHints
{
    public class RequestConfirmationPresentationHint : BaseRequestPresentationHint
    {
        public RequestConfirmationPresentationHint()
            : base()
        {

        }

        public System.Action OkAction { get; set; }

        public void DoOkAction()
        {
            OkAction.DoAction();
        }
    }
}
