/*
 * Holds the game's font, textures and sounds, loaded through IceCore.Content in LoadContent. The
 * fields stay null until that call, so it must run before anything reads them. Each call reassigns
 * every field, including a new DestroySounds list.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Ice
{
    public class AssetList
    {
        /// <summary>
        /// SpriteFont
        /// </summary>
        public SpriteFont Quadfont;

        /// <summary>
        /// Texture
        /// </summary>
        public Texture2D Station;

        /// <summary>
        /// Texture
        /// </summary>
        public Texture2D StationWave;

        /// <summary>
        /// Texture
        /// </summary>
        public Texture2D Tunel;

        /// <summary>
        /// Texture
        /// </summary>
        public Texture2D TouchWave;

        /// <summary>
        /// Texture
        /// </summary>
        public Texture2D TouchTarget;

        /// <summary>
        /// Texture
        /// </summary>
        public Texture2D Ship;

        /// <summary>
        /// Texture
        /// </summary>
        public Texture2D Laser;

        /// <summary>
        /// Texture
        /// </summary>
        public Texture2D Plus;

        /// <summary>
        /// SoundEffect
        /// </summary>
        public SoundEffect ButtonSound;

        /// <summary>
        /// SoundEffect
        /// </summary>
        public SoundEffect ButtonSound2;

        /// <summary>
        /// SoundEffect
        /// </summary>
        public SoundEffect ClickSound;

        /// <summary>
        /// SoundEffect
        /// </summary>
        public List<SoundEffect> DestroySounds;
        
        /// <summary>
        /// SoundEffect
        /// </summary>
        public SoundEffect Collected;

        /// <summary>
        /// Content paths are relative to the content root and carry no extension. A missing asset
        /// makes Load throw, which stops loading of the assets after it.
        /// </summary>
        public void LoadContent()
        {
            Quadfont = IceCore.Content.Load<SpriteFont>("fonts/quadfont");

            Station = IceCore.Content.Load<Texture2D>("textures/station_square");
            StationWave = IceCore.Content.Load<Texture2D>("textures/station_wave");
            Tunel = IceCore.Content.Load<Texture2D>("textures/tunel");
            TouchWave = IceCore.Content.Load<Texture2D>("textures/touch_wave");
            TouchTarget = IceCore.Content.Load<Texture2D>("textures/touch_target");
            Ship = IceCore.Content.Load<Texture2D>("textures/ship");
            Laser = IceCore.Content.Load<Texture2D>("textures/laser");
            Plus = IceCore.Content.Load<Texture2D>("textures/plus");
            
            ButtonSound = IceCore.Content.Load<SoundEffect>("sounds/button");
            ButtonSound2 = IceCore.Content.Load<SoundEffect>("sounds/button3");
            ClickSound = IceCore.Content.Load<SoundEffect>("sounds/click");
            Collected = IceCore.Content.Load<SoundEffect>("sounds/collected");

            // These textures are loaded without being kept in a field. ContentManager caches
            // assets by name, so a later Load with the same path returns the texture already
            // loaded instead of reading it again.
            IceCore.Content.Load<Texture2D>("textures/help_bad");
            IceCore.Content.Load<Texture2D>("textures/help_good");
            IceCore.Content.Load<Texture2D>("textures/help_ships");
            IceCore.Content.Load<Texture2D>("textures/help_station_enemy");
            IceCore.Content.Load<Texture2D>("textures/help_station_own");
            IceCore.Content.Load<Texture2D>("textures/gamespeed_normal");
            IceCore.Content.Load<Texture2D>("textures/gamespeed_fast");

            // Capacity 5 only preallocates; Count is 2, holding destroyed2 and destroyed3 in that
            // order.
            DestroySounds = new List<SoundEffect>(5);
            DestroySounds.Add(IceCore.Content.Load<SoundEffect>("sounds/destroyed2"));
            DestroySounds.Add(IceCore.Content.Load<SoundEffect>("sounds/destroyed3"));
        }
    }
}
