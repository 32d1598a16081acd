/*
 * Four world sizes declared from Tiny up to Huge and numbered zero to three.
 */
namespace Ice
{
	public enum WorldSize
	{
		Tiny,
		Small,
		Normal,
		Huge
	}
}
