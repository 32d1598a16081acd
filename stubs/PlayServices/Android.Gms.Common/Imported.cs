// Play Services' common namespace, which an app imports without naming a type of it.
namespace Android.Gms.Common
{
    class Imported
    {
    }
}
