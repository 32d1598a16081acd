/*
 * Four key states numbered zero to three, with Pressed as the default value.
 */
namespace Ice
{
	public enum KeyState
	{
		Pressed,
		Released,
		PressedIn,
		PressedOut
	}
}
