/*
 * Contract for being told that a Phone value has changed.
 */
namespace MagnuM.Core.Objects
{
	public interface IPhoneDelegate
	{
		void OnValueChanged (Phone item);
	}
}
