/*
 * Only one visual style exists: Default is an alias of Light, and both are zero.
 */
namespace MagnuM.Core.Enums
{
	public enum EVisualStyle
	{
		Light = 0,
		Default = Light
	}
}
