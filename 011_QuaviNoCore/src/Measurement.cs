using System;
using System.Collections.Generic;

namespace QuaviNo.Core
{
	/// <summary>
	/// Measurement class 
	/// </summary>
	public class Measurement
	{
		private int i_nrofpoints;
		private List<Point> lp_points;
		private double d_length;
		private double d_width;
		private double d_height;
		private double d_area;
		private double d_volume;
		private int i_lengthid;
		private int i_widthid;
		private int i_heightid;
        private double[] d_m_normal;
        private Point p_plane;
		private MeasurementGeometry mg_geometry;

		/// <summary>
		/// Enum with different types of measurements that can be made
		/// </summary>
		public enum MeasurementGeometry
		{
			/// <summary>
			/// Gets of sets that measurement is a line
			/// </summary>
			LINE,

			/// <summary>
			/// Gets of sets that measurement is a height
			/// </summary>
			HEIGHT,

			/// <summary>
			/// Gets of sets that measurement is a circle
			/// </summary>
			CIRCLE,

			/// <summary>
			/// Gets of sets that measurement is a rectangle
			/// </summary>
			RECTANGLE,

			/// <summary>
			/// Gets of sets that measurement is a cylinder
			/// </summary>
			CYLINDER,

			/// <summary>
			/// Gets of sets that measurement is a box
			/// </summary>
			BOX,

            /// <summary>
            /// Gets of sets that measurement is a box
            /// </summary>
            BOX2
		}
		/// <summary>
		/// Property nrOfPoints
		/// Gets or sets the number of points (calculated from the type of measurement)
		/// </summary>
		public int NrOfPoints
		{
			// The count is derived from Geometry on every read, so a value assigned through the
			// setter is overwritten whenever Geometry matches a case.
			get { 
				switch (Geometry)
				{
					case MeasurementGeometry.LINE: i_nrofpoints = 2; 
					break;
					case MeasurementGeometry.HEIGHT: i_nrofpoints = 2; 
					break;
					case MeasurementGeometry.CIRCLE: i_nrofpoints = 2; 
					break;
					case MeasurementGeometry.RECTANGLE: i_nrofpoints = 3; 
					break;
					case MeasurementGeometry.CYLINDER: i_nrofpoints = 3; 
					break;
					case MeasurementGeometry.BOX: i_nrofpoints = 4; 
					break;
                    case MeasurementGeometry.BOX2: i_nrofpoints = 4;
                    break;
				}
			return i_nrofpoints; 
				}
			set { i_nrofpoints = value; }
		}
		/// <summary>
		/// Property geometry
		/// Gets or sets the measurement geometry
		/// </summary>
		public MeasurementGeometry Geometry
		{
			get { return mg_geometry; }
			set { mg_geometry = value; }
		}

		/// <summary>
		/// Property length
		/// Gets or sets the length of this measurement
		/// </summary>
		public double Length
		{
			get { return d_length; }
			set { d_length = value; }
		}
		/// <summary>
		/// Property Width
		/// Gets or sets the width of this measurement
		/// </summary>
		public double Width
		{
			get { return d_width; }
			set { d_width = value; }
		}
		/// <summary>
		/// Property Height
		/// Gets or sets the heigh of this measurement
		/// </summary>
		public double Height
		{
			get { return d_height; }
			set { d_height = value; }
		}
		/// <summary>
		/// Property LengthID
		/// Gets or sets the LengthID of this measurement
		/// </summary>
		public int LengthID
		{
			get { return i_lengthid; }
			set { i_lengthid = value; }
		}
		/// <summary>
		/// Property WidthID
		/// Gets or sets the WidthID of this measurement
		/// </summary>
		public int WidthID
		{
			get { return i_widthid; }
			set { i_widthid = value; }
		}
		/// <summary>
		/// Property HeightID
		/// Gets or sets the HeightID of this measurement
		/// </summary>
		public int HeightID
		{
			get { return i_heightid; }
			set { i_heightid = value; }
		}
		/// <summary>
		/// Property Area
		/// Gets or sets the area of this measurement
		/// </summary>
		public double Area
		{
			get { return d_area; }
			set { d_area = value; }
		}
		/// <summary>
		/// Property Volume
		/// Gets or sets the volume of this measurement
		/// </summary>
		public double Volume
		{
			get { return d_volume; }
			set { d_volume = value; }
		}
		/// <summary>
		/// Property points
		/// Gets or sets the points for this measurement (a list of points)
		/// </summary>
		public List<Point> Points
		{
			get { return lp_points; }
			set { lp_points = value; }
		}

        /// <summary>
        /// Property point
        /// </summary>
        public Point Plane
        {
            get { return p_plane; }
            set { p_plane = value; }
        }

        /// <summary>
        /// Normal
        /// </summary>
        public double[] Normal
        {
            get { return d_m_normal; }
            set { d_m_normal = value; }
        }
		/// <summary>
		/// Starts with an empty point list and a zero normal. Normal must be set before any
		/// coordinate calculation, or the results are NaN.
		/// </summary>
		public Measurement ()
		{
			lp_points = new List<Point>();
            d_m_normal = new double[3];
        }

        /// <summary>
        /// Updates the length, width or height measurements. This is used when the point coordinates change.
        /// </summary>
        public void RecalcMeasurement(MeasurementImage mi_measurement, int i_pointnr)
        {
            // Box geometries are never recalculated here, so their coordinates and dimensions stay
            // exactly as last set.
            if (Geometry != MeasurementGeometry.BOX && Geometry != MeasurementGeometry.BOX2)
            {
                // For non-height geometries, the moved point is intersected with a plane through
                // the previous point, or through Plane when it is point 0.
                if (Geometry != MeasurementGeometry.HEIGHT)
                {
                    PointXZCoord(mi_measurement, i_pointnr);
                }
                else
                {
                    // For height measurements only point 1 is recomputed. Point 0 keeps its
                    // coordinates even when its screen position changes.
                    if (i_pointnr == 1) PointYCoord(mi_measurement, i_pointnr);
                }

                // Each ID marks the end point of a segment that starts at the point just before
                // it. For example, LengthID 2 measures from point 1 to point 2. An ID of 0 leaves
                // that dimension unchanged.
                if (LengthID > 0) Length = CalculateLength(LengthID - 1, LengthID);
                if (WidthID > 0) Width = CalculateLength(WidthID - 1, WidthID);
                if (HeightID > 0) Height = CalculateLength(HeightID - 1, HeightID);
            }
        }

        /// <summary>
		/// Calculates the X or Z coordinate of the point based on its screen coordinates. Intended for all AR measurements except height measurements.
		/// </summary>
		public void PointXZCoord(MeasurementImage mi_measurement, int i_pointid)
		{
            double d_x, d_y; // point we are calculating
            double d_a, d_b, d_c; // plane normal
            double d_d4; // constant part of plane formula
            double d_x3, d_y3, d_z3; // reference height
            double d_anglex, d_anglez; // screen angle at the moment of capture
            double d_cosx, d_cosz, d_sinx, d_sinz; // trig values
            double d_focus; // focus of the camera
                   
            // Variables used to calculate actual point: 
            d_a = d_m_normal[0];
            d_b = d_m_normal[1];
            d_c = d_m_normal[2];
            
			// Get the reference plane (defined by normal). This is the same for all points in one image
			if (i_pointid <= 0)
            {
                d_x3 = Plane.X;
                d_y3 = Plane.Y;
                d_z3 = Plane.Z;
            }
            else
            {
                d_x3 = Points[i_pointid - 1].X;
                d_y3 = Points[i_pointid - 1].Y;
                d_z3 = Points[i_pointid - 1].Z;
            }
            // d4 is chosen so the reference point satisfies the plane equation exactly. For
            // example, normal (0, 1, 0) through Y = 1.5 gives d4 = -1.5.
            d_d4 = -d_a * d_x3 - d_b * d_y3 - d_c * d_z3;
            // The calibration offsets are subtracted before the trig values are computed, so every
            // formula below works with corrected tilt angles in radians.
            d_anglex = mi_measurement.AngleX - Calibration.AngleXOffset;
            d_anglez = mi_measurement.AngleZ - Calibration.AngleZOffset;
            d_cosx = Math.Cos(d_anglex);
            d_cosz = Math.Cos(d_anglez);
            d_sinx = Math.Sin(d_anglex);
            d_sinz = Math.Sin(d_anglez);
            d_focus = mi_measurement.Focus;

            // the point in screen coordinates (relative to the center)
            d_x = (Points[i_pointid].GroundU - (StyleSheet.ImgWidth / 2 + StyleSheet.XPxOffset));
            d_y = -1 * (Points[i_pointid].GroundV - (StyleSheet.ImgHeight / 2 + StyleSheet.YPxOffset));

			// Calculating the point we need
            Points[i_pointid].X = d_d4 * (d_x * d_cosz + d_y * d_sinz) / (d_focus * d_c * d_cosx - d_a * d_x * d_cosz + d_focus * d_b * d_sinx - d_a * d_y * d_sinz + d_b * d_x * d_cosx * d_sinz + d_c * d_y * d_cosz * d_sinx - d_c * d_x * d_sinx * d_sinz - d_b * d_y * d_cosx * d_cosz);
            Points[i_pointid].Y = -(d_d4 * (d_focus * d_sinx - d_y * d_cosx * d_cosz + d_x * d_cosx * d_sinz)) / (d_focus * d_c * d_cosx - d_a * d_x * d_cosz + d_focus * d_b * d_sinx - d_a * d_y * d_sinz + d_b * d_x * d_cosx * d_sinz + d_c * d_y * d_cosz * d_sinx - d_c * d_x * d_sinx * d_sinz - d_b * d_y * d_cosx * d_cosz);
            Points[i_pointid].Z = -(d_d4 * (d_focus * d_cosx + d_y * d_cosz * d_sinx - d_x * d_sinx * d_sinz)) / (d_focus * d_c * d_cosx - d_a * d_x * d_cosz + d_focus * d_b * d_sinx - d_a * d_y * d_sinz + d_b * d_x * d_cosx * d_sinz + d_c * d_y * d_cosz * d_sinx - d_c * d_x * d_sinx * d_sinz - d_b * d_y * d_cosx * d_cosz);
        }
		
		/// <summary>
		/// This method calculates the distance between to points
		/// </summary>
		/// <param name="i_startid">Startpoint id</param>
		/// <param name="i_endid">Endpoint id</param>
		/// <returns>Distance between points</returns>
		public double CalculateLength(int i_startid, int i_endid)
		{
			double d_result;
			// Straight-line 3D distance between two stored points. Both ids must be valid indices
			// into Points, or an ArgumentOutOfRangeException is thrown.
			d_result = Math.Sqrt(Math.Pow(Points[i_endid].X - Points[i_startid].X, 2) + Math.Pow(Points[i_endid].Y - Points[i_startid].Y, 2) + Math.Pow(Points[i_endid].Z - Points[i_startid].Z, 2));
			// The result is rounded to two decimals, so a raw distance of 1.2349 becomes 1.23.
			// Every length this class reports passes through this rounding.
			d_result = Math.Round(d_result, 2);
			return d_result;
		}

        /// <summary>
		/// Calculates the Y coordinate of the point based on its screen coordinates. Intended for height measurements only (because Y coordinate is defined by this).
		/// </summary>
		public void PointYCoord(MeasurementImage mi_measurement, int i_pointid)
		{
            double d_x, d_y; // point we are calculating
            double d_a, d_b, d_c; // plane normal
            double d_d4; // constant part of plane formula
            double d_x3, d_y3, d_z3; // reference height
            double d_anglex, d_anglez; // screen angle at the moment of capture
            double d_cosx, d_cosz, d_sinx, d_sinz; // trig values
            double d_focus; // focus of the camera

            // Variables used to calculate actual point: 
            d_a = d_m_normal[0];
            d_b = d_m_normal[1];
            d_c = d_m_normal[2];

			// Get the reference plane (defined by normal). This is the same for all points in one image
            if (i_pointid <= 0)
            {
                d_x3 = Plane.X;
                d_y3 = Plane.Y;
                d_z3 = Plane.Z;
            }
            else
            {
                d_x3 = Points[i_pointid - 1].X;
                d_y3 = Points[i_pointid - 1].Y;
                d_z3 = Points[i_pointid - 1].Z;
            }
            d_d4 = -d_a * d_x3 - d_b * d_y3 - d_c * d_z3;
            d_focus = mi_measurement.Focus;
            d_anglex = mi_measurement.AngleX - Calibration.AngleXOffset;
            d_anglez = mi_measurement.AngleZ - Calibration.AngleZOffset;
            d_cosx = Math.Cos(d_anglex);
            d_cosz = Math.Cos(d_anglez);
            d_sinx = Math.Sin(d_anglex);
            d_sinz = Math.Sin(d_anglez);

			// Imagecenter variables:
            d_x = (Points[i_pointid].GroundU - (StyleSheet.ImgWidth / 2 + StyleSheet.XPxOffset));
            d_y = -1 * (Points[i_pointid].GroundV - (StyleSheet.ImgHeight / 2 + StyleSheet.YPxOffset));

            // Anchor coordinates default to the origin when there is no previous point.
            double x0 = 0, y0 = 0, z0 = 0;
            if (i_pointid > 0)
            {
                x0 = Points[i_pointid - 1].X;
                y0 = Points[i_pointid - 1].Y;
                z0 = Points[i_pointid - 1].Z;
            }

            // Angle Z is converted to degrees using the approximation 3.14159. Below the tolerance
            // the vertical screen offset d_y is used. Otherwise d_x is used, because the d_y
            // equation weakens as the tilt grows.
            if (Math.Abs(d_anglez / 3.14159 * 180) < Calibration.AngleZTol)
			{
				// Calculating the point we need
                Points[i_pointid].X = -(z0 * d_a * d_y * d_cosx - x0 * d_c * d_y * d_cosx + y0 * d_a * d_y * d_sinx - x0 * d_b * d_y * d_sinx + y0 * d_focus * d_a * d_cosx * d_cosz - x0 * d_focus * d_b * d_cosx * d_cosz - z0 * d_focus * d_a * d_cosz * d_sinx + x0 * d_focus * d_c * d_cosz * d_sinx) / (d_focus * d_a * d_sinz + d_c * d_y * d_cosx + d_b * d_y * d_sinx + d_focus * d_b * d_cosx * d_cosz - d_focus * d_c * d_cosz * d_sinx);
                Points[i_pointid].Y = (y0 * d_focus * d_a * d_sinz - x0 * d_focus * d_b * d_sinz - z0 * d_b * d_y * d_cosx + y0 * d_c * d_y * d_cosx + z0 * d_focus * d_b * d_cosz * d_sinx - y0 * d_focus * d_c * d_cosz * d_sinx) / (d_focus * d_a * d_sinz + d_c * d_y * d_cosx + d_b * d_y * d_sinx + d_focus * d_b * d_cosx * d_cosz - d_focus * d_c * d_cosz * d_sinx);
                Points[i_pointid].Z = (z0 * d_focus * d_a * d_sinz - x0 * d_focus * d_c * d_sinz + z0 * d_b * d_y * d_sinx - y0 * d_c * d_y * d_sinx + z0 * d_focus * d_b * d_cosx * d_cosz - y0 * d_focus * d_c * d_cosx * d_cosz) / (d_focus * d_a * d_sinz + d_c * d_y * d_cosx + d_b * d_y * d_sinx + d_focus * d_b * d_cosx * d_cosz - d_focus * d_c * d_cosz * d_sinx);
			}
			else
			{
				// Calculating the point we need
                Points[i_pointid].X = -(z0 * d_a * d_x * d_cosx - x0 * d_c * d_x * d_cosx + y0 * d_a * d_x * d_sinx - x0 * d_b * d_x * d_sinx - y0 * d_focus * d_a * d_cosx * d_sinz + x0 * d_focus * d_b * d_cosx * d_sinz + z0 * d_focus * d_a * d_sinx * d_sinz - x0 * d_focus * d_c * d_sinx * d_sinz) / (d_focus * d_a * d_cosz + d_c * d_x * d_cosx + d_b * d_x * d_sinx + d_focus * d_c * d_sinx * d_sinz - d_focus * d_b * d_cosx * d_sinz);
                Points[i_pointid].Y = (y0 * d_focus * d_a * d_cosz - x0 * d_focus * d_b * d_cosz - z0 * d_b * d_x * d_cosx + y0 * d_c * d_x * d_cosx - z0 * d_focus * d_b * d_sinx * d_sinz + y0 * d_focus * d_c * d_sinx * d_sinz) / (d_focus * d_a * d_cosz + d_c * d_x * d_cosx + d_b * d_x * d_sinx + d_focus * d_c * d_sinx * d_sinz - d_focus * d_b * d_cosx * d_sinz);
                Points[i_pointid].Z = (z0 * d_focus * d_a * d_cosz - x0 * d_focus * d_c * d_cosz + z0 * d_b * d_x * d_sinx - y0 * d_c * d_x * d_sinx - z0 * d_focus * d_b * d_cosx * d_sinz + y0 * d_focus * d_c * d_cosx * d_sinz) / (d_focus * d_a * d_cosz + d_c * d_x * d_cosx + d_b * d_x * d_sinx + d_focus * d_c * d_sinx * d_sinz - d_focus * d_b * d_cosx * d_sinz);
			}
		}

		#region Old calc
		/// <summary>
		/// Calculates the X or Z coordinate of the point based on its screen coordinates. Intended for all AR measurements except height measurements.
		/// </summary>
		public double OnPlaneMeasurement(double d_xpxoffset, double d_ypxoffset, double d_anglex, double d_anglez, double d_focus, double d_refheight)
		{
			/* THIS METHOD WORKS ONLY WITH A PLANE THAT HAS NORMAL X AND Z EQUAL TO 0, WHILE Y =! 0 */
			
			int i_startpointid; // First point we'll be using to calculate the X-coord
			int i_measuredpoints; // Number of just measured points (so they can be adjusted)
            double d_result,d_x,d_y; // point we are calculating
            double d_a,d_b,d_c; // plane normal 
            double d_d4; // constant part of plane formula
            double d_x3,d_y3,d_z3; // reference height

					// Variables used to calculate actual point: 
				d_a = 0;
				d_b = 1;
				d_c = 0;
				d_x3 = 0; //fixed on ground-level only for this method
				d_y3 = d_refheight;
				d_z3 = 0;//fixed on ground-level only for this method
				d_d4 = -d_a * d_x3-d_b * d_y3-d_c * d_z3;
				
				// Only the two most recently added points are recomputed. Earlier points are left
				// untouched.
				i_startpointid = Points.Count - 2;
				
				i_measuredpoints = Points.Count;
			
			// screen angle at the moment of capture
				d_anglex-=Calibration.AngleXOffset;
				d_anglez-=Calibration.AngleZOffset;
				double d_cosx = Math.Cos(d_anglex);
				double d_cosz = Math.Cos(d_anglez);
				double d_sinx = Math.Sin(d_anglex);
				double d_sinz = Math.Sin(d_anglez);
			
				// loop through calculation for all points
				for(int i_pointid = i_startpointid;i_pointid<i_measuredpoints;i_pointid++)
				{
					// the point in screen coordinates (relative to the center)
					d_x = (Points[i_pointid].GroundU - d_xpxoffset);
					d_y = -1*(Points[i_pointid].GroundV - d_ypxoffset);
				
					// Calculating the point we need
                    Points[i_pointid].X = d_d4 * (d_x * d_cosz + d_y * d_sinz) / (d_focus * d_c * d_cosx - d_a * d_x * d_cosz + d_focus * d_b * d_sinx - d_a * d_y * d_sinz + d_b * d_x * d_cosx * d_sinz + d_c * d_y * d_cosz * d_sinx - d_c * d_x * d_sinx * d_sinz - d_b * d_y * d_cosx * d_cosz);
                    Points[i_pointid].Y = -(d_d4 * (d_focus * d_sinx - d_y * d_cosx * d_cosz + d_x * d_cosx * d_sinz)) / (d_focus * d_c * d_cosx - d_a * d_x * d_cosz + d_focus * d_b * d_sinx - d_a * d_y * d_sinz + d_b * d_x * d_cosx * d_sinz + d_c * d_y * d_cosz * d_sinx - d_c * d_x * d_sinx * d_sinz - d_b * d_y * d_cosx * d_cosz);
                    Points[i_pointid].Z = -(d_d4 * (d_focus * d_cosx + d_y * d_cosz * d_sinx - d_x * d_sinx * d_sinz)) / (d_focus * d_c * d_cosx - d_a * d_x * d_cosz + d_focus * d_b * d_sinx - d_a * d_y * d_sinz + d_b * d_x * d_cosx * d_sinz + d_c * d_y * d_cosz * d_sinx - d_c * d_x * d_sinx * d_sinz - d_b * d_y * d_cosx * d_cosz);
				}
			
				// Calculate length out of the just measured points
				d_result = Math.Sqrt(Math.Pow(Points[i_startpointid+1].X - Points[i_startpointid].X, 2) + Math.Pow(Points[i_startpointid+1].Z - Points[i_startpointid].Z, 2));
				d_result = Math.Round(d_result, 2);
				return d_result;
		}
		
		/// <summary>
		/// Another version of measurement that calculates the X or Z coordinate of the point based on its screen coordinates. Intended for all AR measurements except height measurements.
		/// </summary>
		public double OnPlaneMeasurement(double d_xpxoffset, double d_ypxoffset, MeasurementImage mi_measurement, double d_refheight, double[] d_normal)
		{
			int i_startpointid; // First point we'll be using to calculate the X-coord
			int i_measuredpoints; // Number of just measured points (so they can be adjusted)
            double d_result,d_x,d_y; // point we are calculating
            double d_a,d_b,d_c; // plane normal
            double d_d4; // constant part of plane formula
            double d_x3,d_y3,d_z3; // reference height

				// Variables used to calculate actual point: 
				d_a = d_normal[0];
				d_b = d_normal[1];
				d_c = d_normal[2];
				d_x3 = (mi_measurement.Plane1.X + mi_measurement.Plane2.X) / 2;
				d_y3 = d_refheight;
				d_z3 = (mi_measurement.Plane1.Z + mi_measurement.Plane2.Z) / 2;
				d_d4 = -d_a * d_x3-d_b * d_y3-d_c * d_z3;
				
				i_startpointid = Points.Count - 2;
				
				i_measuredpoints = Points.Count;
			
			// screen angle at the moment of capture
				double d_anglex = mi_measurement.AngleX - Calibration.AngleXOffset;
				double d_anglez = mi_measurement.AngleZ - Calibration.AngleZOffset;
				double d_cosx = Math.Cos(d_anglex);
				double d_cosz = Math.Cos(d_anglez);
				double d_sinx = Math.Sin(d_anglex);
				double d_sinz = Math.Sin(d_anglez);
				double d_focus = mi_measurement.Focus;
			
			// loop through calculation for all points
				for(int i_pointid = i_startpointid;i_pointid<i_measuredpoints;i_pointid++)
				{
					// the point in screen coordinates (relative to the center)
					d_x = (Points[i_pointid].GroundU - d_xpxoffset);
					d_y = -1*(Points[i_pointid].GroundV - d_ypxoffset);
				
					// Calculating the point we need
                    Points[i_pointid].X = d_d4 * (d_x * d_cosz + d_y * d_sinz) / (d_focus * d_c * d_cosx - d_a * d_x * d_cosz + d_focus * d_b * d_sinx - d_a * d_y * d_sinz + d_b * d_x * d_cosx * d_sinz + d_c * d_y * d_cosz * d_sinx - d_c * d_x * d_sinx * d_sinz - d_b * d_y * d_cosx * d_cosz);
                    Points[i_pointid].Y = -(d_d4 * (d_focus * d_sinx - d_y * d_cosx * d_cosz + d_x * d_cosx * d_sinz)) / (d_focus * d_c * d_cosx - d_a * d_x * d_cosz + d_focus * d_b * d_sinx - d_a * d_y * d_sinz + d_b * d_x * d_cosx * d_sinz + d_c * d_y * d_cosz * d_sinx - d_c * d_x * d_sinx * d_sinz - d_b * d_y * d_cosx * d_cosz);
                    Points[i_pointid].Z = -(d_d4 * (d_focus * d_cosx + d_y * d_cosz * d_sinx - d_x * d_sinx * d_sinz)) / (d_focus * d_c * d_cosx - d_a * d_x * d_cosz + d_focus * d_b * d_sinx - d_a * d_y * d_sinz + d_b * d_x * d_cosx * d_sinz + d_c * d_y * d_cosz * d_sinx - d_c * d_x * d_sinx * d_sinz - d_b * d_y * d_cosx * d_cosz);
				}
			
				// Calculate length out of the just measured points
				d_result = Math.Sqrt(Math.Pow(Points[i_startpointid+1].X - Points[i_startpointid].X, 2) + Math.Pow(Points[i_startpointid+1].Y - Points[i_startpointid].Y, 2) + Math.Pow(Points[i_startpointid+1].Z - Points[i_startpointid].Z, 2));
				d_result = Math.Round(d_result, 2);
				return d_result;
		}
		
		/// <summary>
		/// Calculates the Y coordinate of the point based on its screen coordinates. Intended for height measurements only (because Y coordinate is defined by this).
		/// </summary>
		public double Normal2PlaneMeasurement(double d_xpxoffset, double d_ypxoffset, double d_anglex, double d_anglez, double d_focus, double d_refheight)
		{
			int i_startpointid; // First point we'll be using to calculate the X or Z coordinates
			int i_measuredpoints; // Number of just measured points (so they can be adjusted)
            double d_result,d_x,d_y; // point we are calculating
            double d_a,d_b,d_c; // plane normal 
            double d_d4; // constant part of plane formula
            double d_x3,d_y3,d_z3; // reference height

				// Variables used to calculate actual point: 
				d_a = 0;
				d_b = 1; //fixed on ground-level only for this method
				d_c = 0;
				d_x3 = 0;//fixed on ground-level only for this method
				d_y3 = d_refheight;
				d_z3 = 0;//fixed on ground-level only for this method
				d_d4 = -d_a * d_x3-d_b * d_y3-d_c * d_z3;
				
				// starpoint id we use to calculate the X and Zs
				i_startpointid = Points.Count - 2;
				
				// Number of measured points in this measurement we can adjust
				i_measuredpoints = Points.Count;
			
			// screen angle at the moment of capture
				d_anglex-=Calibration.AngleXOffset;
				d_anglez-=Calibration.AngleZOffset;
				double d_cosx = Math.Cos(d_anglex);
				double d_cosz = Math.Cos(d_anglez);
				double d_sinx = Math.Sin(d_anglex);
				double d_sinz = Math.Sin(d_anglez);
			
			// loop through calculation for just measured points
				for(int i_pointid = i_startpointid;i_pointid<i_measuredpoints;i_pointid++)
				{
					// the point in screen coordinates (relative to the center)
					d_x = (Points[i_pointid].GroundU - d_xpxoffset);
					d_y = -1*(Points[i_pointid].GroundV - d_ypxoffset);
					
				// The very first point is calculated on the reference plane
					if(i_pointid == i_startpointid)
					{
                        Points[i_pointid].X = d_d4 * (d_x * d_cosz + d_y * d_sinz) / (d_focus * d_c * d_cosx - d_a * d_x * d_cosz + d_focus * d_b * d_sinx - d_a * d_y * d_sinz + d_b * d_x * d_cosx * d_sinz + d_c * d_y * d_cosz * d_sinx - d_c * d_x * d_sinx * d_sinz - d_b * d_y * d_cosx * d_cosz);
                        Points[i_pointid].Y = -(d_d4 * (d_focus * d_sinx - d_y * d_cosx * d_cosz + d_x * d_cosx * d_sinz)) / (d_focus * d_c * d_cosx - d_a * d_x * d_cosz + d_focus * d_b * d_sinx - d_a * d_y * d_sinz + d_b * d_x * d_cosx * d_sinz + d_c * d_y * d_cosz * d_sinx - d_c * d_x * d_sinx * d_sinz - d_b * d_y * d_cosx * d_cosz);
                        Points[i_pointid].Z = -(d_d4 * (d_focus * d_cosx + d_y * d_cosz * d_sinx - d_x * d_sinx * d_sinz)) / (d_focus * d_c * d_cosx - d_a * d_x * d_cosz + d_focus * d_b * d_sinx - d_a * d_y * d_sinz + d_b * d_x * d_cosx * d_sinz + d_c * d_y * d_cosz * d_sinx - d_c * d_x * d_sinx * d_sinz - d_b * d_y * d_cosx * d_cosz);
					}
					else // Calculating the second point
					{
						double d_x0 = (double)Points[i_startpointid].X;
						double d_z0 = (double)Points[i_startpointid].Z;
						
						// Sharing X and Z with the base point forces the second point onto the
						// vertical line through it, so only Y is solved.
						Points[i_pointid].X = d_x0;
						Points[i_pointid].Z = d_z0;
						
						if(Math.Abs(d_anglez/3.14159 * 180) < Calibration.AngleZTol)
						{
                            // This is the same angle tolerance switch as in PointYCoord,
                            // simplified for the normal (0, 1, 0).
                            Points[i_pointid].Y = -(d_x0 * d_focus * d_sinz + d_z0 * d_y * d_cosx - d_z0 * d_focus * d_cosz * d_sinx) / (d_y * d_sinx + d_focus * d_cosx * d_cosz);
						}
						else
						{
                            Points[i_pointid].Y = -(d_z0 * d_x * d_cosx + d_x0 * d_focus * d_cosz + d_z0 * d_focus * d_sinx * d_sinz) / (d_x * d_sinx - d_focus * d_cosx * d_sinz);
						}
					}
				}
			
				// Calculate the length of the height measurements
				d_result = Math.Sqrt(Math.Pow(Points[i_startpointid+1].Y - Points[i_startpointid].Y, 2));
				d_result = Math.Round(d_result, 2);
				return d_result;
		}
		
		/// <summary>
		/// Another version of height measurement calculating that uses a different method to calculate the X or Z coordinate.
		/// </summary>
		public double Normal2PlaneMeasurement(double d_xpxoffset, double d_ypxoffset, MeasurementImage mi_measurement, double d_refheight, double[] d_normal)
		{
			int i_startpointid; // First point we'll be using to calculate the X or Z coordinates
			int i_measuredpoints; // Number of just measured points (so they can be adjusted)
            double d_result,d_x,d_y; // point we are calculating
            double d_a,d_b,d_c; // plane normal 
            double d_d4; // constant part of plane formula
            double d_x3,d_y3,d_z3; // reference height

				// Variables used to calculate actual point: 
				d_a = d_normal[0];
				d_b = d_normal[1];
				d_c = d_normal[2];
				d_x3 = (mi_measurement.Plane1.X + mi_measurement.Plane2.X) / 2;
				d_y3 = d_refheight;
				d_z3 = (mi_measurement.Plane1.Z + mi_measurement.Plane2.Z) / 2;
				d_d4 = -d_a * d_x3-d_b * d_y3-d_c * d_z3;
				
				// starpoint id we use to calculate the X and Zs
				i_startpointid = Points.Count - 2;
				
				// Number of measured points in this measurement we can adjust
				i_measuredpoints = Points.Count;
			
			// screen angle at the moment of capture
				double d_anglex = mi_measurement.AngleX - Calibration.AngleXOffset;
				double d_anglez = mi_measurement.AngleZ - Calibration.AngleZOffset;
				double d_cosx = Math.Cos(d_anglex);
				double d_cosz = Math.Cos(d_anglez);
				double d_sinx = Math.Sin(d_anglex);
				double d_sinz = Math.Sin(d_anglez);
				double d_focus = mi_measurement.Focus;
			
			// loop through calculation for all points
				for(int i_pointid = i_startpointid;i_pointid<i_measuredpoints;i_pointid++)
				{
					// the point in screen coordinates (relative to the center)
					d_x = (Points[i_pointid].GroundU - d_xpxoffset);
					d_y = -1*(Points[i_pointid].GroundV - d_ypxoffset);
					
				// The very first point is calculated on the reference plane
					if(i_pointid == i_startpointid)
					{
						// Calculating the point we need
                        Points[i_pointid].X = d_d4 * (d_x * d_cosz + d_y * d_sinz) / (d_focus * d_c * d_cosx - d_a * d_x * d_cosz + d_focus * d_b * d_sinx - d_a * d_y * d_sinz + d_b * d_x * d_cosx * d_sinz + d_c * d_y * d_cosz * d_sinx - d_c * d_x * d_sinx * d_sinz - d_b * d_y * d_cosx * d_cosz);
                        Points[i_pointid].Y = -(d_d4 * (d_focus * d_sinx - d_y * d_cosx * d_cosz + d_x * d_cosx * d_sinz)) / (d_focus * d_c * d_cosx - d_a * d_x * d_cosz + d_focus * d_b * d_sinx - d_a * d_y * d_sinz + d_b * d_x * d_cosx * d_sinz + d_c * d_y * d_cosz * d_sinx - d_c * d_x * d_sinx * d_sinz - d_b * d_y * d_cosx * d_cosz);
                        Points[i_pointid].Z = -(d_d4 * (d_focus * d_cosx + d_y * d_cosz * d_sinx - d_x * d_sinx * d_sinz)) / (d_focus * d_c * d_cosx - d_a * d_x * d_cosz + d_focus * d_b * d_sinx - d_a * d_y * d_sinz + d_b * d_x * d_cosx * d_sinz + d_c * d_y * d_cosz * d_sinx - d_c * d_x * d_sinx * d_sinz - d_b * d_y * d_cosx * d_cosz);
					}
					else // Calculating the second point
					{
						double d_x0 = (double)Points[i_startpointid].X;
						double d_y0 = (double)Points[i_startpointid].Y;
						double d_z0 = (double)Points[i_startpointid].Z;
						
						// These assignments are fully overwritten by either branch below. They
						// only hold for the instant before the solve.
						Points[i_pointid].X = d_x0;
						Points[i_pointid].Y = d_y0;
						Points[i_pointid].Z = d_z0;
						
						if(Math.Abs(d_anglez/3.14159 * 180) < Calibration.AngleZTol)
						{
                            Points[i_pointid].X = -(d_z0 * d_a * d_y * d_cosx - d_x0 * d_c * d_y * d_cosx + d_y0 * d_a * d_y * d_sinx - d_x0 * d_b * d_y * d_sinx + d_y0 * d_focus * d_a * d_cosx * d_cosz - d_x0 * d_focus * d_b * d_cosx * d_cosz - d_z0 * d_focus * d_a * d_cosz * d_sinx + d_x0 * d_focus * d_c * d_cosz * d_sinx) / (d_focus * d_a * d_sinz + d_c * d_y * d_cosx + d_b * d_y * d_sinx + d_focus * d_b * d_cosx * d_cosz - d_focus * d_c * d_cosz * d_sinx);
                            Points[i_pointid].Y = (d_y0 * d_focus * d_a * d_sinz - d_x0 * d_focus * d_b * d_sinz - d_z0 * d_b * d_y * d_cosx + d_y0 * d_c * d_y * d_cosx + d_z0 * d_focus * d_b * d_cosz * d_sinx - d_y0 * d_focus * d_c * d_cosz * d_sinx) / (d_focus * d_a * d_sinz + d_c * d_y * d_cosx + d_b * d_y * d_sinx + d_focus * d_b * d_cosx * d_cosz - d_focus * d_c * d_cosz * d_sinx);
                            Points[i_pointid].Z = (d_z0 * d_focus * d_a * d_sinz - d_x0 * d_focus * d_c * d_sinz + d_z0 * d_b * d_y * d_sinx - d_y0 * d_c * d_y * d_sinx + d_z0 * d_focus * d_b * d_cosx * d_cosz - d_y0 * d_focus * d_c * d_cosx * d_cosz) / (d_focus * d_a * d_sinz + d_c * d_y * d_cosx + d_b * d_y * d_sinx + d_focus * d_b * d_cosx * d_cosz - d_focus * d_c * d_cosz * d_sinx);
						}
						else
						{
                            Points[i_pointid].X = -(d_z0 * d_a * d_x * d_cosx - d_x0 * d_c * d_x * d_cosx + d_y0 * d_a * d_x * d_sinx - d_x0 * d_b * d_x * d_sinx - d_y0 * d_focus * d_a * d_cosx * d_sinz + d_x0 * d_focus * d_b * d_cosx * d_sinz + d_z0 * d_focus * d_a * d_sinx * d_sinz - d_x0 * d_focus * d_c * d_sinx * d_sinz) / (d_focus * d_a * d_cosz + d_c * d_x * d_cosx + d_b * d_x * d_sinx + d_focus * d_c * d_sinx * d_sinz - d_focus * d_b * d_cosx * d_sinz);
                            Points[i_pointid].Y = (d_y0 * d_focus * d_a * d_cosz - d_x0 * d_focus * d_b * d_cosz - d_z0 * d_b * d_x * d_cosx + d_y0 * d_c * d_x * d_cosx - d_z0 * d_focus * d_b * d_sinx * d_sinz + d_y0 * d_focus * d_c * d_sinx * d_sinz) / (d_focus * d_a * d_cosz + d_c * d_x * d_cosx + d_b * d_x * d_sinx + d_focus * d_c * d_sinx * d_sinz - d_focus * d_b * d_cosx * d_sinz);
                            Points[i_pointid].Z = (d_z0 * d_focus * d_a * d_cosz - d_x0 * d_focus * d_c * d_cosz + d_z0 * d_b * d_x * d_sinx - d_y0 * d_c * d_x * d_sinx - d_z0 * d_focus * d_b * d_cosx * d_sinz + d_y0 * d_focus * d_c * d_cosx * d_sinz) / (d_focus * d_a * d_cosz + d_c * d_x * d_cosx + d_b * d_x * d_sinx + d_focus * d_c * d_sinx * d_sinz - d_focus * d_b * d_cosx * d_sinz);
						}
					}
				}
			
				// Calculate the length of the height measurements
				d_result = Math.Sqrt(Math.Pow(Points[i_startpointid+1].X - Points[i_startpointid].X, 2) + Math.Pow(Points[i_startpointid+1].Y - Points[i_startpointid].Y, 2) + Math.Pow(Points[i_startpointid+1].Z - Points[i_startpointid].Z, 2));
				d_result = Math.Round(d_result, 2);
				return d_result;
			}
		#endregion
    }
}
