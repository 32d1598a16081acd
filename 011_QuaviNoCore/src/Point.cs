namespace QuaviNo.Core
{
	/// <summary>
	///  Point class
	/// </summary>
	public class Point
	{
		/// <summary>
		/// Screen-space tap position in pixels, as read by Measurement before it is centred on the
		/// image.
		/// </summary>
		private double d_groundu;
		private double d_groundv;
		/// <summary>
		/// World coordinates are written by Measurement from GroundU and GroundV, so setting them
		/// directly is overwritten by the next recalculation.
		/// </summary>
		private double d_x;
		private double d_y;
		private double d_z;
        private double d_stderror;
        private bool b_inplane;

		/// <summary>
		/// Property GroundU
		/// Gets or sets the u coordinates (image coordinates)
		/// </summary>
		public double GroundU
		{
			get { return d_groundu; }
			set { d_groundu = value; }
		}
		
		/// <summary>
		/// Property GroundV
		/// Gets or sets the v coordinates (image coordinates)
		/// </summary>
		public double GroundV
		{
			get { return d_groundv; }
			set { d_groundv = value; }
		}
		/// <summary>
		/// Property X
		/// Gets or sets the x coordinates (world coordinates)
		/// </summary>
		public double X
		{
			get { return d_x; }
			set { d_x = value; }
		}
		/// <summary>
		/// Property Y
		/// Gets or sets the y coordinates (world coordinates)
		/// </summary>
		public double Y
		{
			get { return d_y; }
			set { d_y = value; }
		}
		/// <summary>
		/// Property Z
		/// Gets or sets the z coordinates (world coordinates)
		/// </summary>
		public double Z
		{
			get { return d_z; }
			set { d_z = value; }
		}
        /// <summary>
        /// Property Inplane
        /// Gets or sets the the in plane property
        /// </summary>
        public bool InPlane
        {
            get { return b_inplane; }
            set { b_inplane = value; }
        }
        /// <summary>
        /// Property StdError
        /// Gets or sets the Standard Error property
        /// </summary>
        public double StdError
        {
            get { return d_stderror; }
            set { d_stderror = value; }
        }
		/// <summary>
		/// Leaves all coordinates at zero and InPlane false.
		/// </summary>
		public Point ()
		{
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public Point(double x, double y, double z)
		{
			d_x = x;
			d_y = y;
			d_z = z;
		}
	}
}
