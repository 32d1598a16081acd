/*
 * Gathers each frame's touch points and gestures from the touch panel and, on machines without
 * one, builds matching touch points and gestures from the mouse, so callers can read both kinds of
 * input from the Gestures and TouchLocations lists. Update clears and refills both lists each
 * call, drops flick gestures for a short time after a pinch, and stores a keyboard snapshot so
 * GetKeyState can tell new presses and releases from held keys. Update must run once per frame
 * before these fields or GetKeyState are read.
 */
using System;
using System.Runtime;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Xamarin.InAppBilling;

namespace Ice
{
	public class InputManager {
		public FastList<GestureSample> Gestures = new FastList<GestureSample>(50);
		public FastList<TouchLocation> TouchLocations = new FastList<TouchLocation>(50);

		public Vector2 MousePosition;
		public float MouseWheel;
		public bool SupportsMouse;

		public InputManager()
		{
			TouchPanel.EnabledGestures = GestureType.Flick | GestureType.FreeDrag | GestureType.DragComplete | GestureType.Tap | GestureType.Hold | GestureType.Pinch | GestureType.PinchComplete;
			// Without a touch panel the player points with a mouse.
			SupportsMouse = !TouchPanel.GetCapabilities().IsConnected;
		}

		/// <summary>
		/// Starts at 999 so flicks are kept until a pinch has been seen; Update adds dt to it each
		/// call.
		/// </summary>
		float lastPinchComplete = 999;
		public void Update(float dt)
		{
			TouchCollection touchCollection = TouchPanel.GetState();

			//This will contain the mouse equivalents after we update them.
			TouchLocations.Clear();
			// Real touches go in first, so any mouse-built points are added after them.
			for(int i = 0; i < touchCollection.Count; i++)
			{
				TouchLocations.Add(touchCollection[i]);
			}

			lastPinchComplete += dt;
			Gestures.Clear();
			while (TouchPanel.IsGestureAvailable)
			{
				GestureSample gesture = TouchPanel.ReadGesture();
				Gestures.Add(gesture);
				// Pinch and PinchComplete both reset the timer, so flicks read in the same frame
				// as a pinch are removed as well.
				if (gesture.GestureType == GestureType.PinchComplete ||
					gesture.GestureType == GestureType.Pinch)
				{
					lastPinchComplete = 0;
				}
			}

			if (lastPinchComplete < 0.5f)
			{
				// Remove any flick gestures if recently pinched-to-zoom
				for (int i = Gestures.Count - 1; i >= 0; i--)
				{
					// The loop runs from the end so RemoveAt never shifts an item that has not
					// been checked yet.
					if (Gestures[i].GestureType == GestureType.Flick)
					{
						Gestures.RemoveAt(i);
					}
				}
			}

			UpdateInputKeyboard(dt);
			if (SupportsMouse)
			{
				UpdateInputMouse(dt);
			}
		}

		KeyboardState lastKeyboardState, keyboardState;
		private void UpdateInputKeyboard(float dt)
		{
			lastKeyboardState = keyboardState;
			keyboardState = Keyboard.GetState();
		}

		/// <summary>
		/// Compares the two latest snapshots: a key down now but not before is PressedIn, up now
		/// but down before is PressedOut, and otherwise Pressed or Released.
		/// </summary>
		public KeyState GetKeyState(Keys key)
		{
			if (keyboardState.IsKeyDown(key) != lastKeyboardState.IsKeyDown(key))
			{
				if (keyboardState.IsKeyDown(key))
				{
					return KeyState.PressedIn;
				}
				else
				{
					return KeyState.PressedOut;
				}
			}
			else
			{
				if (keyboardState.IsKeyDown(key))
				{
					return KeyState.Pressed;
				}
				else
				{
					return KeyState.Released;
				}
			}
		}

		bool mouseWasPressed = false;
		bool mouseRightWasPressed = false;
		bool mouseWasReleased = true;
		int prevMouseWheel;
		#region private void UpdateInputMouse()
		Vector2 lastMousePosition;
		private void UpdateInputMouse(float dt)
		{
			bool wentDown=false;

			MouseState mouseState = Mouse.GetState();
			MousePosition = new Vector2(mouseState.X, mouseState.Y);

			// Per-frame change in the wheel value, for example 240 after 120 gives 120.
			MouseWheel = mouseState.ScrollWheelValue - prevMouseWheel;
			prevMouseWheel = mouseState.ScrollWheelValue;

			#region Mouse Gesturing
			if (mouseState.LeftButton == ButtonState.Pressed && !mouseWasPressed)
			{
				wentDown=true;
				mouseWasPressed = true;
				TouchLocations.Add(new TouchLocation(0, TouchLocationState.Pressed, MousePosition));
			}
			else if (mouseState.LeftButton == ButtonState.Released && mouseWasPressed)
			{
				mouseWasPressed = false;
			}

			// Every left release gives a Tap at the pointer, no matter how far the mouse moved or
			// how long the button was held.
			if (mouseState.LeftButton == ButtonState.Released && !mouseWasReleased)
			{
				wentDown=true;
				mouseWasReleased = true;

				TouchLocation releasedLocation = new TouchLocation(0, TouchLocationState.Released, MousePosition);
				TouchLocations.Add(releasedLocation);

				GestureSample mgs = new GestureSample(GestureType.Tap, TimeSpan.Zero, MousePosition, Vector2.Zero, Vector2.Zero, Vector2.Zero);
				Gestures.Add(mgs);
			}
			else if (mouseState.LeftButton == ButtonState.Pressed && mouseWasReleased)
			{
				mouseWasReleased = false;
			}
			#endregion

			#region Right-click dragging
			if (mouseState.RightButton == ButtonState.Pressed && !mouseRightWasPressed)
			{
				mouseRightWasPressed = true;
			}
			else if (mouseState.RightButton == ButtonState.Pressed && mouseRightWasPressed)
			{
				// The delta is this frame's position minus the last one, so moving from (100,50)
				// to (110,45) gives (10,-5).
				GestureSample ms = new GestureSample(GestureType.FreeDrag, TimeSpan.Zero, MousePosition, Vector2.Zero, MousePosition - lastMousePosition, Vector2.Zero);
				Gestures.Add(ms);
			}
			else if (mouseState.RightButton == ButtonState.Released && mouseRightWasPressed)
			{
				GestureSample ms = new GestureSample(GestureType.DragComplete, TimeSpan.Zero, MousePosition, Vector2.Zero, Vector2.Zero, Vector2.Zero);
				Gestures.Add(ms);
				mouseRightWasPressed = false;
			}
			#endregion
			// wentDown is set on both press and release frames, so a Moved point is added only on
			// the other frames, even when the mouse has not moved.
			if (!wentDown)
			{
				//Mouse moved on its own
				TouchLocations.Add(new TouchLocation(0, TouchLocationState.Moved, new Vector2(mouseState.X, mouseState.Y)));
			}

			lastMousePosition = MousePosition;
		}
		#endregion
	}
}
