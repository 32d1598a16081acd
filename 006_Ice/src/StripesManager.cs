/*
 * Tiles a stripes texture once into a screen-sized render target in LoadContent, then draws that
 * target each frame additively at half intensity. Initialize and LoadContent must both run before
 * Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace Ice
{
	public class StripesManager
	{
		SpriteBatch spriteBatch;
		Texture2D stripes;

		public void Initialize()
		{
			spriteBatch = new SpriteBatch(IceCore.GraphicsDevice);
		}

		public void LoadContent()
		{
			PrepareStripes();
		}

		private void PrepareStripes()
		{
			Texture2D texture = IceCore.Content.Load<Texture2D>("textures/stripes");

			RenderTarget2D stripesRT = new RenderTarget2D(IceCore.GraphicsDevice, IceCore.Resolution.Width, IceCore.Resolution.Height);
			IceCore.GraphicsDevice.SetRenderTarget(stripesRT);
			IceCore.GraphicsDevice.Clear(Color.Transparent);

			SpriteBatch sb = new SpriteBatch(IceCore.GraphicsDevice);
			sb.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);

			// Resolution.Scale 1.4 rounds to 1, giving a scale of 2, or 4 in TinyMode; below 1 it
			// is raised to 1.
			float scale = (int)Math.Round(IceCore.Resolution.Scale) * (IceCore.Resolution.TinyMode ? 4 : 2);
			if (scale < 1) scale = 1;

			// The inclusive bounds add one more row and column so partial tiles cover the screen
			// edges.
			for (int y = 0; y <= IceCore.Resolution.Height / (texture.Height * scale); y++)
				for (int x = 0; x <= IceCore.Resolution.Width / (texture.Width * scale); x++)
					sb.Draw(texture, new Vector2(x * texture.Width * scale, y * texture.Height * scale), null, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);

			sb.End();

			// Switches rendering back to the back buffer.
			IceCore.GraphicsDevice.SetRenderTarget(null);

			stripes = stripesRT;
		}

		public void Draw()
		{
			spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, SamplerState.PointClamp, null, null);
			spriteBatch.Draw(stripes, Vector2.Zero, Color.White * .5f);
			spriteBatch.End();
		}
	}
}
