/*
 * An expanding, fading ring: it grows at a random speed from IceCore.Random.Next(250, 400) units
 * per second and loses a quarter of its opacity per second. Once opacity falls below zero it sets
 * Remove, which its owner must check to drop it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;


namespace Ice
{
	public class StationRendererWave
	{
		public Vector2 Position;
		public bool Remove;
		public Color Color;

		float size = 0;
		float speed;

		float transparency = 1;

		public StationRendererWave()
		{
			speed = IceCore.Random.Next (250, 400);
		}

		public void Update(float dt)
		{
			size += dt * speed;
			transparency -= .25f * dt;
			if (transparency < 0) Remove = true;
		}
		public void Draw()
		{
			Texture2D texture = IceCore.Assets.StationWave;
			float scale = size / (float)texture.Width;
			// Drawn at a tenth of its current transparency, so it stays faint.
			IceCore.Game.SpriteBatch4.Draw(texture, Position * IceCore.Resolution.Scale, null,  Color * transparency * .1f, 0, texture.Center(), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
		}
	}
}
