using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Ice
{
    /// <summary>
    /// Base of every screen. It passes Initialize, LoadContent, Start, Stop, Exit, Update and Draw
    /// on to its elements in the order they were added. The buttons registered with it form the
    /// list a controller steps through (D-pad or left stick up and down); SelectedElement is the
    /// one it is on. The back key (Android's back button, a controller's Back or B, or Escape)
    /// calls OnBackKey.
    /// </summary>
    public class Screen
    {
        const float ControllerDeadzone = 0.5f;

        // Shared by all screens, so a back press that changes the screen is not seen again by the
        // next one while the button is still down.
        static bool backWasDown;

        private readonly List<ScreenElement> elements = new List<ScreenElement>();
        private readonly List<ScreenElement> buttons = new List<ScreenElement>();
        private int selected;

        public ScreenElement SelectedElement
        {
            get { return buttons.Count > 0 ? buttons[selected] : null; }
        }

        public void AddElement(ScreenElement element)
        {
            element.ParentScreen = this;
            elements.Add(element);
        }

        public void RegisterButton(ScreenElement element)
        {
            buttons.Add(element);
        }

        public virtual void Initialize()
        {
            foreach (var element in elements.ToArray())
                element.Initialize();
        }

        public virtual void LoadContent()
        {
            foreach (var element in elements.ToArray())
                element.LoadContent();
        }

        public virtual void Start()
        {
            foreach (var element in elements.ToArray())
                element.Start();
        }

        public virtual void Stop()
        {
            foreach (var element in elements.ToArray())
                element.Stop();
        }

        public virtual void Exit()
        {
            foreach (var element in elements.ToArray())
                element.Exit();
        }

        public virtual void Update(float dt)
        {
            if (BackPressed())
            {
                OnBackKey();
                return;
            }

            UpdateSelection();

            foreach (var element in elements.ToArray())
                element.Update(dt);
        }

        public virtual void Draw()
        {
            foreach (var element in elements.ToArray())
                element.Draw();
        }

        protected virtual void OnBackKey()
        {
        }

        private bool BackPressed()
        {
            bool backDown = GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed;
            foreach (var controller in IceCore.ControllerInput.ConnectedControllers)
            {
                backDown |= controller.Current.Buttons.Back == ButtonState.Pressed || controller.Current.Buttons.B == ButtonState.Pressed;
            }

            bool pressed = backDown && !backWasDown;
            backWasDown = backDown;
            return pressed || IceCore.Input.GetKeyState(Keys.Escape) == KeyState.PressedIn;
        }

        private void UpdateSelection()
        {
            if (buttons.Count == 0)
                return;

            foreach (var controller in IceCore.ControllerInput.ConnectedControllers)
            {
                GamePadState current = controller.Current, last = controller.Last;
                int step = 0;

                if (current.DPad.Down == ButtonState.Pressed && last.DPad.Down == ButtonState.Released
                    || current.ThumbSticks.Left.Y < -ControllerDeadzone && last.ThumbSticks.Left.Y >= -ControllerDeadzone)
                    step = 1;
                if (current.DPad.Up == ButtonState.Pressed && last.DPad.Up == ButtonState.Released
                    || current.ThumbSticks.Left.Y > ControllerDeadzone && last.ThumbSticks.Left.Y <= ControllerDeadzone)
                    step = -1;

                selected = MyMathHelper.Mod(selected + step, buttons.Count);
            }
        }
    }
}
