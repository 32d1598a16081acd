/*
 * Animates dots travelling from StationOut to StationIn. Initialize caches the unit direction and
 * its angle, so it needs both stations set. Update spawns a dot at StationOut every two seconds,
 * updates every dot and drops those flagged Remove. It also refreshes Scale and Color, which each
 * TunnelRendererDot reads when drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

namespace Ice
{
    public class TunnelRenderer
    {
        public float Scale;
        public Color Color;
        Curve scaleFluctuationCurve;

        Tunnel tunel;
        Vector2 direction;
        float angle;

        FastList<TunnelRendererDot> dots = new FastList<TunnelRendererDot>(50);

        public TunnelRenderer(Tunnel tunel)
        {
            this.tunel = tunel;

            scaleFluctuationCurve = new Curve()
            {
                PostLoop = CurveLoopType.Oscillate
            };

            // Twenty random keys 0.8 s apart span 15.2 s; Oscillate then plays the curve back and
            // forth, so the pulse never jumps.
            for (int i = 0; i < 20; i++)
            {
                scaleFluctuationCurve.Keys.Add(new CurveKey(i * 0.8f, IceCore.Random.NextFloat(0.8f, 1.5f)));
            }
        }

        float elapsed;

        public void Initialize()
        {
            direction = tunel.StationIn.Position - tunel.StationOut.Position;
            direction.Normalize();
            angle = direction.Angle();
        }

        float next;

        public void Update(float dt)
        {
            elapsed += dt;
            next += dt;

            // Resetting to 0 instead of subtracting 2 drops the leftover time, so the interval is
            // about two seconds.
            if (next >= 2.0f)
            {
                next = 0;

                TunnelRendererDot dot = new TunnelRendererDot(this)
                {
                    Angle = angle,
                    Direction = direction,
                    End = tunel.StationIn.Position,
                    Start = tunel.StationOut.Position,
                    Position = tunel.StationOut.Position
                };

                dots.Add(dot);
            }

            Scale = scaleFluctuationCurve.Evaluate(elapsed);
            Color = tunel.StationOut.Team.Color;
            // Tunnels of teams the player does not control draw at 30% of the team color.
            if (!tunel.StationOut.Team.PlayerControlled)
            {
                Color *= 0.3f;
            }

            // Iterating backward keeps the indices valid while RemoveAt shifts later items.
            for (int i = dots.Count-1; i >= 0; i--)
            {
                TunnelRendererDot item = dots[i];
                dots[i].Update(dt);

                if (item.Remove)
                {
                    dots.RemoveAt(i);
                }
            }
        }

        public void Draw()
        {
            for (int i = 0; i < dots.Count; i++)
            {
                dots[i].Draw();
            }
        }
    }
}
