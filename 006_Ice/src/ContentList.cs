/*
 * Loads the game's font, textures and sound effects through IceCore.Content and holds them in
 * public fields for other code to read. Every field stays null until LoadContent runs, so it must
 * be called before any field is used, and IceCore.Content must be ready by then. Each asset name
 * is a path under the content root, grouped by folder.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Environment = System.Environment;
using Exception = System.Exception;
using Path = System.IO.Path;
using System.Collections.Generic;

namespace Ice {
    public class ContentList {
        /// <summary>
        /// Calling this again reassigns every field and builds a new DestroySounds list, while code
        /// still holding the old list keeps that one.
        /// </summary>
        public void LoadContent() {
            Quadfont = IceCore.Content.Load<SpriteFont>("fonts/quadfont");

            Station = IceCore.Content.Load<Texture2D>("textures/station_square");
            StationBlur = IceCore.Content.Load<Texture2D>("textures/station_square_blur");
            StationWave = IceCore.Content.Load<Texture2D>("textures/station_wave");

            Tunel = IceCore.Content.Load<Texture2D>("textures/tunel");
            TunelBlur = IceCore.Content.Load<Texture2D>("textures/tunel_blur");

            TouchWave = IceCore.Content.Load<Texture2D>("textures/touch_wave");

            Ship = IceCore.Content.Load<Texture2D>("textures/ship");
            ShipBlur = IceCore.Content.Load<Texture2D>("textures/ship_blur");

            Laser = IceCore.Content.Load<Texture2D>("textures/laser");

            Plus = IceCore.Content.Load<Texture2D>("textures/plus");

            ButtonSound = IceCore.Content.Load<SoundEffect>("sounds/button");
            ButtonSound2 = IceCore.Content.Load<SoundEffect>("sounds/button3");
            ClickSound = IceCore.Content.Load<SoundEffect>("sounds/click");

            Collected = IceCore.Content.Load<SoundEffect>("sounds/collected");

            // These five help textures are loaded but stored in no field, and the returned objects
            // are dropped here.
            IceCore.Content.Load<Texture2D>("textures/help_bad");
            IceCore.Content.Load<Texture2D>("textures/help_good");
            IceCore.Content.Load<Texture2D>("textures/help_ships");
            IceCore.Content.Load<Texture2D>("textures/help_station_enemy");
            IceCore.Content.Load<Texture2D>("textures/help_station_own");

            // The capacity of 5 only presizes the list; two sounds are added, so
            // DestroySounds.Count is 2 after loading.
            DestroySounds = new List<SoundEffect>(5);
            DestroySounds.Add(IceCore.Content.Load<SoundEffect>("sounds/destroyed2"));
            DestroySounds.Add(IceCore.Content.Load<SoundEffect>("sounds/destroyed3"));
        }

        public SpriteFont Quadfont;
        public Texture2D Station, StationBlur, StationWave;
        public Texture2D Tunel, TunelBlur;
        public Texture2D TouchWave;
        public Texture2D Ship, ShipBlur;
        public Texture2D Laser;
        public Texture2D Plus;
        public SoundEffect ButtonSound, ButtonSound2, ClickSound;
        public List<SoundEffect> DestroySounds;
        public SoundEffect Collected;
    }
}
