/*
 * Draws a station's rotating sprite, a faint offset copy, its health number and a ring whose arc
 * length shows health. Each instance gets a random spin speed and a looping scale wobble shared by
 * sprite and text. The static constructor builds ring vertices and zoom-based fade curves once for
 * all stations; InitializeVertexBuffer uploads those vertices and needs a graphics device.
 * DrawHealthCircle issues DrawPrimitives without binding a buffer, so the caller must have set the
 * ring buffer on the device.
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
	public class StationRenderer
	{
		public static VertexBuffer HealthCircleVertexBuffer;
		static VertexPositionColor[] HealthCircleVertices;

		private Station station;
		public StationRenderer(Station station)
		{
			this.station = station;

			// Spin speed is between pi/10 and 0.15*pi radians per second, in a random direction.
			rotationVelocity = IceCore.Random.NextSign() * IceCore.Random.NextFloat(MathHelper.Pi/10, MathHelper.Pi * .15f);

			scaleFluctuationCurve = new Curve();
			scaleFluctuationCurve.PostLoop = CurveLoopType.Oscillate;
			// Twenty keys half a second apart span 9.5 seconds of sizes between 0.8 and 1.2;
			// Oscillate then plays the curve back and forth.
			for (int i = 0; i < 20; i++)
			{
				scaleFluctuationCurve.Keys.Add(new CurveKey(i*0.5f, IceCore.Random.NextFloat(.8f,1.2f)));
			}
		}

		static int circlePrecision = 100;
		static Curve healthCircleVisibilityCurve;
		static Curve healthTextVisibilityCurve;
		
		static StationRenderer()
		{
			healthCircleVisibilityCurve = new Curve();
			healthCircleVisibilityCurve.PreLoop = CurveLoopType.Constant;
			healthCircleVisibilityCurve.PostLoop = CurveLoopType.Constant;
			// Ring opacity is 0.7 up to zoom 0.6, then fades to 0 at zoom 1; Constant holds the
			// end values outside that range.
			healthCircleVisibilityCurve.Keys.Add(new CurveKey(.25f, .7f));
			healthCircleVisibilityCurve.Keys.Add(new CurveKey(.6f, .7f));
			healthCircleVisibilityCurve.Keys.Add(new CurveKey(1f, 0f));

			healthTextVisibilityCurve = new Curve();
			healthTextVisibilityCurve.PreLoop = CurveLoopType.Constant;
			healthTextVisibilityCurve.PostLoop = CurveLoopType.Constant;
			// Health text is hidden at zoom 0.25 or below and fully visible from 0.3.
			healthTextVisibilityCurve.Keys.Add(new CurveKey(.25f, 0f));
			healthTextVisibilityCurve.Keys.Add(new CurveKey(.3f, 1f));
			healthTextVisibilityCurve.Keys.Add(new CurveKey(1f, 1f));


			HealthCircleVertices = new VertexPositionColor[circlePrecision * 2 * 2];

			// Steps of 2 at 1.8 degrees per index place one outer (165) and inner (140) vertex
			// pair every 3.6 degrees; i runs to 200, giving 101 pairs in slots 0 to 201, so a full
			// ring is 200 strip triangles.
			for (int i = 0; i <= circlePrecision * 2; i+=2)
			{
				float rad = (float)MathHelper.ToRadians(i * (360f/ (circlePrecision * 2)));

				// Angle 0 points straight up, and increasing angles move toward negative x.
				Vector2 dir = new Vector2(-(float)Math.Sin(rad), -(float)Math.Cos(rad)) * IceCore.Resolution.Scale; ;
				HealthCircleVertices[i] = new VertexPositionColor(new Vector3(dir * 165, 0), Color.White);
				HealthCircleVertices[i+1] = new VertexPositionColor(new Vector3(dir * 140, 0), Color.White);
			}
		}

		public static void InitializeVertexBuffer ()
		{
			HealthCircleVertexBuffer = new VertexBuffer(IceCore.GraphicsDevice, VertexPositionColor.VertexDeclaration, HealthCircleVertices.Length, BufferUsage.WriteOnly);
			HealthCircleVertexBuffer.SetData(HealthCircleVertices);
		}


		Curve scaleFluctuationCurve;
		float rotation = 0;
		float rotationVelocity;
		float elapsed = 0;

		public void Update(float dt)
		{
			elapsed += dt;
			rotation += rotationVelocity * dt;
		}

		public void Draw()
		{
			DrawStation();
		}
		
		public void DrawHealthCircle()
		{
			// 490000 is 700 squared, a wider margin than the 350 used for the sprite.
			if (!IceCore.Game.Camera.IsInView(station.Position, 490000)) return;

			BasicEffect basicEffect = IceCore.Game.Effect;
			basicEffect.World = station.PositionMatrix;
			float opacityMult = station.ConnectedWithPlayer ? 1 : .4f;
			Color color = station.Team.Color * healthCircleVisibilityCurve.Evaluate(IceCore.Game.Camera.Zoom) * opacityMult;
			// Multiplying a Color scales all four channels, so the faded alpha is moved into the
			// effect and the color is drawn opaque.
			basicEffect.Alpha = color.A / 255f;
			color.A = 255;
			basicEffect.DiffuseColor = color.ToVector3();

			// Health 450 gives ceil(0.45*100) = 45 parts, 90 triangles, an arc of 162 degrees; at
			// 0 nothing is drawn.
			int partCount = (int)Math.Ceiling(station.Health / Station.MaxHealth * circlePrecision);

			if (partCount > 0)
			{
				foreach (EffectPass pass in basicEffect.CurrentTechnique.Passes)
				{
					pass.Apply();
					IceCore.GraphicsDevice.DrawPrimitives(PrimitiveType.TriangleStrip, 0, partCount * 2);
				}
			}
		}

		

		private void DrawStation()
		{
			if (!IceCore.Game.Camera.IsInView(station.Position, 350*350)) return;

			float scaleFluctuationMultiplier = scaleFluctuationCurve.Evaluate(elapsed);

			Texture2D texture = IceCore.Assets.Station;
			// Maps the texture width to Size world units, then applies the wobble.
			float scale = station.Size / texture.Width * scaleFluctuationMultiplier;

			float opacityMult = station.ConnectedWithPlayer ? 1 : .3f;
			IceCore.Game.SpriteBatch.Draw(texture, station.Position * IceCore.Resolution.Scale, null, station.Team.Color * opacityMult, rotation, texture.Center(), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);

			// Above zoom 0.6, a second copy 8 units lower at 40 percent brightness is added.
			if (IceCore.Game.Camera.Zoom > .6f)
			{
				IceCore.Game.SpriteBatch.Draw(texture, (station.Position + new Vector2(0,8)) * IceCore.Resolution.Scale, null, station.Team.Color * .4f * opacityMult, rotation, texture.Center(), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
			
			}

			SpriteFont font = IceCore.Assets.Quadfont;
			float healthText = station.Health;
			if (healthText < 0) healthText = 0f;
			string text = healthText.ToString("0");
			Vector2 measure = font.MeasureString(text);

			// Scales the text to 30 units tall, wobbling with the sprite.
			float resultHeight = 30 / measure.Y * scaleFluctuationMultiplier;

			float visibilityMultiplier = healthTextVisibilityCurve.Evaluate(IceCore.Game.Camera.Zoom);
			if (visibilityMultiplier > 0)
			{
				IceCore.Game.SpriteBatch3.DrawString(font, text, station.Position * IceCore.Resolution.Scale, station.Team.Color * opacityMult * visibilityMultiplier, 0, measure / 2, resultHeight * IceCore.Resolution.Scale, SpriteEffects.None, 0);
			}
		}
	}
}
