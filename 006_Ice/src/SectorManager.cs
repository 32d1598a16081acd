/*
 * Buckets ships into a fixed grid of 32-unit square sectors so neighbour searches look only at
 * nearby ships. Update empties every bucket and refills it from IceCore.Game.Ships, so lookups
 * reflect positions as of the last Update. SectorRange describes a square block of sectors around
 * a point, and EnumerateSectors feeds each ship in that block to a callback.
 */
using System;
using Microsoft.Xna.Framework;

namespace Ice
{
	public struct SectorRange
	{
		public SectorManager Manager;
		public int X, Y, Radius;
		/// <summary>
		/// With Radius 1 this visits a 3 by 3 block of 9 sectors, and it includes the centre ship
		/// itself, so callers must skip their own ship.
		/// </summary>
		public void EnumerateSectors(Action<Ship> callback)
		{
			for (var i = -Radius; i <= Radius; i++)
				for (var j = -Radius; j <= Radius; j++)
				{
					var sector = Manager.GetSector(X + i, Y + j);
					if (sector != null)
					{
						for (var k = 0; k < sector.End; k++)
							callback(sector.SafeGet(k));
					}
				}
		}
	}

	public class SectorManager
	{
		/// <summary>
		/// The grid is 512 by 512 sectors, indexed from -256 to 255 on each axis, which covers
		/// positions from -8192 up to below 8192.
		/// </summary>
		const int sectorCountRadius = 256;
		const int sectorSize = 32;

		FastList<Ship>[] sectors;

		public SectorManager()
		{
		}

		public void Initialize()
		{
			sectors = new FastList<Ship>[sectorCountRadius * 2 * sectorCountRadius * 2];
			for (var i = 0; i < sectors.Length; i++)
				sectors[i] = new FastList<Ship>(5);
		}

		public void Update(float dt)
		{
			for (var i = 0; i < sectors.Length; i++)
				sectors[i].Clear();

			try
			{
				for (var i = IceCore.Game.Ships.Count - 1; i >= 0; i--)
				{
					var ship = IceCore.Game.Ships[i];
					GetSector(ship.Position).Add(ship);
				}
			}
			catch
			{
				return;
			}

		}

		public FastList<Ship> GetSector(Vector2 pos)
		{
			var x = (int)pos.X >> 5;
			var y = (int)pos.Y >> 5;
			// Shifting by 5 divides by the 32-unit sector size, and shifting by 9 multiplies the
			// row by the 512 sectors of a row. For example, position (64, 0) gives sector x=2, y=0.
			return sectors[x + sectorCountRadius + (y + sectorCountRadius << 9)];
		}

		public FastList<Ship> GetSector(int x, int y)
		{
			return sectors[x + sectorCountRadius + (y + sectorCountRadius << 9)];
		}

		public SectorRange GetSectorsAround(Vector2 pos, int radius)
		{
			var range = new SectorRange();

			var x = (int)pos.X >> 5;
			var y = (int)pos.Y >> 5;
			range.Manager = this;
			range.X = x;
			range.Y = y;
			range.Radius = radius;

			return range;
		}
	}
}
