/*
 * Supplies the RGBA colours that views read, grouped into colours shared across screens and those
 * of the personal code entry screen.
 */
using MagnuM.Core.Drawing;

namespace MagnuM.Core.Services
{
	public interface IVisualStyle
	{		
		#region Common colors
		RGBA MainBackgroundColor { get; }
		RGBA SecondBackgroundColor { get; }
		RGBA MainTextColor { get; }
		RGBA SubtitleTextColor { get; }
		RGBA SecondTextColor { get; }
		#endregion

		#region Login
		RGBA PersonalCodeTextColor { get; }
		RGBA PersonalCodeBackgroundColor { get; }
		RGBA PersonalCodeSelectedBtnColor { get; }
		RGBA PersonalCodeSeparatorColor { get; }
		#endregion
	}
}
