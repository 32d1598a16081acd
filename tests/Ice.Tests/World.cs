using System;
using System.IO;
using System.Reflection;
using BlueTween;
using Microsoft.Xna.Framework;
using Xunit;

// The tests share IceCore's static state, as the game does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ice.Tests
{
    /// <summary>A match set up as IceGame.Initialize does, less its sprite batches and interface, which need a window.</summary>
    static class World
    {
        static World()
        {
            // The game keeps its recent game in isolated storage, under the user's data folder: a fresh one per run.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "ice-tests-" + Guid.NewGuid().ToString("N")));
        }

        public static IceGame New(DifficultyMode difficulty = DifficultyMode.Normal, WorldSize size = WorldSize.Tiny)
        {
            IceCore.Resolution = new ResolutionManager { Width = 1280, Height = 720, Size = new Vector2(1280, 720), Scale = 1f, TinyMode = true };
            IceCore.Random = new Random();
            IceCore.SaveManager = new SaveManager { MuteSound = true };
            IceCore.Assets = new AssetList();
            var game = new IceGame { DifficultyMode = difficulty, WorldSize = size, ControlMode = ControlMode.Simple, PlayerColor = Color.YellowGreen };
            IceCore.Game = game;
            game.TweenManager = new TweenManager();
            game.Camera = new Camera();
            game.SoundManager = new GameSoundManager();
            game.Teams = new FastList<Team>(100);
            game.Stations = new FastList<Station>(200);
            game.Tunnels = new FastList<Tunnel>(500);
            game.Ships = new FastList<Ship>(5000);
            game.TeamControllers = new FastList<TeamController>(100);
            game.TouchWaves = new FastList<TouchWave>(10);
            game.WorldRadius = Balance.WorldRadius[size];
            game.MaxDistance = game.WorldRadius * 1.3f;
            game.MaxDistanceSquared = game.MaxDistance * game.MaxDistance;
            return game;
        }

        /// <summary>Runs one of IceGame's own steps that Initialize would run.</summary>
        public static void Call(IceGame game, string step)
        {
            typeof(IceGame).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(game, null);
        }

        public static Team Team(IceGame game, TeamController controller, bool player = false)
        {
            var team = new Team { PlayerControlled = player, Controller = controller };
            controller.Team = team;
            game.Teams.Add(team);
            game.TeamControllers.Add(controller);
            if (player)
                game.PlayerTeam = team;
            return team;
        }

        public static Station Station(IceGame game, Team team, float x, float y)
        {
            var station = new Station { Team = team, Position = new Vector2(x, y) };
            game.Stations.Add(station);
            return station;
        }

        public static Tunnel Tunnel(IceGame game, Station from, Station to)
        {
            var tunnel = new Tunnel { StationOut = from, StationIn = to };
            from.Tunnels.Add(tunnel);
            to.Tunnels.Add(tunnel);
            game.Tunnels.Add(tunnel);
            return tunnel;
        }

        public static Ship Ship(IceGame game, Team team, Station mother, float x, float y)
        {
            var ship = new Ship { Team = team, MotherStation = mother, Position = new Vector2(x, y) };
            ship.InitializeGenerate();
            ship.Initialize();
            game.Ships.Add(ship);
            return ship;
        }

        /// <summary>The start of a game step: each team's stations and ships counted anew.</summary>
        public static void PreUpdate(IceGame game)
        {
            foreach (var team in game.Teams)
                team.PreUpdate();
            foreach (var station in game.Stations)
                station.PreUpdate();
        }
    }
}
