using Microsoft.Xna.Framework;
using Xunit;

namespace Ice.Tests
{
    public class AiTests
    {
        [Theory]
        [InlineData(DifficultyMode.Normal, false)]
        [InlineData(DifficultyMode.Hard, true)]
        public void AiAttacksTheBestRatedStationItsTunnelsReach(DifficultyMode difficulty, bool attacksPlayer)
        {
            var game = World.New(difficulty);
            var player = World.Team(game, new TeamControllerHuman(), player: true);
            var rival = World.Team(game, new TeamControllerAI());
            var ai = World.Team(game, new TeamControllerAI());
            var aiHome = World.Station(game, ai, 0, 0);
            var playerStation = World.Station(game, player, 600, 0);
            var rivalStation = World.Station(game, rival, -600, 0);
            World.Station(game, rival, -1200, 0);
            World.Tunnel(game, aiHome, playerStation);
            World.Tunnel(game, aiHome, rivalStation);
            var ship = World.Ship(game, ai, aiHome, 0, 0);
            World.PreUpdate(game);

            // Past the 5 s warm-up. An owned station costs 5 plus its owner's station count, so the
            // player's one station is the better target, unless on Normal the AI spares a player
            // with three stations or fewer.
            ai.Controller.Update(5.5f);

            var target = attacksPlayer ? playerStation : rivalStation;
            Assert.True(ship.TargetPosition.HasValue);
            Assert.True(Vector2.Distance(target.Position, ship.TargetPosition.Value) < 120, "ship sent to " + ship.TargetPosition);
        }
    }
}
