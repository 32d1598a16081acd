using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Ice
{
    /// <summary>
    /// A connected controller's state this frame and the frame before, so a press can be told
    /// from a hold.
    /// </summary>
    public class ConnectedController
    {
        public PlayerIndex PlayerIndex;
        public GamePadState Current;
        public GamePadState Last;
    }

    /// <summary>
    /// Reads the four controller slots each frame. ConnectedControllers lists the connected ones
    /// unless the player disabled controllers in the settings; HasConnectedControllerIgnoreSettings
    /// tells whether one is plugged in at all.
    /// </summary>
    public class ControllerInputManager
    {
        public FastList<ConnectedController> ConnectedControllers = new FastList<ConnectedController>(4);

        private ConnectedController[] controllers;

        public bool HasConnectedController
        {
            get { return ConnectedControllers.Count > 0; }
        }

        public bool HasConnectedControllerIgnoreSettings { get; private set; }

        public void Initialize()
        {
            controllers = new ConnectedController[4];
            for (int i = 0; i < controllers.Length; i++)
            {
                controllers[i] = new ConnectedController { PlayerIndex = (PlayerIndex)i };
            }
        }

        public void Update(float dt)
        {
            ConnectedControllers.Clear();
            HasConnectedControllerIgnoreSettings = false;

            foreach (var controller in controllers)
            {
                controller.Last = controller.Current;
                controller.Current = GamePad.GetState(controller.PlayerIndex);

                if (controller.Current.IsConnected)
                {
                    HasConnectedControllerIgnoreSettings = true;
                    if (!IceCore.SaveManager.DisableController)
                    {
                        ConnectedControllers.Add(controller);
                    }
                }
            }
        }
    }
}
