/*
 * A presentation hint for showing a waiting animation, with a cancellation callback property.
 */
using System;

namespace MagnuM.Core.PresentationHints
{
    public class ShowWaitingAnimationPresentationHint : BasePresentationHint
    {
        public ShowWaitingAnimationPresentationHint()
            : base()
        {

        }

        public System.Action CancelationCallback { get; set; }
    }
}
