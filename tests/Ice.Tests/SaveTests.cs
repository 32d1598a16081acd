using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Xunit;

namespace Ice.Tests
{
    public class SaveTests
    {
        static IsolatedStorageFile Store()
        {
            return IsolatedStorageFile.GetUserStoreForApplication();
        }

        static void Delete(params string[] files)
        {
            using (var store = Store())
                foreach (var file in files.Where(store.FileExists))
                    store.DeleteFile(file);
        }

        [Fact]
        public void TheSettingsAreSavedAndLoadedBack()
        {
            Delete("ice.savedata", "ice-v2.savedata");
            var saved = new SaveManager { HelpShown = true, MuteSound = true, IsRated = true, TimesPlayed = 12, Victories = 5, Loses = 3, TotalGameTime = 61.5f, RecentGameVersion = 5 };
            saved.AchievementsData["First_Victory"] = new IceAchievementData { Progress = 1000, Unlocked = true };
            saved.Save();

            var loaded = SaveManager.Load();
            Assert.Equal((saved.UserGUID, true, true, true, 12, 5, 3, 61.5f, 5), (loaded.UserGUID, loaded.HelpShown, loaded.MuteSound, loaded.IsRated, loaded.TimesPlayed, loaded.Victories, loaded.Loses, loaded.TotalGameTime, loaded.RecentGameVersion));
            Assert.True(loaded.AchievementsData["First_Victory"].Unlocked);
        }

        [Fact]
        public void TheOldEncryptedSettingsAreReadOnceAndKeptInTheNewFile()
        {
            Delete("ice.savedata", "ice-v2.savedata");
            var old = new SaveManager { TimesPlayed = 40, Victories = 9, IsPremium = true };
            // The old file's format, as LoadCrypto reads it: a 16-byte IV, then the settings' XML
            // encrypted with AES under the SHA-256 of the game's key.
            using (var store = Store())
            using (var file = store.CreateFile("ice.savedata"))
            using (var aes = Aes.Create())
            {
                aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes("SAVE_KEY_PLACEHOLDER"));
                file.Write(aes.IV, 0, 16);
                using (var encrypted = new CryptoStream(file, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    new XmlSerializer(typeof(SaveManager)).Serialize(encrypted, old);
            }

            var loaded = SaveManager.Load();
            Assert.Equal((old.UserGUID, 40, 9, true), (loaded.UserGUID, loaded.TimesPlayed, loaded.Victories, loaded.IsPremium));
            using (var store = Store())
                Assert.False(store.FileExists("ice.savedata"));
            loaded.Save();
            Assert.Equal(old.UserGUID, SaveManager.Load().UserGUID);
        }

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
