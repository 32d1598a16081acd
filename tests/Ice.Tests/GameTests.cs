using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using StandIn;
using Xunit;

namespace Ice.Tests
{
    /// <summary>
    /// Plays the game as a person does: from its launcher activity on the stand-in device, in its
    /// MonoGame window on the X display that DISPLAY names (Xvfb in CI), clicking in the window
    /// with xdotool. The game is started once (MonoGame's sound does not start again in the same
    /// process), with saved settings, and sends its statistics to the receiver, started here as
    /// its HTTP proxy. Each test begins on the main menu.
    /// </summary>
    public class GameTests : IClassFixture<GameTests.Running>, IDisposable
    {
        public sealed class Running : IDisposable
        {
            public readonly StatsServer Stats = new StatsServer(0);
            public readonly string[] LaunchRecords;

            public Running()
            {
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Stats.Port);
                Device.DataRoot = Path.Combine(Path.GetTempPath(), "ice-tests-device");
                using (var store = IsolatedStorageFile.GetUserStoreForApplication())
                    foreach (var file in new[] { "ice.savedata", "ice-v2.savedata", "recent_game.savedata" })
                        if (store.FileExists(file))
                            store.DeleteFile(file);
                IceCore.Game = null;
                new SaveManager { TimesPlayed = 7, Victories = 2 }.Save();
                Device.Start(typeof(AndroidActivity));
                Assert.True(Device.WaitFor(() => Screen is ScreenMain, 30));
                Device.Run(() => IceCore.XnaGame.Components.Add(new FrameCounter(IceCore.XnaGame)));
                lock (Analytics.Records)
                    LaunchRecords = Analytics.Records.ToArray();
            }

            public void Dispose()
            {
                var closed = new ManualResetEventSlim();
                Device.Run(() => IceCore.XnaGame.Disposed += (sender, e) => closed.Set());
                Device.Stop();
                Stats.Dispose();
                if (!closed.Wait(TimeSpan.FromSeconds(20)))
                    throw new TimeoutException("the game's window stays after the app closed");
            }
        }

        readonly Running running;
        readonly int logged = Device.Log.Count;

        public GameTests(Running running)
        {
            this.running = running;
            lock (Analytics.Records)
                Analytics.Records.Clear();
            Device.Run(() =>
            {
                if (IceCore.Game != null)
                    IceCore.EndGame();
                IceCore.SaveManager.RemoveRecentGame();
                IceCore.SaveManager.HelpShown = true;
                IceCore.ScreenManager.ChangeScreen(new ScreenMain());
            });
        }

        public void Dispose()
        {
            Assert.Empty(Device.Crashes);
        }

        static Screen Screen
        {
            get { return IceCore.ScreenManager == null ? null : IceCore.ScreenManager.CurrentScreen; }
        }

        static T Read<T>(Func<T> read)
        {
            var value = default(T);
            Device.Run(() => value = read());
            return value;
        }

        static object Field(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field != null)
                    return field.GetValue(owner);
            }
            return null;
        }

        /// <summary>The elements the current screen shows, and the colours inside their containers.</summary>
        static ScreenElement[] Elements()
        {
            var elements = ((IEnumerable)Field(Screen, "elements")).Cast<ScreenElement>().ToList();
            foreach (var container in elements.OfType<ButtonSelectColorContainer>().ToList())
                elements.AddRange(((IEnumerable)Field(container, "colors")).Cast<ScreenElement>());
            return elements.ToArray();
        }

        /// <summary>Waits until the current screen shows a ready element that matches, and clicks on it.</summary>
        static T Tap<T>(Func<T, bool> match) where T : ScreenElement
        {
            T element = null;
            Assert.True(Device.WaitFor(() => (element = Elements().OfType<T>().FirstOrDefault(e => match(e) && (bool)Field(e, "ready"))) != null), "no such element on " + Screen);
            Click(Read(() => (Vector2)Field(element, "Position")));
            return element;
        }

        static Button Tap(string text)
        {
            return Tap<Button>(button => button.Text == text);
        }

        static void Xdotool(string arguments)
        {
            var window = Process.Start(new ProcessStartInfo("xdotool", "search --name ^ICE$") { RedirectStandardOutput = true });
            var id = window.StandardOutput.ReadToEnd().Split('\n')[0];
            window.WaitForExit();
            using (var run = Process.Start("xdotool", arguments.Replace("WINDOW", id)))
                run.WaitForExit();
        }

        /// <summary>Counts the turns of the game's loop.</summary>
        sealed class FrameCounter : GameComponent
        {
            public static int Count;

            public FrameCounter(Microsoft.Xna.Framework.Game game) : base(game)
            {
            }

            public override void Update(GameTime gameTime)
            {
                Count++;
            }
        }

        /// <summary>
        /// Sends the press, holds it three frames and lets go: the game reads the input once a
        /// frame, so a press held for less than a frame may never be seen.
        /// </summary>
        static void Press(string down, string up)
        {
            foreach (var action in new[] { down, up })
            {
                Xdotool(action);
                var seen = FrameCounter.Count;
                Assert.True(Device.WaitFor(() => FrameCounter.Count >= seen + 3));
            }
        }

        /// <summary>A person's click at a point of the window.</summary>
        static void Click(Vector2 at)
        {
            Press("mousemove --window WINDOW " + (int)at.X + " " + (int)at.Y + " mousedown 1", "mouseup 1");
        }

        static void Key(string key)
        {
            Press("mousemove --window WINDOW 400 240 keydown " + key, "keyup " + key);
        }

        /// <summary>From the menu through a new game's choices (with their defaults) to the running match.</summary>
        static void Play()
        {
            Tap("START");
            Assert.True(Device.WaitFor(() => Screen is ScreenPlay));
            Tap("PLAY!");
            Assert.True(Device.WaitFor(() => Screen is ScreenGame, 30));
        }

        /// <summary>Through the four help pages, from the first, to their last button.</summary>
        static void ReadTheHelpPages()
        {
            Assert.True(Device.WaitFor(() => Screen is ScreenHelpTouch));
            Tap("NEXT");
            Assert.True(Device.WaitFor(() => Screen is ScreenHelpTouch2));
            Tap("NEXT");
            Assert.True(Device.WaitFor(() => Screen is ScreenHelpTouch3));
            Tap("NEXT");
            Assert.True(Device.WaitFor(() => Screen is ScreenHelpTouch4));
            Tap("GOT IT!");
        }

        /// <summary>A command to the gamepad on the device; a button is let go before it returns.</summary>
        static void Pad(string what)
        {
            Device.Command("pad " + what);
        }

        /// <summary>Steps the pad's selection down the screen's buttons until it is on the element that matches.</summary>
        static void Select(Func<ScreenElement, bool> match)
        {
            for (var i = 0; i < 10 && !Read(() => match(Screen.SelectedElement)); i++)
                Pad("down");
            Assert.True(Read(() => match(Screen.SelectedElement)), "the pad's selection does not reach it on " + Screen);
        }

        /// <summary>Waits until the current screen shows the ready button, steps the pad to it and presses A.</summary>
        static void Choose(string text)
        {
            Button button = null;
            Assert.True(Device.WaitFor(() => (button = Elements().OfType<Button>().FirstOrDefault(b => b.Text == text && (bool)Field(b, "ready"))) != null), "no " + text + " on " + Screen);
            Select(element => element == button);
            Pad("a");
        }

        /// <summary>What the device reported during this test.</summary>
        string[] Log
        {
            get { return Device.Log.Skip(logged).ToArray(); }
        }

        bool Logged(string line)
        {
            return Log.Contains(line);
        }

        [Fact]
        public void LaunchLoadsTheSettingsConnectsTheServicesAndPostsTheStatistics()
        {
            var guid = Read(() => IceCore.SaveManager.UserGUID.ToString());
            Assert.True(Device.WaitFor(() => running.Stats.Uploads.Count > 0));
            var upload = running.Stats.Uploads[0];
            Assert.Equal((guid, "7", "2", "false"), (upload["PlayerGuid"], upload["TimesPlayed"], upload["Victories"], upload["Premium"]));
            Assert.Contains("Google services connected: Games.API, Plus.API", Device.Log);
            Assert.Contains("ad loaded: interstitial ca-app-pub-0000000000000000/0000000000", Device.Log);
            Assert.Contains("ad loaded: Amazon interstitial YOUR_AMAZON_APP_KEY", Device.Log);
            Assert.Contains(running.LaunchRecords, record => record.StartsWith("identify " + guid));
            Assert.True(Read(() => IceCore.InAppBillingManager.ServiceConnection.Connected));
            Assert.Contains("GameView (window \"ICE\" 800x480)", Device.Screen());
        }

        [Fact]
        public void ANewGameGoesThroughItsChoicesTheFirstHelpAndLoadingToAMatch()
        {
            Device.Run(() => IceCore.SaveManager.HelpShown = false);
            Tap("START");
            Assert.True(Device.WaitFor(() => Screen is ScreenPlay));
            Tap("DIFFICULTY: NORMAL");
            Tap("DIFFICULTY: EASY");
            Tap("MODE: SIMPLE");
            var orange = Tap<ButtonSelectColor>(color => color.Color == Color.Orange);
            Assert.True(Device.WaitFor(() => orange.Container.Selected == orange));
            Tap("PLAY!");
            ReadTheHelpPages();
            Assert.True(Device.WaitFor(() => Screen is ScreenGame, 30));

            var game = IceCore.Game;
            Assert.Equal((DifficultyMode.Hard, ControlMode.Advanced, Color.Orange), (game.DifficultyMode, game.ControlMode, game.PlayerColor));
            Assert.True(game.FirstPlay);
            Assert.True(IceCore.SaveManager.HelpShown);
            Assert.Contains("ad shown: interstitial ca-app-pub-0000000000000000/0000000000", Log);
            Assert.Contains(Analytics.Records, record => record.StartsWith("track NewGameStarted Difficulty=Hard"));
        }

        [Fact]
        public void TappingAStationSendsThePlayersShipsThere()
        {
            Play();
            Xdotool("mousemove --window WINDOW 400 240 click --repeat 8 --delay 50 5");
            Assert.True(Device.WaitFor(() => IceCore.Game.Camera.Zoom < 0.4f), "the mouse wheel zooms out");

            Station target = null;
            Vector2 at = Vector2.Zero;
            Assert.True(Device.WaitFor(() =>
            {
                var game = IceCore.Game;
                Func<Station, Vector2> onScreen = s => Vector2.Transform(s.Position * IceCore.Resolution.Scale, game.Camera.Transform);
                target = game.Stations.Where(s => s.Team != game.PlayerTeam)
                    .Where(s => onScreen(s).X > 120 && onScreen(s).X < 780 && onScreen(s).Y > 130 && onScreen(s).Y < 460)
                    .OrderBy(s => (s.Position - game.PlayerTeam.StationList[0].Position).LengthSquared()).FirstOrDefault();
                at = target == null ? at : onScreen(target);
                return target != null;
            }), "another station is in view");
            var ships = Read(() => IceCore.Game.Ships.Where(s => s.Team == IceCore.Game.PlayerTeam).ToList());
            Click(at);

            Assert.True(Device.WaitFor(() => ships.All(s => s.TargetPosition.HasValue && (s.TargetPosition.Value - target.Position).Length() < 150)));
        }

        [Fact]
        public void ExitingFromThePauseSavesTheMatchAsTheRecentGame()
        {
            Play();
            Key("Escape");
            Assert.True(Device.WaitFor(() => Screen is ScreenPause));
            Tap("EXIT");

            Assert.True(Device.WaitFor(() => Screen is ScreenMain, 30));
            Assert.Null(IceCore.Game);
            Assert.Contains("ad shown: interstitial ca-app-pub-0000000000000000/0000000000", Log);
            Assert.True(Read(() => IceCore.SaveManager.HasRecentGame() && IceCore.SaveManager.LoadRecentGame() != null));
            Assert.Contains(Analytics.Records, record => record.StartsWith("track GameExited"));
        }

        [Fact]
        public void TheRecentGameResumes()
        {
            Play();
            var stations = Read(() => IceCore.Game.Stations.Select(s => s.ID).OrderBy(id => id).ToList());
            Key("Escape");
            Tap("EXIT");
            Assert.True(Device.WaitFor(() => Screen is ScreenMain, 30));
            Tap("START");
            Assert.True(Device.WaitFor(() => Screen is ScreenRecentGame));
            Tap("RESUME");

            Assert.True(Device.WaitFor(() => Screen is ScreenGame, 30));
            Assert.True(IceCore.Game.LoadFromRecent);
            Assert.Equal(stations, Read(() => IceCore.Game.Stations.Select(s => s.ID).OrderBy(id => id).ToList()));
        }

        [Fact]
        public void LeavingTheAppPausesTheMatchAndSavesItForTheNextStart()
        {
            Play();
            // The ad before the match paused it too: the match is saved anew from nothing.
            Device.Run(() => IceCore.SaveManager.RemoveRecentGame());
            var stations = Read(() => IceCore.Game.Stations.Select(s => s.ID).OrderBy(id => id).ToList());
            Device.Run(Device.Cover);
            try
            {
                Assert.True(Device.WaitFor(() => Screen is ScreenPause));
                var recent = Read(() => SaveManager.Load().LoadRecentGame());
                Assert.Equal(stations, recent.Stations.Select(s => s.ID).OrderBy(id => id).ToList());
            }
            finally
            {
                Device.Run(Device.Uncover);
            }
            Tap("RESUME");
            Assert.True(Device.WaitFor(() => Screen is ScreenGame));
        }

        [Fact]
        public void HoldingEveryStationWinsAndTheRatePromptOpensTheStore()
        {
            Play();
            var victories = Read(() => IceCore.SaveManager.Victories);
            Device.Run(() =>
            {
                IceCore.SaveManager.IsRated = false;
                foreach (var station in IceCore.Game.Stations)
                    station.Team = IceCore.Game.PlayerTeam;
            });

            Assert.True(Device.WaitFor(() => Screen is ScreenVictory, 30));
            Assert.Equal(victories + 1, IceCore.SaveManager.Victories);
            Assert.False(Read(() => IceCore.SaveManager.HasRecentGame()));
            Assert.Contains(Read(Elements).OfType<Button>(), button => button.Text.StartsWith("TIME: 00:00:"));
            Assert.Contains(Analytics.Records, record => record.StartsWith("track GameWon"));
            Tap("OK");
            Assert.True(Device.WaitFor(() => Screen is ScreenRate));
            Tap("RATE THE GAME!");

            Assert.True(Device.WaitFor(() => Screen is ScreenMain));
            Assert.Contains("opens link: market://details?id=Ice", Log);
            Assert.True(Read(() => SaveManager.Load().IsRated));
        }

        [Fact]
        public void TheSettingsMuteTheSound()
        {
            Tap("SETTINGS");
            Assert.True(Device.WaitFor(() => Screen is ScreenSettings));
            Tap("SOUND: ON");

            Assert.True(Device.WaitFor(() => IceCore.SaveManager.MuteSound));
            Tap("SOUND: OFF");
            Assert.True(Device.WaitFor(() => !IceCore.SaveManager.MuteSound));
            Key("Escape");
            Assert.True(Device.WaitFor(() => Screen is ScreenMain));
        }

        [Fact]
        public void AGamepadIsSwitchedInTheSettingsPagesTheHelpAndPlaysAMatch()
        {
            Pad("connect");
            try
            {
                Choose("SETTINGS");
                Assert.True(Device.WaitFor(() => Screen is ScreenSettings));
                Choose("CONTROLLER: ON");
                Assert.True(Device.WaitFor(() => IceCore.SaveManager.DisableController));
                Pad("a");
                Assert.True(Read(() => IceCore.SaveManager.DisableController), "the pad is not heard while it is off");
                Tap("CONTROLLER: OFF");
                Assert.True(Device.WaitFor(() => !IceCore.SaveManager.DisableController));
                Pad("b");
                Assert.True(Device.WaitFor(() => Screen is ScreenMain));

                Choose("HELP");
                Assert.True(Device.WaitFor(() => Screen is ScreenHelpController));
                Choose("NEXT");
                Assert.True(Device.WaitFor(() => Screen is ScreenHelpController2));
                Choose("NEXT");
                Assert.True(Device.WaitFor(() => Screen is ScreenHelpTouch3));
                Choose("NEXT");
                Assert.True(Device.WaitFor(() => Screen is ScreenHelpTouch4));
                Choose("GOT IT!");
                Assert.True(Device.WaitFor(() => Screen is ScreenMain));

                Choose("START");
                Assert.True(Device.WaitFor(() => Screen is ScreenPlay));
                Choose("DIFFICULTY: NORMAL");
                Select(element => element is ButtonSelectColorContainer);
                Pad("right");
                Choose("PLAY!");
                Assert.True(Device.WaitFor(() => Screen is ScreenControllerOverview, 30));
                Choose("OK");
                Assert.True(Device.WaitFor(() => Screen is ScreenGame, 30));
                Assert.Equal((DifficultyMode.Easy, Color.DeepSkyBlue), (IceCore.Game.DifficultyMode, IceCore.Game.PlayerColor));

                // The right stick zooms out, the left moves the view, A sends the ships to its middle
                // (or to the station there); the mouse lies still in the window's middle.
                Xdotool("mousemove --window WINDOW 400 240");
                Pad("stick right 0 -1");
                Assert.True(Device.WaitFor(() => IceCore.Game.Camera.Zoom < 0.5f));
                Pad("stick right 0 0");
                var from = Read(() => IceCore.Game.Camera.Position);
                Pad("stick left 0.5 0.5");
                Assert.True(Device.WaitFor(() => (IceCore.Game.Camera.Position - from).Length() > 100));
                Pad("stick left 0 0");
                var ships = Read(() => IceCore.Game.Ships.Where(s => s.Team == IceCore.Game.PlayerTeam).ToList());
                var (middle, reach) = Read(() => (IceCore.Game.Camera.ScreenToWorldSpace(IceCore.Resolution.Size / 2), 80 / IceCore.Game.Camera.Zoom + 150));
                Pad("a");
                Assert.True(Device.WaitFor(() => ships.All(s => s.TargetPosition.HasValue && (s.TargetPosition.Value - middle).Length() < reach)));

                Pad("back");
                Assert.True(Device.WaitFor(() => Screen is ScreenPause));
                Choose("EXIT");
                Assert.True(Device.WaitFor(() => Screen is ScreenMain, 30));
            }
            finally
            {
                Pad("disconnect");
            }
            Tap("SETTINGS");
            Assert.True(Device.WaitFor(() => Screen is ScreenSettings));
            Assert.DoesNotContain(Read(Elements).OfType<Button>(), button => button.Text.StartsWith("CONTROLLER"));
        }

        [Fact]
        public void TheHelpPagesLeadBackToTheMenu()
        {
            Tap("HELP");
            ReadTheHelpPages();

            Assert.True(Device.WaitFor(() => Screen is ScreenMain));
        }

        [Fact]
        public void CountersUnlockAchievementsAndTheMenuOpensTheirList()
        {
            Assert.True(Device.WaitFor(() => PlayGames.Unlocked.Contains("CgkItMST9usBEAIQBQ"), 15), "the first victory, from the saved counters");
            Device.Run(() => IceCore.SaveManager.BasesCaptured += 60);

            Assert.True(Device.WaitFor(() => Logged("achievement CgkItMST9usBEAIQCw incremented by 60"), 15), "capture 50 bases");
            Assert.Contains("CgkItMST9usBEAIQCg", PlayGames.Unlocked);
            Tap<ButtonImage>(image => image.Texture == "textures/achievements");
            Assert.True(Device.WaitFor(() => Log.Any(line => line.StartsWith("shows achievements: "))));
        }

        [Fact]
        public void BuyingPremiumIsRefusedAndTheWorldSizeStaysLocked()
        {
            Tap("START");
            Tap("WORLD SIZE: NORMAL");
            Assert.True(Device.WaitFor(() => Screen is ScreenBuyPremium));
            Tap("BUY NOW!");

            Assert.True(Device.WaitFor(() => Logged("purchase of premium refused: unpaid")));
            Assert.False(IceCore.SaveManager.IsPremium);
            Tap("LATER");
            Assert.True(Device.WaitFor(() => Screen is ScreenPlay));
            Assert.Contains(Read(Elements).OfType<Button>(), button => button.Text == "WORLD SIZE: NORMAL");
        }

        [Fact]
        public void WithNoAdMobAdTheAdBetweenGamesIsAmazonsThroughTheBinding()
        {
            Device.Command("ads nofill");
            try
            {
                // The AdMob ad loaded before may still show as the match starts.
                Play();
                Key("Escape");
                Tap("EXIT");
                Assert.True(Device.WaitFor(() => Screen is ScreenMain, 30));
            }
            finally
            {
                Device.Command("ads fill");
            }
            Assert.Equal("ad shown: Amazon interstitial YOUR_AMAZON_APP_KEY", Log.Last(line => line.StartsWith("ad shown: ")));
            Assert.Contains("ad dismissed: Amazon interstitial YOUR_AMAZON_APP_KEY", Log);
            Assert.True(Device.WaitFor(() => IceCore.AdManagerAmazon.IsAdAvailable()), "a new ad loads");
        }

        [Fact]
        public void AboutOpensTheWebTwitterAndMailLinks()
        {
            Tap("ICE");
            Assert.True(Device.WaitFor(() => Screen is ScreenAbout));
            Tap("CREATED BY ALEX SAMPLE");
            Tap("@SAMPLEDEV");
            Tap("CONTACT SUPPORT");

            Assert.True(Device.WaitFor(() => Logged("chooser \"Send email...\": android.intent.action.SENDTO mailto:contact@sampledev.example subject \"ICE\"")));
            Assert.Contains("opens link: http://sampledev.example/", Log);
            Assert.Contains("opens link: https://twitter.com/sampledev", Log);
        }
    }
}
