/*
 * Records the game into a .qvid file. Pressing F3 in Update toggles recording: starting opens a
 * timestamped file with a width, height and frame-rate header, and while recording is on,
 * ProcessFrame run-length encodes each render target it is given. The window title shows the
 * current state. Initialize runs lazily, once, and creates the render target and pixel array at
 * the resolution in effect when recording first starts.
 */
using System;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO;
namespace Ice
{
	public class RecordingManager
	{
		public bool IsRecording;
		
		public RenderTarget2D RenderTarget;
		public SpriteBatch SpriteBatch;
		
		private bool initialized = false;
		
		private Color[] frameData;
		
		private Stream stream;
		private BinaryWriter streamWriter;
		
		private byte[] buffer;
		
		private void Initialize()
		{
			SpriteBatch = new SpriteBatch(IceCore.GraphicsDevice);
			RenderTarget = new RenderTarget2D(IceCore.GraphicsDevice,
				IceCore.Resolution.Width, IceCore.Resolution.Height);
			
			frameData = new Color[IceCore.Resolution.Width * IceCore.Resolution.Height];
			
			initialized = true;
		}
		private void InitializeRecording()
		{
			if (initialized == false)
			{
				Initialize();
			}
		
			string filename = "video_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".qvid";
			stream = new FileStream(filename, FileMode.Create);
			streamWriter = new BinaryWriter(stream);
			
			// In the worst case every pixel is its own 5-byte run, so the buffer holds W*H*5
			// bytes.
			buffer = new byte[IceCore.Resolution.Width * IceCore.Resolution.Height * 5];
			
			streamWriter.Write(IceCore.Resolution.Width);
			streamWriter.Write(IceCore.Resolution.Height);
			streamWriter.Write(30); //fps
		}
		private void EndRecording()
		{
			streamWriter.Close();
			stream.Close();
		}
		
		public void ProcessFrame(RenderTarget2D target)
		{	
			if (IsRecording == true && stream != null)
			{
				EncodeFrame(target);
			}
		}

		public void Update(float dt)
		{
			if (IceCore.Input.GetKeyState(Keys.F3) == KeyState.PressedOut)
			{
				ToggleRecording();
			}
		}
		
		private void ToggleRecording()
		{
			if (IsRecording == true)
			{
				EndRecording();
				IsRecording = false;
			}
			else
			{
				InitializeRecording();
				IsRecording = true;
			}
			
			string title = "ICE";
			if (IsRecording)
			{
				title += " - Recording";
			}
			IceCore.XnaGame.Window.Title = title;
		}
		
		private bool CompareParts(byte a, byte b)
		{
			// A tolerance of 0 means only identical channels match, and alpha is never compared.
			return Math.Abs(a - b) <= 0;
		}
		private bool CompareColors(Color a, Color b)
		{
			return CompareParts(a.R, b.R)
				&& CompareParts(a.G, b.G)
				&& CompareParts(a.B, b.B);
		}
		private void EncodeFrame(RenderTarget2D target)
		{
			target.GetData<Color>(frameData);
			
			int i = 0;
			int bufferIndex = 0;
			while (i < frameData.Length)
			{
				var first = frameData[i];
				var startIndex = i;

				// A run stops at a colour change or after 65535 pixels, so its length fits in the
				// ushort.
				while (i < frameData.Length && CompareColors(frameData[i], first)
					&& i - startIndex < ushort.MaxValue)
				{
					i++;
				}
				
				// Pixels red, red, red, blue give the runs (3, red) and (1, blue); each run is 2
				// length bytes from BitConverter plus R, G and B, so 10 bytes in all.
				var length = (ushort)(i - startIndex);
				var lenBuffer = BitConverter.GetBytes(length);
				
				buffer[bufferIndex] = lenBuffer[0];
				buffer[bufferIndex + 1] = lenBuffer[1];
				
				buffer[bufferIndex + 2] = first.R;
				buffer[bufferIndex + 3] = first.G;
				buffer[bufferIndex + 4] = first.B;
				
				bufferIndex += 5;
			}

			// Each frame record is its byte count as an int, followed by that many bytes.
			streamWriter.Write(bufferIndex);
			streamWriter.Write(buffer, 0, bufferIndex);
		}
	}
}
