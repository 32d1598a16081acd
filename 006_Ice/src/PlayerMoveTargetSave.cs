/*
 * Holds a move target's saved position, elapsed time and alive flag.
 */
using Microsoft.Xna.Framework;

namespace Ice
{
    public class PlayerMoveTargetSave
    {
        public Vector2 Position;
        public float Time;
        public bool Alive;
    }
}
