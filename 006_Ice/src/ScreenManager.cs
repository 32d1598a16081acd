/*
 * Keeps a stack of screens and drives only the top one. Update and Draw go to CurrentScreen, and
 * Draw wraps it in a single SpriteBatch Begin/End pair. Screens enter through Initialize,
 * LoadContent and Start, in that order, and leave through Stop then Exit. Initialize must run
 * before the first Draw, because it creates the SpriteBatch.
 */
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Ice
{
    public class ScreenManager        
    {
        // Declarations, Constructor
        // Fields       
        private Stack<Screen> screenStack = new Stack<Screen>();
        public SpriteBatch SpriteBatch;

        // Properties
        public Screen CurrentScreen
        {            
            get
            {
                // An empty stack yields null, which LoadContent, Update and Draw treat as nothing
                // to do.
                if (screenStack.Count > 0)
                {
                    return screenStack.Peek();
                }
                return null;
            }
        }

        public void Initialize()
        {
            SpriteBatch = new SpriteBatch(IceCore.GraphicsDevice);
        }
        public void LoadContent()
        {
            if (CurrentScreen != null)
            {
                CurrentScreen.LoadContent();
            }
        }
        public void ChangeScreen(Screen screen)
        {
            // Stack enumeration runs from top to bottom, so screens are stopped and exited newest
            // first. Null entries are skipped.
            foreach (var s in screenStack)
            {
                if (s == null)
                {
                    continue;
                }
                s.Stop();
                s.Exit();
            }

            screenStack.Clear();

            // A null screen is still pushed, which leaves CurrentScreen returning null.
            if (screen != null)
            {
                screen.Initialize();
                screen.LoadContent();
                screen.Start();
            }

            screenStack.Push(screen);            
        }
        public void PushScreen(Screen screen)
        {
            if (screen != null)
            {
                screen.Initialize();
                screen.LoadContent();
                screen.Start();
            }

            screenStack.Push(screen);
        }
        public void PopScreen()
        {
            // The screen being removed is stopped and exited before it leaves the stack.
            if (CurrentScreen != null)
            {
                CurrentScreen.Stop();
                CurrentScreen.Exit();
            }
            
            screenStack.Pop();

            if (CurrentScreen != null)
            {
                // The revealed screen gets only Start. It keeps the state from its earlier
                // Initialize and LoadContent.
                CurrentScreen.Start();
            }
        }
        public void Update(float dt)
        {
            if (CurrentScreen != null)
            {
                CurrentScreen.Update(dt);
            }
        }
        public void Draw()
        {
            // Deferred sorting, alpha blending and anisotropic clamped sampling apply to
            // everything the current screen draws this frame.
            SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.AnisotropicClamp, null, null);
            if (CurrentScreen != null)
            {
                CurrentScreen.Draw();
            }
            SpriteBatch.End();
        }
    }
}
