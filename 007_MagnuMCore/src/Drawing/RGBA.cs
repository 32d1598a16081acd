/*
 * A mutable RGBA colour with integer channels, alpha defaulting to 255. Float accessors map each
 * channel into the range 0 to 1 by dividing it by 255.
 */
namespace MagnuM.Core.Drawing
{
    public struct RGBA
    {
        public int R;
        public int G;
        public int B;
		public int A;

		public RGBA(int r, int g, int b, int a = 255)
        {
            this.R = r;
            this.G = g;
            this.B = b;
			this.A = a;

        }

        public float R_f
        {
            get
            {
                return this.IntToFloat(this.R);
            }
        }

        public float G_f
        {
            get
            {
                return this.IntToFloat(this.G);
            }
        }

        public float B_f
        {
            get
            {
                return this.IntToFloat(this.B);
            }
        }

        public float A_f
        {
            get
            {
                return this.IntToFloat(this.A);
            }
        }

        /// <summary>
        /// Only the upper bound is clamped: 300 becomes 255 and returns 1.0, while 128 returns
        /// 128/255, about 0.502.
        /// </summary>
        public float IntToFloat(int component)
        {
            if (component > 255)
            {
                component = 255;
            }
            return component / 255f;
        }
    }
}
