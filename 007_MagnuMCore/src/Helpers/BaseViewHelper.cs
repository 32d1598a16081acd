/*
 * Empty base class shared by the button and interactive view helpers.
 */
namespace MagnuM.Core.Helpers
{
	public class BaseViewHelper
	{
		public BaseViewHelper ()
		{
		}
	}
}
