/*
 * Lets a ship deal a float amount of damage, returning a bool.
 */
namespace Ice {
    public interface ITarget {
        bool DoDamage(Ship ship, float damage);
    }
}
