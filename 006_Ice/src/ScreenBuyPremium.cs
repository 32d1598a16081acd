/*
 * Shows an upsell screen listing what the premium purchase unlocks, with a buy button and a
 * dismiss button. Initialize picks one of two layouts by IceCore.Resolution.TinyMode, then wires
 * the buttons and adds every element. Buying only starts a purchase of the "premium" product
 * through IceCore.InAppBillingManager. The screen closes itself from Update once
 * IceCore.SaveManager reports premium, and the LATER button and the back key also end in
 * ScreenManager.PopScreen.
 */
using BlueTween;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Color=Microsoft.Xna.Framework.Color;
using Vector2=Microsoft.Xna.Framework.Vector2;

namespace Ice
{
    public class ScreenBuyPremium : Screen
    {
        private Button title;
        private Button text1;
        private Button text2;
        private Button text3;
        private Button text4;
        private Button buy;
        private Button later;

        /// <summary>
        /// Layout for tiny resolutions. Every element sits at x fraction 0.5, and it differs from
        /// InitializeNormal only in y fractions and text sizes, for example BUY NOW! at 0.73 with
        /// size 90 versus 0.75 with size 80.
        /// </summary>
        private void InitializeTiny()
        {
            title = new Button { Text = "HELLO!", Position = IceCore.Resolution.Size.Part(0.5f, 0.1f), Font = "fonts/quadfont", Size = 60.0f, Color = Color.Orange };
            text1 = new Button { Text = "YOU NEED PREMIUM", Position = IceCore.Resolution.Size.Part(0.5f, 0.23f), Font = "fonts/quadfont", Size = 70.0f, Color = Color.YellowGreen };
            text2 = new Button { Text = "TO PLAY ON LARGER WORLDS", Position = IceCore.Resolution.Size.Part(0.5f, 0.35f), Font = "fonts/quadfont", Size = 50.0f, Color = Color.WhiteSmoke };
            text3 = new Button { Text = "AND REMOVE ADVERTISMENTS", Position = IceCore.Resolution.Size.Part(0.5f, 0.46f), Font = "fonts/quadfont", Size = 40.0f, Color = Color.WhiteSmoke };
            text4 = new Button { Text = "+ FAST FORWARD MODE", Position = IceCore.Resolution.Size.Part(0.5f, 0.56f), Font = "fonts/quadfont", Size = 40.0f, Color = Color.WhiteSmoke };
            buy = new Button { Text = "BUY NOW!", Position = IceCore.Resolution.Size.Part(0.5f, 0.73f), Font = "fonts/quadfont", Size = 90.0f, Color = Color.DeepSkyBlue };
            later = new Button { Text = "LATER", Position = IceCore.Resolution.Size.Part(0.5f, 0.9f), Font = "fonts/quadfont", Size = 50.0f, Color = Color.WhiteSmoke };
        }

        private void InitializeNormal()
        {
            title = new Button { Text = "HELLO!", Position = IceCore.Resolution.Size.Part(0.5f, 0.12f), Font = "fonts/quadfont", Size = 70.0f, Color = Color.Orange };
            text1 = new Button { Text = "YOU NEED PREMIUM", Position = IceCore.Resolution.Size.Part(0.5f, 0.25f), Font = "fonts/quadfont", Size = 60.0f, Color = Color.YellowGreen };
            text2 = new Button { Text = "TO PLAY ON LARGER WORLDS", Position = IceCore.Resolution.Size.Part(0.5f, 0.38f), Font = "fonts/quadfont", Size = 50.0f, Color = Color.WhiteSmoke };
            text3 = new Button { Text = "AND REMOVE ADVERTISMENTS", Position = IceCore.Resolution.Size.Part(0.5f, 0.48f), Font = "fonts/quadfont", Size = 35.0f, Color = Color.WhiteSmoke };
            text4 = new Button { Text = "+ FAST FORWARD MODE", Position = IceCore.Resolution.Size.Part(0.5f, 0.57f), Font = "fonts/quadfont", Size = 35.0f, Color = Color.WhiteSmoke };
            buy = new Button { Text = "BUY NOW!", Position = IceCore.Resolution.Size.Part(0.5f, 0.75f), Font = "fonts/quadfont", Size = 80.0f, Color = Color.DeepSkyBlue };
            later = new Button { Text = "LATER", Position = IceCore.Resolution.Size.Part(0.5f, 0.9f), Font = "fonts/quadfont", Size = 30.0f, Color = Color.WhiteSmoke };
        }

        public override void Initialize()
        {
            // One of the two layout methods must run first, because the handlers and AddElement
            // calls below read the fields they fill.
            if (IceCore.Resolution.TinyMode)
                InitializeTiny();
            else
                InitializeNormal();

            // Buying does not close the screen here; closing waits for the premium flag checked in
            // Update.
            buy.Clicked += () =>
            {
                IceCore.InAppBillingManager.BuyProduct("premium");
            };

            later.Clicked += () =>
            {
                IceCore.ScreenManager.PopScreen();
            };

            // All seven elements are added, but only buy and later go to RegisterButton; the text
            // lines are passed to AddElement only.
            AddElement(title);
            AddElement(text1);
            AddElement(text2);
            AddElement(text3);
            AddElement(text4);
            AddElement(buy);
            AddElement(later);
            RegisterButton(buy);
            RegisterButton(later);
            base.Initialize();
        }

        public override void Update(float dt)
        {
            // Checked every frame, so the screen pops itself as soon as the premium flag is true,
            // including on the first update if it was already set when the screen opened.
            if (IceCore.SaveManager.IsPremium)
                IceCore.ScreenManager.PopScreen();

            base.Update(dt);
        }

        protected override void OnBackKey()
        {
            IceCore.ScreenManager.PopScreen();
            base.OnBackKey();
        }
    }
}
