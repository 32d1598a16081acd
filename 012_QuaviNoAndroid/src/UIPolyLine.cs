/*
 * Draws a measurement on a View laid over an image, as line segments with circular handles at the
 * points, and lets the user drag the handles of rectangle and box measurements. OnDraw grows one
 * Path per segment and one oval ShapeDrawable per point, draws each segment with its label, then
 * positions and draws the handles. GetTouchedCircle hit-tests against those handle bounds.
 * PolyLineGestureDetector reports a down event as handled only when it lands on a handle, which is
 * what lets UIPolyLine.OnTouchEvent start tracking a drag. Each move shifts the touched point, has
 * the measurement recalculate, and redraws.
 */
using QuaviNo.Core;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Util;

namespace QuaviNoAndroid
{
    public class PolyLineGestureDetector : GestureDetector.SimpleOnGestureListener
    {
        private readonly UIPolyLine m_UIPolyLine;

        public PolyLineGestureDetector(UIPolyLine polyline)
        {
            this.m_UIPolyLine = polyline;
        }

        // We have to return something as true in this method only for fling or double tap or zoom to work
        public override bool OnDown(MotionEvent e)
        {
            // A down on a handle claims the gesture; anywhere else it returns false.
            int i_point = m_UIPolyLine.GetTouchedCircle(e.GetX(), e.GetY());
            if (i_point < 0)
            {
                return false;
            }
            else
            {                
                return true;
            }
        }

        /// <summary>
        /// Double taps and confirmed single taps are left unhandled.
        /// </summary>
        public override bool OnDoubleTap(MotionEvent e)
        {            
            return false;
        }

        public override bool OnDoubleTapEvent(MotionEvent e)
        {
            return false;
        }

        public override bool OnSingleTapConfirmed(MotionEvent e)
        {
            return false;
        }
    }

    public class UIPolyLine : View 
    {
	    View v_parent;
	    QuaviNo.Core.Measurement m_measurement;
	    MeasurementImage mi_measurement;
	    /// <summary>
	    /// Screen offsets added to each point's ground coordinates before drawing and hit-testing.
	    /// </summary>
	    double d_xoff, d_yoff;
        public GestureDetector m_GestureDetector;
        private Context m_Context;
        DisplayMetrics metrics;
        /// <summary>
        /// Handle shapes and segment paths are created on demand by OnDraw and reused on later
        /// draws.
        /// </summary>
        List<ShapeDrawable> lsd_vertex;
	    List<Path> lp_line;
	    int i_txtsize;
	    Paint p_tpaint;

private readonly ScaleGestureDetector _scaleDetector;

        private float _lastTouchX;
        private float _lastTouchY;

        public Measurement Measurement {
            get {
                return m_measurement;
            }
            set {
                m_measurement = value;
            }
        }

        public float PosX {
            get { return _posX; }
            set { _posX = value; }
        }

        public float PosY {
            get { return _posY; }
            set { _posY = value; }
        }

        private float _posX;
        private float _posY;
        /// <summary>
        /// Pointer id recorded when a down is handled, used to find the pointer in later move
        /// events.
        /// </summary>
        private int _activePointerId = InvalidPointerId;
        private float _scaleFactor = 1.0f;
        private static readonly int InvalidPointerId = -1;

        public UIPolyLine(Context context, View v, MeasurementImage mi, Measurement m, double xoff, double yoff, DisplayMetrics metr) : base(context)
	    {	        
		    lsd_vertex = new List<ShapeDrawable>();
		    lp_line = new List<Path>();
		    v_parent = v;		
		    mi_measurement = mi;
		    m_measurement = m;		
		    d_xoff = xoff;
		    d_yoff = yoff;
		    metrics = metr;
            m_Context = context;
            m_GestureDetector = new GestureDetector(m_Context, new PolyLineGestureDetector(this));
        }		

        private void DrawCircle(ShapeDrawable _shape, double u0, double v0) {		
		    Paint paint = new Paint ();
		    paint.SetARGB (255, 0, 255, 0);
			paint.SetStyle (Paint.Style.Stroke);
		    paint.StrokeWidth = 2.0f;
		    _shape.Paint.Set (paint);
		    // Handle radius is the screen diagonal in inches divided by 80, clamped to 0.04 to 0.1
		    // inch. Example: 1080x1920 pixels at density 3 (480 dpi) is 2.25x4 inches, a 4.59 inch
		    // diagonal, so 0.057 inch, about 27 pixels.
		    float f_userwidth = metrics.WidthPixels/(metrics.Density*160);
		    float f_userheight = metrics.HeightPixels/(metrics.Density*160);
		    float f_userdiag = (f_userwidth + f_userheight)/2f;
		    double d_a = System.Math.Pow(f_userwidth, 2.0);
		    double d_b = System.Math.Pow(f_userheight, 2.0);
		    double d_diag = System.Math.Sqrt(d_a + d_b);
		    double  d_radius = d_diag/80;
		    if  (d_radius < 0.04)
			    d_radius = 0.04;
		    if  (d_radius > 0.1)
			    d_radius = 0.1;
		    int  i_radius = (int)(d_radius*(metrics.Density*160));
		    // The bounds form a square around the point, so the oval is drawn as a circle.
		    _shape.SetBounds((int)(u0 - i_radius), (int)(v0 - i_radius), (int)(u0 + i_radius), (int)(v0 + i_radius));
       }


	    public void DrawPath(Path _path, Canvas canvas,double u0, double v0, double u1, double v1, double d_errper, string s_result)
	    {
		    Paint p_paint = new Paint ();
			p_paint.SetStyle (Paint.Style.Stroke);
		    p_paint.StrokeWidth = 2.0f;
		    Rect r_bound = new Rect();
		    Paint p_tpaint = new Paint ();
		    p_tpaint.AntiAlias = false;
			p_tpaint.SetStyle (Paint.Style.FillAndStroke);
		    i_txtsize = QuaviNo.Core.StyleSheet.MeasurementTextSize;
		    p_tpaint.TextSize = i_txtsize;
		    p_tpaint.StrokeWidth = 2.0f;
		    p_tpaint.TextAlign = Paint.Align.Center;
		    // Segments turn green only when d_errper is below 3; OnDraw always passes 0.
		    if (d_errper < 3)
		    {
			    p_paint.SetARGB(255, 0, 255, 0);
			    p_tpaint.SetARGB (255, 0, 255, 0);
		    }
		    double d_tempX, d_tempY, d_lastX, d_lastY;
		    // Endpoints are ordered left to right, so text drawn along the path does not run right
		    // to left.
		    if (u0 <= u1)
		    {
			    d_tempX = u0;
			    d_tempY = v0;
			    d_lastX = u1;
			    d_lastY = v1;
		    } 
		    else
		    {
			    d_tempX = u1;
			    d_tempY = v1;
			    d_lastX = u0;
			    d_lastY = v0;
		    }
		    double  d_length = System.Math.Sqrt(System.Math.Pow(u0 - u1, 2.0) + System.Math.Pow(v0 - v1, 2.0));
		    _path.Rewind();
		    _path.MoveTo((float)d_tempX, (float)d_tempY);
		    _path.LineTo((float)d_lastX, (float)d_lastY);
		    canvas.DrawPath(_path, p_paint);		
		    if (s_result != null)
		    {
			    // The unit is appended only when the label plus unit fits within the segment's
			    // length in pixels.
			    p_tpaint.GetTextBounds(s_result + Calibration.RefUnit,0,(s_result + Calibration.RefUnit).Length, r_bound);
			    if  (r_bound.Width() <= (int)d_length)
				    s_result += Calibration.RefUnit;
			    // A vertical offset of -3 places the text just above the line.
			    canvas.DrawTextOnPath(s_result, _path, 0, -3, p_tpaint);
		    }
	    }
		
		protected override void OnDraw(Canvas canvas) {
			if (m_measurement != null) {
                while (m_measurement.Points.Count > lsd_vertex.Count)
                {
                    ShapeDrawable sd_vertex = new ShapeDrawable(new OvalShape());
                    lsd_vertex.Add(sd_vertex);					
                }			
                // n points need n-1 segments.
                while ((m_measurement.Points.Count  - 1 )> lp_line.Count)
                {
                    Path p_line = new Path();
                    lp_line.Add(p_line);
                }
                // Segment i joins point i-1 to point i. When several IDs equal i, the later check
                // wins: height over width over length.
                int i = 1;				
                foreach(Path p_path in lp_line)
                {
                    string s_length = "";
                    if (i == m_measurement.LengthID)
                        s_length = m_measurement.Length.ToString();
                    if (i == m_measurement.WidthID)
                        s_length = m_measurement.Width.ToString();
                    if (i == m_measurement.HeightID)
                        s_length = m_measurement.Height.ToString();
                    DrawPath(p_path, canvas, m_measurement.Points[i-1].GroundU + d_xoff, m_measurement.Points[i-1].GroundV + d_yoff, m_measurement.Points[i].GroundU + d_xoff, m_measurement.Points[i].GroundV + d_yoff, 0, s_length);
					i++;
                }
                i = 0;
                foreach (ShapeDrawable sd_shape in lsd_vertex) {
                    DrawCircle(sd_shape, m_measurement.Points[i].GroundU + d_xoff, m_measurement.Points[i].GroundV + d_yoff);
                    sd_shape.Draw(canvas);
                    i++;
                }
            } else {   //we must be deleted!
                ((ViewGroup)v_parent).RemoveView(this);
                this.Dispose();
                return;
            }
			//must use software rendering to get rotated text on path
			SetLayerType (LayerTypes.Software, null);
		}		


        public int GetTouchedCircle(float xTouch, float yTouch)
        {	
	        int i_result = -1;
            int i_i = 0;	
	        float f_dist;
	        float f_ux;
	        float f_uy;
            foreach (ShapeDrawable sd_circle in lsd_vertex)
            {
                //Only allow touching a circle when not in zoom mode
                if (this.ScaleX == 1.0) {
                    // Hit radius is the handle height divided by 1.2, about 1.67 times the drawn
                    // radius. For example, a 27-pixel radius gives a 54-pixel height and a
                    // 45-pixel hit radius. The first matching handle in point order wins, and -1
                    // means none.
                    f_dist = sd_circle.Bounds.Height() / 1.2f;
                    f_ux = sd_circle.Bounds.ExactCenterX();
                    f_uy = sd_circle.Bounds.ExactCenterY();
                    if  ((f_ux - xTouch)*(f_ux - xTouch) + (f_uy - yTouch)*(f_uy - yTouch) <= f_dist*f_dist)
                    {
                        i_result = i_i;
                        break;
                    }
                }
		        i_i++; 
	        }
            return i_result;
        }

// ********************************************************************************************************************************
        public override bool OnTouchEvent(MotionEvent ev)
        {
            bool b_result = false;
            // A handled down, one that landed on a handle, starts a drag by recording its position
            // and pointer.
            if (m_GestureDetector.OnTouchEvent(ev))
            {
                // We have a touch - remember it
                _lastTouchX = ev.GetX();
                _lastTouchY = ev.GetY();
                _activePointerId = ev.GetPointerId(0);
                b_result = true;
                return b_result;
            }

            // Masking removes the pointer-index bits, so only the action kind is compared.
            var action = ev.Action & MotionEventActions.Mask;
            switch (action)
            {
                case MotionEventActions.Move:  
                    // Only rectangle and box measurements allow points to be dragged.
                    if ((m_measurement.Geometry == Measurement.MeasurementGeometry.RECTANGLE) || (m_measurement.Geometry == Measurement.MeasurementGeometry.BOX)) {
				        var pointerIndex = ev.FindPointerIndex(_activePointerId);
				        var x = ev.GetX(pointerIndex);
				        var y = ev.GetY(pointerIndex);
				        // Calculate the distance moved
				        var dx = x - _lastTouchX;
				        var dy = y - _lastTouchY;
				        // The hit test is repeated at the new position, so a finger that leaves
				        // the handle stops moving it.
				        int i_index = this.GetTouchedCircle(x,y);
                        if (i_index > -1)
                        {
                            m_measurement.Points[i_index].GroundU += dx;
                            m_measurement.Points[i_index].GroundV += dy;
                            // The measurement is recalculated for the moved point, and Invalidate
                            // triggers OnDraw.
                            m_measurement.RecalcMeasurement(mi_measurement, i_index);						
                            Invalidate();
                        }
				        // Remember this touch position for the next move event
				        _lastTouchX = x;
				        _lastTouchY = y;
			        }
                    break;
            }
            return b_result;

        }		
    }					
}
