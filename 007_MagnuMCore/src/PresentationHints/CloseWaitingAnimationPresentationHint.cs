/*
 * A presentation hint type with no data, separate from ShowWaitingAnimationPresentationHint.
 */
namespace MagnuM.Core.PresentationHints
{
    public class CloseWaitingAnimationPresentationHint : BasePresentationHint
    {
        public CloseWaitingAnimationPresentationHint()
            : base()
        {

        }
    }
}
