/*
 * Draws the cursor texture at the current mouse position in its own SpriteBatch pass; Initialize
 * and LoadContent must both run before Draw.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace Ice
{
	public class MouseRenderer
	{
		private SpriteBatch spriteBatch;
		private Texture2D cursor;
	
		public void Initialize()
		{
			spriteBatch = new SpriteBatch(IceCore.GraphicsDevice);
		}
		public void LoadContent()
		{
			cursor = IceCore.Content.Load<Texture2D>("textures/cursor");
		}
		
		public void Draw()
		{
			const float cursorSize = 25.0f;
			// A 50 px wide cursor at Scale 1.5 gives 25 * 1.5 / 50 = 0.75, so it is drawn 37.5 px
			// wide with its top-left corner on the mouse point.
			float scale = cursorSize * IceCore.Resolution.Scale / cursor.Width;
			spriteBatch.Begin();
			spriteBatch.Draw(cursor, IceCore.Input.MousePosition,
				null, Color.White, 0.0f, Vector2.Zero,
				scale, SpriteEffects.None, 0.0f);
			spriteBatch.End();
		}
	}
}
