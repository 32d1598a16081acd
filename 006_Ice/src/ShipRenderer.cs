/*
 * Draws a ship and, while it has an enemy, a dashed laser toward that enemy, skipping each when it
 * is outside the camera view. Update fades the ship in while it is alive and out once it is dead,
 * and sets Remove when the fade-out reaches zero, so a dead ship stays visible briefly before
 * removal.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ice
{
	public class ShipRenderer
	{
		Ship ship;

		float transparency;
		
		public ShipRenderer(Ship ship)
		{
			this.ship = ship;
		}

		public void Initialize()
		{
			transparency = 0f;
		}

		public void Update(float dt)
		{
			if (!ship.Dead)
			{
				// Fade-in takes 0.8 seconds at 1.25 per second, and fade-out takes 0.2 seconds at
				// 5 per second.
				transparency += 1.25f*dt;
				if (transparency > 1f)
					transparency = 1f;
			}
			else
			{
				transparency -= 5f*dt;
				if (transparency < 0f)
				{
					transparency = 0f;
					ship.Remove = true;
				}
			}
		}

		public void Draw()
		{
			DrawShip();
			if (ship.EnemyTarget != null)
				DrawLaser();
		}

		void DrawDebug()
		{
            var t = ship.Position;
			var str = (int)t.X + " : " + (int)t.Y;

            var font = IceCore.Assets.Quadfont;
            var size = font.MeasureString(str);
            var scale = 12f / size.Y;
            IceCore.Game.SpriteBatch.DrawString(font, str,
                (ship.Position - new Vector2(0f, 10f)) * IceCore.Resolution.Scale, Color.White, 0f, size / 2f, scale * IceCore.Resolution.Scale,
                SpriteEffects.None, 0f);
		}

		void DrawLaser()
		{
			if (!IceCore.Game.Camera.IsInView(ship.Position, (250f * 250f)))
				return;

			var enemyPos = ship.EnemyTarget.Position;
			var d = (enemyPos - ship.Position);
			float depth;
			if (ship.EnemyTarget is Station)
			{
				d = ((Station)ship.EnemyTarget).Position - ship.Position;
				// Against a station the beam stops 50 units short of the station's centre.
				depth = d.Length() - 50;
			}
			else
			{
				depth = d.Length();
			}

			var norm = d;
			norm.Normalize();

			var angle = norm.Angle();

			var texture = IceCore.Assets.Laser;
			const float desiredWidth = 6;
			var scale = desiredWidth / texture.Width;

			const float quadScale = 1.5f;
			var realHeight = texture.Height * scale * quadScale;

			// Segments are spaced 1.5 times their drawn length, which leaves gaps; with a 12 by 24
			// texture, scale is 0.5, spacing is 18, and a depth of 90 gives 5, so 6 segments are
			// drawn from 0 to 90.
			var amount = (int)(depth / realHeight);

            var color = ship.Team.Color;

			for (var i = 0; i <= amount; i++)
			{
				var pos = ship.Position + norm*realHeight*i;
				IceCore.Game.SpriteBatch4.Draw(texture, pos * IceCore.Resolution.Scale, null,
					(color) * 0.7f, angle, texture.Center(), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0f);
			}
		}

		void DrawShip()
		{
			if (!IceCore.Game.Camera.IsInView(ship.Position, (70f * 70f)))
				return;

			var texture = IceCore.Assets.Ship;
			// The texture is scaled so its width matches Size, which is 20 units by default.
			var scale = (ship.Size) / texture.Width;
            IceCore.Game.SpriteBatch.Draw(texture, ship.Position * IceCore.Resolution.Scale, null,
				ship.Team.Color * transparency, ship.Rotation, texture.Center(), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0f);

            // Shadows are cool
		    if (IceCore.Game.Camera.Zoom > 0.6f)
		    {
                // The copy sits 4 units lower at 40 percent of the ship's alpha and is drawn only
                // above zoom 0.6.
                IceCore.Game.SpriteBatch.Draw(texture, (ship.Position + new Vector2(0f, 4f)) * IceCore.Resolution.Scale, null,
                    ship.Team.Color*transparency*0.4f, ship.Rotation, texture.Center(), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0f);
                
            }
		}
	}
}
