// Stand-in for a gamepad connected to the device (a Bluetooth or USB game controller). The game reads
// it as it reads a real one, through MonoGame's GamePad.GetState: the pad is a virtual joystick of the
// game-controller type in the SDL library that MonoGame has loaded, which SDL maps as a controller and
// MonoGame opens when SDL reports it added. SDL is called on the game's thread. The runner's commands:
// `pad connect`; `pad a|b|x|y|start|back|leftshoulder|rightshoulder|up|down|left|right` (the d-pad), or
// SDL's other buttons guide, leftstick, rightstick: pressed, held for three frames of the game's loop,
// let go; `pad stick left|right <x> <y>` (from -1 to 1, y up; held until moved again); `pad disconnect`.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Xna.Framework;

namespace StandIn
{
    /// <summary>The connected pad: a component of the running game, which presses and lets go on its frames.</summary>
    [Hooks]
    public class Pad : GameComponent
    {
        static readonly bool command = Device.AddCommand("pad", Command);

        // SDL's controller buttons and axes in its order (SDL_GameControllerButton, SDL_GameControllerAxis),
        // the order in which SDL maps a virtual game controller's buttons and axes.
        static readonly string[] buttons = { "a", "b", "x", "y", "back", "guide", "start", "leftstick", "rightstick", "leftshoulder", "rightshoulder", "up", "down", "left", "right" };
        const int Axes = 6;

        readonly int index;
        readonly IntPtr joystick;
        readonly List<Press> held = new List<Press>();

        class Press
        {
            public int Button;
            public int Frames = 4;
            public readonly ManualResetEventSlim Released = new ManualResetEventSlim();
        }

        Pad(Game game) : base(game)
        {
            index = SDL_JoystickAttachVirtual(1 /* SDL_JOYSTICK_TYPE_GAMECONTROLLER */, Axes, buttons.Length, 0);
            if (index < 0)
                throw new InvalidOperationException(Marshal.PtrToStringUTF8(SDL_GetError()));
            joystick = SDL_JoystickOpen(index);
        }

        /// <summary>Down on the first frame, up on the fourth: the game, which reads the pad once a frame, sees it down for three.</summary>
        public override void Update(GameTime gameTime)
        {
            foreach (var press in held.ToList())
            {
                press.Frames--;
                if (press.Frames == 3)
                    SDL_JoystickSetVirtualButton(joystick, press.Button, 1);
                if (press.Frames > 0)
                    continue;
                SDL_JoystickSetVirtualButton(joystick, press.Button, 0);
                held.Remove(press);
                press.Released.Set();
            }
        }

        static Game Running
        {
            get { return (Game)typeof(Game).GetProperty("Instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
        }

        static Pad Connected
        {
            get { return Running == null ? null : Running.Components.OfType<Pad>().FirstOrDefault(); }
        }

        static string Command(string[] words)
        {
            var word = string.Join(" ", words.Skip(1)).Split(' ');
            Pad pad = null;
            Device.Run(() => pad = Connected);
            if (word[0] == "connect")
            {
                Device.Run(() =>
                {
                    if (Running == null)
                        throw new InvalidOperationException("no game is running");
                    if (pad == null)
                        Running.Components.Add(new Pad(Running));
                });
                Device.Report("gamepad connected");
                return null;
            }
            if (pad == null)
                throw new InvalidOperationException("no gamepad is connected");
            if (word[0] == "disconnect")
            {
                Device.Run(() =>
                {
                    Running.Components.Remove(pad);
                    SDL_JoystickClose(pad.joystick);
                    SDL_JoystickDetachVirtual(pad.index);
                });
                Device.Report("gamepad disconnected");
                return null;
            }
            if (word[0] == "stick" && word.Length == 4 && (word[1] == "left" || word[1] == "right"))
            {
                var x = float.Parse(word[2], CultureInfo.InvariantCulture);
                var y = float.Parse(word[3], CultureInfo.InvariantCulture);
                var axis = word[1] == "left" ? 0 : 2;
                // SDL's y axis points down.
                Device.Run(() =>
                {
                    SDL_JoystickSetVirtualAxis(pad.joystick, axis, (short)(Math.Clamp(x, -1, 1) * 32767));
                    SDL_JoystickSetVirtualAxis(pad.joystick, axis + 1, (short)(Math.Clamp(-y, -1, 1) * 32767));
                });
                return null;
            }
            var button = Array.IndexOf(buttons, word[0]);
            if (button < 0)
                throw new ArgumentException("pad connect|disconnect|stick left|right <x> <y>|" + string.Join("|", buttons));
            var press = new Press { Button = button };
            Device.Run(() => pad.held.Add(press));
            if (!press.Released.Wait(TimeSpan.FromSeconds(10)))
                throw new TimeoutException("the game's loop does not run");
            return null;
        }

        // The SDL that MonoGame loaded: on x64 its package's library, a native asset of the program; on Arm
        // Debian's libsdl2-2.0-0. A library already loaded is not loaded again, so these calls reach the same SDL.
        const string Sdl = "libSDL2-2.0.so.0";

        [DllImport(Sdl)]
        static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);

        [DllImport(Sdl)]
        static extern int SDL_JoystickDetachVirtual(int deviceIndex);

        [DllImport(Sdl)]
        static extern IntPtr SDL_JoystickOpen(int deviceIndex);

        [DllImport(Sdl)]
        static extern void SDL_JoystickClose(IntPtr joystick);

        [DllImport(Sdl)]
        static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        [DllImport(Sdl)]
        static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);

        [DllImport(Sdl)]
        static extern IntPtr SDL_GetError();
    }
}
