/*
 * Carries what every help page shares: the Finished and Back callbacks, either of which may be
 * null, and the team colour for tinted pictures.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Ice
{
    public class ScreenHelpData
    {
        public System.Action Finished { get; set; }
        public System.Action Back { get; set; }
        public Color TeamColor { get; set; }
    }
}
