/*
 * A messenger message with no data of its own beyond the sender passed to MvxMessage.
 */
using MagnuM.Core.Enums;
using MagnuM.Core.Objects;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace MagnuM.Core.Messages
{
    public class ErrorMessage : MvxMessage
    {
        public ErrorMessage(object sender)
            : base(sender)
        {

        }

    }


}
