using Xunit;

namespace Ice.Tests
{
    public class StationTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ABrokenStationGoesToTheAttackerOnlyThroughATunnelFromItsStation(bool tunnelFromAttacker)
        {
            var game = World.New();
            var defender = World.Team(game, new TeamControllerAI());
            var attacker = World.Team(game, new TeamControllerHuman(), player: true);
            var home = World.Station(game, attacker, 0, 0);
            var target = World.Station(game, defender, 500, 0);
            if (tunnelFromAttacker)
                World.Tunnel(game, home, target);
            else
                World.Tunnel(game, target, home);
            var ship = World.Ship(game, attacker, home, 450, 0);
            World.PreUpdate(game);

            target.Health = 30;
            Assert.False(target.DoDamage(ship, 100));
            target.Update(1f);

            // Health falls by at most 60 a second, below zero here; then 3 a second grows back.
            Assert.Equal(tunnelFromAttacker ? attacker : defender, target.Team);
            Assert.Equal(tunnelFromAttacker ? Station.MaxHealth / 2 + 3 : 3, target.Health);
            Assert.Equal(tunnelFromAttacker ? 20 : 0, attacker.Points);
            Assert.Equal(tunnelFromAttacker ? 1 : 0, IceCore.SaveManager.BasesCaptured);
        }

        [Fact]
        public void DamageTakesAtMostSixtyHealthASecondAndEachFrameStartsAnew()
        {
            var game = World.New();
            var defender = World.Team(game, new TeamControllerAI());
            var attacker = World.Team(game, new TeamControllerAI());
            var target = World.Station(game, defender, 0, 0);
            var ship = World.Ship(game, attacker, target, 50, 0);
            World.PreUpdate(game);

            target.DoDamage(ship, 500);
            target.Update(0.5f);
            Assert.Equal(Station.MaxHealth - 30 + 1.5f, target.Health);

            target.Update(0.5f);
            Assert.Equal(Station.MaxHealth - 30 + 3f, target.Health);
            Assert.Equal(defender, target.Team);
        }

        [Fact]
        public void ANeutralShipHitsTheShipsOfATeamWithMoreStationsHarder()
        {
            var game = World.New();
            var neutral = World.Team(game, new TeamControllerNeutral());
            neutral.Neutral = true;
            var defender = World.Team(game, new TeamControllerAI());
            var home = World.Station(game, defender, 0, 0);
            World.Station(game, defender, 500, 0);
            var attacker = World.Ship(game, neutral, null, 100, 0);
            var target = World.Ship(game, defender, home, 50, 0);
            World.PreUpdate(game);

            var health = target.Health;
            Assert.False(target.DoDamage(attacker, 1));
            Assert.Equal(health - 2.5f, target.Health);
        }
    }
}
