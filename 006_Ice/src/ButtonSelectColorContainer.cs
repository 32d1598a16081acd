using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;

namespace Ice
{
    /// <summary>
    /// A row of colour swatches of which one is selected, the first one added until another is
    /// tapped. While it is its screen's selected element, a controller's D-pad left and right move
    /// the selection along the row. Every screen step is passed on to the swatches.
    /// </summary>
    public class ButtonSelectColorContainer : ScreenElement
    {
        private readonly List<ButtonSelectColor> colors = new List<ButtonSelectColor>();

        public ButtonSelectColor Selected { get; private set; }

        public void AddColor(ButtonSelectColor color)
        {
            colors.Add(color);
            if (Selected == null)
            {
                Selected = color;
            }
        }

        public void OnColorClicked(ButtonSelectColor color)
        {
            Selected = color;
        }

        public override void Initialize()
        {
            foreach (var color in colors)
            {
                color.ParentScreen = ParentScreen;
                color.Initialize();
            }
        }

        public override void LoadContent()
        {
            colors.ForEach(color => color.LoadContent());
        }

        public override void Start()
        {
            colors.ForEach(color => color.Start());
        }

        public override void Stop()
        {
            colors.ForEach(color => color.Stop());
        }

        public override void Exit()
        {
            colors.ForEach(color => color.Exit());
        }

        public override void Update(float dt)
        {
            if (ParentScreen != null && ParentScreen.SelectedElement == this)
            {
                foreach (var controller in IceCore.ControllerInput.ConnectedControllers)
                {
                    int step = 0;
                    if (controller.Current.DPad.Left == ButtonState.Pressed && controller.Last.DPad.Left == ButtonState.Released)
                        step = -1;
                    if (controller.Current.DPad.Right == ButtonState.Pressed && controller.Last.DPad.Right == ButtonState.Released)
                        step = 1;
                    if (step != 0)
                        Selected = colors[MyMathHelper.Mod(colors.IndexOf(Selected) + step, colors.Count)];
                }
            }

            colors.ForEach(color => color.Update(dt));
        }

        public override void Draw()
        {
            colors.ForEach(color => color.Draw());
        }
    }
}
