using Microsoft.Xna.Framework;

namespace Ice
{
    /// <summary>
    /// Something in the world that has a place and can be attacked: ships, stations and team
    /// controllers. Attacking something that takes no damage does nothing.
    /// </summary>
    public class Entity
    {
        public Vector2 Position;
        public bool Dead;

        /// <summary>
        /// Returns true only on the hit that destroys this entity.
        /// </summary>
        public virtual bool DoDamage(Ship ship, float damage)
        {
            return false;
        }
    }
}
