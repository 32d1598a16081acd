/*
 * A screen with no widgets of its own. LoadContent and Draw only forward to the base Screen, so it
 * shows whatever the base class loads and draws.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BlueTween;
using Microsoft.Xna.Framework.Graphics;

namespace Ice
{
    public class ScreenIntro : Screen
    {
        public override void LoadContent()
        {            
            base.LoadContent();
        }
        public override void Draw()
        {
            base.Draw();
        }
    }
}
