/*
 * Declares an empty NetworkManager type with no fields or methods.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ice
{
	public class NetworkManager
	{
		
	}
}
