/*
 * Extension methods returning a texture's width and height as a Vector2, and half of that as its
 * center. A 64×32 texture gives (32, 16).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ice
{
	public static class Texture2DExtensions
	{
		public static Vector2 Center(this Texture2D texture)
		{
			return new Vector2(texture.Width, texture.Height) / 2;
		}

        public static Vector2 Size(this Texture2D texture)
        {
            return new Vector2(texture.Width, texture.Height);
        }
	}
}
