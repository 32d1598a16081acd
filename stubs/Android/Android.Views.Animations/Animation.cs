// Stand-in for the Android platform: view animations, loaded from the app's Resources/anim. Nothing
// moves on the stand-in device: it reports the animation a view starts.
using Android.Content;

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        internal readonly string Name;

        internal Animation(string name)
        {
            Name = name;
        }
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id)
        {
            var resources = context.AppResources;
            var name = resources.NameOf("animation", id, true);
            using (var file = resources.OpenResource("anim", name))
                if (file == null)
                    throw new Android.Content.Res.Resources.NotFoundException("Resources/anim/" + name + " is not in " + resources.Assembly.GetName().Name);
            return new Animation(name);
        }
    }
}
