/*
 * Supplies the app's fixed colour palette: every property builds a new, fully opaque RGBA (alpha
 * 255) on each read, and nothing is cached.
 */
using MagnuM.Core.Drawing;

namespace MagnuM.Core.Services
{
    public class VisualStyle : IVisualStyle
    {
        public RGBA MainBackgroundColor
        {
            get 
            {
                return new RGBA(244, 237, 228, 255);
            }
        }

        public RGBA SecondBackgroundColor
        {
            get 
            {
                // Same value as PersonalCodeBackgroundColor, but stored separately, so changing
                // one does not change the other.
                return new RGBA(52, 73, 92, 255);
            }
        }

        public RGBA MainTextColor
        {
            get 
            {
                return new RGBA(90, 76, 46, 255);
            }
        }

        public RGBA SecondTextColor
        {
            get 
            {
                // Full white, the same value as PersonalCodeTextColor.
                return new RGBA(255, 255, 255, 255);
            }
        }

        public RGBA SubtitleTextColor
        {
            get 
            {
                return new RGBA(127, 127, 127, 255);
            }
        }

        public RGBA PersonalCodeTextColor
        {
            get 
            {
                return new RGBA(255, 255, 255, 255);
            }
        }

        public RGBA PersonalCodeBackgroundColor
        {
            get 
            {
                return new RGBA(52, 73, 92, 255);
            }
        }

        public RGBA PersonalCodeSelectedBtnColor
        {
            get 
            {
                // Every channel is below PersonalCodeBackgroundColor's (44/62/79 against
                // 52/73/92), giving a darker shade for the selected button.
                return new RGBA(44, 62, 79, 255);
            }
        }

        public RGBA PersonalCodeSeparatorColor
        {
            get 
            {
                return new RGBA(73, 198, 109, 255);
            }
        }
    }
}
