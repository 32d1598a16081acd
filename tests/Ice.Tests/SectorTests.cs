using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Xunit;

namespace Ice.Tests
{
    public class SectorTests
    {
        [Fact]
        public void ShipsAreFoundInTheSectorsAroundAPointAndNowhereElse()
        {
            var game = World.New(size: WorldSize.Huge);
            var near = World.Ship(game, new Team(), null, -3170, 30);
            var acrossSectorLine = World.Ship(game, new Team(), null, -3210, -20);
            var threeSectorsAway = World.Ship(game, new Team(), null, -3100, 0);
            // On the far side of the world, 8192 units (256 sectors) to the right and one row up.
            var farSide = World.Ship(game, new Team(), null, 5000, -10);
            game.Sectors = new SectorManager();
            game.Sectors.Initialize();
            game.Sectors.Update(0.016f);

            var found = new List<Ship>();
            game.Sectors.GetSectorsAround(new Vector2(-3190, 10), 1).EnumerateSectors(found.Add);

            Assert.Contains(near, found);
            Assert.Contains(acrossSectorLine, found);
            Assert.DoesNotContain(threeSectorsAway, found);
            Assert.DoesNotContain(farSide, found);

            // A ship that moved is found where it is after the next rebuild.
            threeSectorsAway.Position = near.Position;
            game.Sectors.Update(0.016f);
            Assert.Contains(threeSectorsAway, game.Sectors.GetSector(near.Position));
        }
    }
}
