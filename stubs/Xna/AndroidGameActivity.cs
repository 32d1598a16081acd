// Stand-in for MonoGame's Android platform: the activity a MonoGame game runs in. XNA itself is the
// real MonoGame.Framework.DesktopGL package.
namespace Microsoft.Xna.Framework
{
    public class AndroidGameActivity : Android.App.Activity
    {
    }
}
