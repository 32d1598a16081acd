/*
 * An MvvmCross presentation hint base type that adds no data of its own.
 */
using Cirrious.MvvmCross.ViewModels;

namespace MagnuM.Core.PresentationHints
{
    public class BasePresentationHint : MvxPresentationHint
    {
        public BasePresentationHint()
        {
        }
    }

}
