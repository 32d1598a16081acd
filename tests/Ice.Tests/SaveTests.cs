using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;

namespace Ice.Tests
{
    public class SaveTests
    {
        [Fact]
        public void ARecentGameComesBackWithEveryReferenceRelinkedById()
        {
            var game = World.New(DifficultyMode.Hard, WorldSize.Small);
            game.ControlMode = ControlMode.Advanced;
            World.Call(game, "InitializeGenerate");
            foreach (var station in game.Stations.ToList())
                station.Update(1.1f);
            var damaged = game.Ships[0];
            damaged.Health = 0.25f;
            var targetStation = game.Stations[3];
            game.PlayerTeam.MoveTargets.Add(new MoveTarget { Team = game.PlayerTeam, Position = targetStation.Position, TargetStation = targetStation });
            game.Camera.ZoomTo(2f, new Vector2(100, 100));

            var save = game.MakeGameSave();
            var saveManager = IceCore.SaveManager;
            saveManager.SaveRecentGame(save);

            var loaded = World.New();
            IceCore.SaveManager = saveManager;
            loaded.LoadFromRecent = true;
            World.Call(loaded, "LoadGameFromRecent");

            Assert.Equal((DifficultyMode.Hard, WorldSize.Small, ControlMode.Advanced), (loaded.DifficultyMode, loaded.WorldSize, loaded.ControlMode));
            Assert.Equal(game.Camera.Position, loaded.Camera.Position);
            Assert.Equal(2f, loaded.Camera.Zoom);
            Assert.Equal(game.Ships.Count, loaded.Ships.Count);
            Assert.Equal(game.Stations.Select(s => s.ID).OrderBy(id => id), loaded.Stations.Select(s => s.ID).OrderBy(id => id));

            foreach (var ship in loaded.Ships)
            {
                var original = game.Ships.Single(s => s.ID == ship.ID);
                Assert.Contains(ship.Team, loaded.Teams);
                Assert.Contains(ship.MotherStation, loaded.Stations);
                Assert.Equal((original.Team.ID, original.MotherStation.ID, original.Position), (ship.Team.ID, ship.MotherStation.ID, ship.Position));
            }
            Assert.Equal(0.25f, loaded.Ships.Single(s => s.ID == damaged.ID).Health);

            foreach (var station in loaded.Stations)
            {
                Assert.Contains(station.Team, loaded.Teams);
                Assert.Equal(game.Stations.Single(s => s.ID == station.ID).Team.ID, station.Team.ID);
                Assert.All(station.Tunnels, tunnel => Assert.True(tunnel.StationOut == station || tunnel.StationIn == station));
                Assert.All(station.Tunnels, tunnel => Assert.Contains(tunnel, loaded.Tunnels));
            }

            foreach (var team in loaded.Teams)
            {
                Assert.Contains(team.Controller, loaded.TeamControllers);
                Assert.Same(team, team.Controller.Team);
            }
            Assert.Equal(game.PlayerTeam.ID, loaded.PlayerTeam.ID);
            Assert.Same(loaded.PlayerTeam, loaded.HumanTeamController.Team);
            Assert.Same(loaded.Stations.Single(s => s.ID == targetStation.ID), loaded.PlayerTeam.MoveTargets.Single().TargetStation);

            // New objects take IDs after every loaded one.
            var ids = loaded.Ships.Select(s => s.ID).Concat(loaded.Stations.Select(s => s.ID)).Concat(loaded.Teams.Select(t => t.ID));
            Assert.True(loaded.NextID() > ids.Max());
        }
    }
}
