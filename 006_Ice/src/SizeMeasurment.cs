/*
 * Picks an axis, horizontal or vertical, with horizontal as the default zero.
 */
namespace Ice
{
	public enum SizeMeasurment
	{
		Horizontal,
		Vertical
	}
}
