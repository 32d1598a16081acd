// Stand-in for the Android platform: android.view.TextureView. Its surface becomes available once the
// view is first laid out with a size; the screen shows what the surface shows (a camera preview).
using Android.Content;
using Android.Graphics;
using Android.Util;

namespace Android.Views
{
    public class TextureView : View
    {
        public TextureView(Context context) : base(context)
        {
        }

        public TextureView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ISurfaceTextureListener SurfaceTextureListener { get; set; }

        public SurfaceTexture SurfaceTexture { get; private set; }

        public bool IsAvailable
        {
            get { return SurfaceTexture != null; }
        }

        internal override void LaidOut()
        {
            if (SurfaceTexture != null || Width == 0 || Height == 0)
                return;
            SurfaceTexture = new SurfaceTexture();
            if (SurfaceTextureListener != null)
                SurfaceTextureListener.OnSurfaceTextureAvailable(SurfaceTexture, Width, Height);
        }

        protected internal override string DescribeState()
        {
            return SurfaceTexture == null || SurfaceTexture.Shows == null ? null : "(" + SurfaceTexture.Shows + ")";
        }

        public interface ISurfaceTextureListener
        {
            void OnSurfaceTextureAvailable(SurfaceTexture surface, int width, int height);
        }
    }
}
