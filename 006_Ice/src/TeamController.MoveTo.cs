/*
 * Spreads a team's ships around a target in a roughly square grid of 25-unit cells, with small
 * random jitter. In Simple control mode every ship of the team is moved; otherwise only ships
 * within MoveDistanceSquared of the target are moved.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ice
{
	public partial class TeamController : Entity
	{
        protected void MoveTo(Vector2 target)
        {
            var units = IceCore.Game.Ships.Where(ship => ship.Team == Team && (IceCore.Game.ControlMode == ControlMode.Simple
                || (target - ship.Position).LengthSquared() < MoveDistanceSquared)).ToList();
            // The column count sets the grid's starting x, but a row wraps only after x passes
            // -startX. With 5 ships, col is 3 and startX is -37.5, so x runs -37.5, -12.5, 12.5,
            // 37.5 before wrapping: the first row holds four ships and the fifth goes to y = 25.
            int col = (int)System.Math.Ceiling(System.Math.Sqrt((double)units.Count));

            var startX = - col / 2f * 25;
            var x = startX;
            var y = 0f;

            foreach (var unit in units)
            {
                var pos = target + new Vector2(x, y) + IceCore.Random.NextVector2() * 8;
                var start = unit.Position;

                // A ship is only turned toward its slot when the slot is more than 25 units away,
                // so short shuffles keep the current heading.
                if ((pos - start).LengthSquared() > 25 * 25)
                {
                    var rotation = (pos - start).Angle();
                    unit.TargetRotation = rotation;
                }

                unit.TargetPosition = pos;

                x += 25;
                if (x > -startX)
                {
                    x = startX;
                    y += 25;
                }
            }
        }
    }
}
