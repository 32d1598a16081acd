/*
 * Shows a controller overview picture with an OK button, and both ways of confirming call a
 * Callback supplied by the caller. Initialize chooses the tiny or tablet layout, subscribes
 * Callback to the OK button and registers it, and the back key calls the same Callback. Callback
 * must be assigned before Initialize, because the button subscription copies the delegate value at
 * that moment while OnBackKey reads the field when pressed.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Color=Microsoft.Xna.Framework.Color;
using Vector2=Microsoft.Xna.Framework.Vector2;

namespace Ice
{
    public class ScreenControllerOverview : Screen
    {
        public System.Action Callback;
        private ButtonImage image1;
        private Button ok;

        private void InitializeTiny()
        {
            image1 = new ButtonImage { Texture = "textures/controller_overview", Position = IceCore.Resolution.Size.Part(0.5f, 0.5f), Size = 1100.0f, Color = Color.White, DisableShadow = true, IgnoreTap = true };
            ok = new Button { Text = "OK", Position = IceCore.Resolution.Size.Part(0.5f, 0.85f), Font = "fonts/quadfont", Size = 100.0f, Color = Color.YellowGreen };
        }

        private void InitializeTablet()
        {
            image1 = new ButtonImage { Texture = "textures/controller_overview", Position = IceCore.Resolution.Size.Part(0.5f, 0.5f), Size = 1100.0f, Color = Color.White, DisableShadow = true, IgnoreTap = true };
            ok = new Button { Text = "OK", Position = IceCore.Resolution.Size.Part(0.5f, 0.85f), Font = "fonts/quadfont", Size = 90.0f, Color = Color.YellowGreen };
        }

        public override void Initialize()
        {
            // Layout depends on TinyMode first and TabletMode second; the two layouts differ only
            // in the OK text size, 100 versus 90.
            if (IceCore.Resolution.TinyMode)
                InitializeTiny();
			else if (IceCore.Resolution.TabletMode)
				InitializeTablet();

            ok.Clicked += Callback;

            AddElement(image1);
            AddElement(ok);
            RegisterButton(ok);
            base.Initialize();
        }

        protected override void OnBackKey()
        {
            Callback();
            base.OnBackKey();
        }
    }
}
