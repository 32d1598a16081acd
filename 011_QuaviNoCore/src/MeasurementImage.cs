/*
 * Holds one measured photo's data and projects two of its image points from pixels into 3D. That
 * data is its Measurement list, camera tilt angles, focal length, reference height and unit,
 * stored totals and two points. Both geometry methods subtract the Calibration angle offsets and
 * centre the pixel coordinates on the supplied offsets, with V flipped so it grows upward. They
 * then intersect each pixel's ray with the horizontal plane Y = reference height. WallNormal does
 * this for both points of this image and returns the horizontal unit normal of the vertical wall
 * through them, while PlaneHeight places one point on that plane and raises the other vertically
 * above it, returning its Y. Both methods write the computed X, Y and Z back into the Point
 * objects they read, so Plane1 and Plane2 must be assigned before either is called.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using QuaviNo.Core.Contracts;

namespace QuaviNo.Core {
    /// <summary>
    /// Implements IBusinessEntity; every property below is a plain get/set over one field with no
    /// validation, so any value, null included, is stored as given.
    /// </summary>
    public class MeasurementImage : IBusinessEntity {
        /*class members*/
        private int i_id;
        private string s_name;
        private DateTime dt_date;
        /// <summary>
        /// Created empty by the constructor; the Measurements setter can replace it, including with
        /// null.
        /// </summary>
        private List<Measurement> lm_measurements;
        private MeasurementImage.ObjType ot_type;
        private MeasurementImage.MeasType mt_type;
        private double d_angleX;
        private double d_angleZ;
        private double d_focus;
        private double d_refheight;
        /// <summary>
        /// Unit text for the reference height, exposed as RefUnit; neither geometry method reads
        /// it.
        /// </summary>
        private string _sUnit;
        private string s_imagename;
        private string s_notes;
        /// <summary>
        /// Points whose GroundU and GroundV pixel coordinates the geometry methods read and whose
        /// X, Y and Z they overwrite.
        /// </summary>
        private Point p_plane1;
        private Point p_plane2;
        private bool b_issaved;
        /// <summary>
        /// The totals are only stored here; nothing in this class computes them.
        /// </summary>
        private double d_totlength;
        private double d_totarea;
        private double d_totvolume;
        /// <summary>
        /// MeasurementType holds one of these values; neither geometry method branches on it.
        /// </summary>
        public enum MeasType {
            ONGROUND,
            ONWALL,
            PARALLELGROUND
        }

        public enum ObjType {
            NULL,
            APPAREL,
            BUILDING,
            ELECTRONICS,
            FOOD,
            FURNITURE,
            GARDEN,
            HOME,
            HUMAN,
            PETS,
            SPORTS,
            TOYS,
            VEHICLES
        }

        /*class property functions */
        public int ID { get => i_id; set => i_id = value; }
        public string Name { get => s_name; set => s_name = value; }
        public DateTime Date { get => dt_date; set => dt_date = value; }
        public string Notes {
            get { return s_notes; }
            set { s_notes = value; }
        }
        public bool IsSaved {
            get { return b_issaved; }
            set { b_issaved = value; }
        }
        public List<Measurement> Measurements {
            get {
                return lm_measurements;
            }
            set {
                lm_measurements = value;
            }
        }

        public MeasType MeasurementType {
            get {
                return mt_type;
            }
            set {
                mt_type = value;
            }
        }

        public ObjType ObjectType {
            get {
                return ot_type;
            }
            set {
                ot_type = value;
            }
        }
        public string Image {
            get { return s_imagename; }
            set { s_imagename = value; }
        }

        public double TotalLength {
            get { return d_totlength; }
            set { d_totlength = value; }
        }
        public double TotalArea {
            get { return d_totarea; }
            set { d_totarea = value; }
        }
        public double TotalVolume {
            get { return d_totvolume; }
            set { d_totvolume = value; }
        }

        public double AngleX {
            get { return d_angleX; }
            set { d_angleX = value; }
        }

        public double AngleZ {
            get { return d_angleZ; }
            set { d_angleZ = value; }
        }

        public double Focus {
            get { return d_focus; }
            set { d_focus = value; }
        }

        public double RefHeight {
            get { return d_refheight; }
            set { d_refheight = value; }
        }

        public string RefUnit {
            get { return _sUnit; }
            set { _sUnit = value; }
        }

        public Point Plane1 {
            get { return p_plane1; }
            set { p_plane1 = value; }
        }

        public Point Plane2 {
            get { return p_plane2; }
            set { p_plane2 = value; }
        }

        /*constructor*/
        public MeasurementImage() {
            // Starting with an empty list lets callers add measurements at once; Plane1 and Plane2
            // stay null until assigned.
            lm_measurements = new List<Measurement>();
            IsSaved = false;
        }


        /*methods*/
        public double[] WallNormal(double d_xpxoffset, double d_ypxoffset, double d_anglex, double d_anglez, double d_focus, double d_refheight) {

            double[] d_wallnormal = new double[3];
            double d_u, d_v, a;

            // Reference plane b*x + c*y + d*z + a = 0 with normal (0, 1, 0) through (0,
            // d_refheight, 0), so a = -d_refheight; for d_refheight 1.5, a is -1.5. Here a is the
            // constant and b, c, d the normal.
            double b = 0;
            double c = 1;
            double d = 0;

            double x1 = 0;
            double y1 = d_refheight;
            double z1 = 0;
            a = -(b * x1 + c * y1 + d * z1);
            // Removes the calibrated mounting offsets; the sines and cosines below treat the
            // angles as radians.
            d_anglex = d_anglex - Calibration.AngleXOffset;
            d_anglez = d_anglez - Calibration.AngleZOffset;
            double cos_x = Math.Cos(d_anglex);
            double cos_z = Math.Cos(d_anglez);
            double sin_x = Math.Sin(d_anglex);
            double sin_z = Math.Sin(d_anglez);
            // The focal length used below is Calibration.Focus, replacing the value passed in.
            d_focus = Calibration.Focus;

            // Pixel position relative to the offsets, with V negated so it grows upward; GroundV
            // 100 and d_ypxoffset 240 give d_v 140.
            d_u = (double)Plane1.GroundU - d_xpxoffset;
            d_v = -1.0000 * ((double)Plane1.GroundV) + d_ypxoffset;
            // Ray-plane intersection. With b = d = 0 the shared denominator reduces to f*sin_x +
            // u*cos_x*sin_z - v*cos_x*cos_z; for a ray parallel to the plane it is zero, and
            // double division then gives infinity or NaN rather than an exception. Assigning
            // through the Plane1 getter changes the Point held by this image.
            Plane1.X = a * (d_u * cos_z + d_v * sin_z) / (d_focus * d * cos_x - b * d_u * cos_z + d_focus
            * c * sin_x - b * d_v * sin_z + c * d_u * cos_x * sin_z + d * d_v * cos_z * sin_x - d * d_u
           * sin_x * sin_z - c * d_v * cos_x * cos_z);
            // The numerator equals the denominator, so Y always comes out as -a, that is
            // d_refheight: the point lies on the reference plane.
            Plane1.Y = -(a * (d_focus * sin_x - d_v * cos_x * cos_z + d_u * cos_x * sin_z)) / (d_focus
            * d * cos_x - b * d_u * cos_z + d_focus * c * sin_x - b * d_v * sin_z + c * d_u * cos_x
            * sin_z + d * d_v * cos_z * sin_x - d * d_u * sin_x * sin_z - c * d_v * cos_x * cos_z);
            Plane1.Z = -(a * (d_focus * cos_x + d_v * cos_z * sin_x - d_u * sin_x * sin_z)) / (d_focus
            * d * cos_x - b * d_u * cos_z + d_focus * c * sin_x - b * d_v * sin_z + c * d_u * cos_x
            * sin_z + d * d_v * cos_z * sin_x - d * d_u * sin_x * sin_z - c * d_v * cos_x * cos_z);


            // Same projection for the second point, reusing the angle terms.
            d_u = (double)Plane2.GroundU - d_xpxoffset;
            d_v = -1.0000 * ((double)Plane2.GroundV) + d_ypxoffset;
            Plane2.X = a * (d_u * cos_z + d_v * sin_z) / (d_focus * d * cos_x - b * d_u * cos_z + d_focus
            * c * sin_x - b * d_v * sin_z + c * d_u * cos_x * sin_z + d * d_v * cos_z * sin_x - d * d_u
           * sin_x * sin_z - c * d_v * cos_x * cos_z);
            Plane2.Y = -(a * (d_focus * sin_x - d_v * cos_x * cos_z + d_u * cos_x * sin_z)) / (d_focus
            * d * cos_x - b * d_u * cos_z + d_focus * c * sin_x - b * d_v * sin_z + c * d_u * cos_x
            * sin_z + d * d_v * cos_z * sin_x - d * d_u * sin_x * sin_z - c * d_v * cos_x * cos_z);
            Plane2.Z = -(a * (d_focus * cos_x + d_v * cos_z * sin_x - d_u * sin_x * sin_z)) / (d_focus
            * d * cos_x - b * d_u * cos_z + d_focus * c * sin_x - b * d_v * sin_z + c * d_u * cos_x
            * sin_z + d * d_v * cos_z * sin_x - d * d_u * sin_x * sin_z - c * d_v * cos_x * cos_z);


            double d_sum_sqr, x_dif, z_dif;

            // Only the X-Z difference matters, since both points share Y = d_refheight.
            x_dif = Plane2.X - Plane1.X;
            z_dif = Plane2.Z - Plane1.Z;
            d_sum_sqr = Math.Sqrt(Math.Pow(z_dif, 2) + Math.Pow(x_dif, 2));


            // Rotating the horizontal direction by 90 degrees gives the wall normal. Plane1 at X
            // 0, Z 0 and Plane2 at X 3, Z 4 give length 5 and normal (0.8, 0, -0.6). Identical
            // points make the length 0, so components 0 and 2 become NaN.
            d_wallnormal[0] = z_dif / d_sum_sqr;
            d_wallnormal[1] = 0;
            d_wallnormal[2] = -x_dif / d_sum_sqr;

            return d_wallnormal;
        }

        /// <summary>
        /// Works only on mi_measurement, not on this instance, and takes the focal length from its
        /// Focus rather than from Calibration.
        /// </summary>
        public double PlaneHeight(double d_xpxoffset, double d_ypxoffset, MeasurementImage mi_measurement, double d_refheight) {
            double d_u, d_v;
            /* Planar normal of plane 1 */
            double d_normal_1_a = 0;
            double d_normal_1_b = 1;
            double d_normal_1_c = 0;

            /* Point on refrence plane */
            double x1 = 0;
            double y1 = d_refheight;
            double z1 = 0;

            double d;
            d = -(d_normal_1_a * x1 + d_normal_1_b * y1 + d_normal_1_c * z1); //Plane equation

            double d_focus = mi_measurement.Focus;
            double d_anglex = mi_measurement.AngleX - Calibration.AngleXOffset;
            double d_anglez = mi_measurement.AngleZ - Calibration.AngleZOffset;

            double cos_x = Math.Cos(d_anglex);
            double cos_z = Math.Cos(d_anglez);
            double sin_x = Math.Sin(d_anglex);
            double sin_z = Math.Sin(d_anglez);

            d_u = (double)mi_measurement.Plane1.GroundU - d_xpxoffset;
            d_v = -1.0000 * ((double)mi_measurement.Plane1.GroundV) + d_ypxoffset;

            // Projects Plane1 onto the reference plane as WallNormal does, so its Y becomes
            // d_refheight.
            mi_measurement.Plane1.X = d * (d_u * cos_z + d_v * sin_z) / (d_focus * d_normal_1_c * cos_x - d_normal_1_a * d_u * cos_z + d_focus
            * d_normal_1_b * sin_x - d_normal_1_a * d_v * sin_z + d_normal_1_b * d_u * cos_x * sin_z + d_normal_1_c * d_v * cos_z * sin_x - d_normal_1_c * d_u
            * sin_x * sin_z - d_normal_1_b * d_v * cos_x * cos_z);

            mi_measurement.Plane1.Y = -(d * (d_focus * sin_x - d_v * cos_x * cos_z + d_u * cos_x * sin_z)) / (d_focus
            * d_normal_1_c * cos_x - d_normal_1_a * d_u * cos_z + d_focus * d_normal_1_b * sin_x - d_normal_1_a * d_v * sin_z + d_normal_1_b * d_u * cos_x
            * sin_z + d_normal_1_c * d_v * cos_z * sin_x - d_normal_1_c * d_u * sin_x * sin_z - d_normal_1_b * d_v * cos_x * cos_z);

            mi_measurement.Plane1.Z = -(d * (d_focus * cos_x + d_v * cos_z * sin_x - d_u * sin_x * sin_z)) / (d_focus
            * d_normal_1_c * cos_x - d_normal_1_a * d_u * cos_z + d_focus * d_normal_1_b * sin_x - d_normal_1_a * d_v * sin_z + d_normal_1_b * d_u * cos_x
            * sin_z + d_normal_1_c * d_v * cos_z * sin_x - d_normal_1_c * d_u * sin_x * sin_z - d_normal_1_b * d_v * cos_x * cos_z);

            // Plane2's pixel coordinates only select its height; Plane2 itself is not projected
            // onto the ground.
            d_u = (double)mi_measurement.Plane2.GroundU - d_xpxoffset;
            d_v = -1.0000 * ((double)mi_measurement.Plane2.GroundV) + d_ypxoffset;

            // These hold Plane1's X, Y and Z, the ground point below Plane2.
            double y1plane = (double)mi_measurement.Plane1.X;
            double y2plane = (double)mi_measurement.Plane1.Y;
            double y3plane = (double)mi_measurement.Plane1.Z;

            // Seeds Plane2 with Plane1's position; either branch then overwrites all three
            // coordinates.
            mi_measurement.Plane2.X = y1plane;
            mi_measurement.Plane2.Y = y2plane;
            mi_measurement.Plane2.Z = y3plane;

            /* back projection in z-key */
            if (Math.Abs(d_anglez / 3.14159 * 180.000) < Calibration.AngleZTol) {
                // With normal (0, 1, 0) the X and Z formulas reduce to Plane1's X and Z, so Plane2
                // sits straight above or below Plane1; only Y depends on d_v, with denominator
                // v*sin_x + f*cos_x*cos_z.
                mi_measurement.Plane2.X = -(y3plane * d_normal_1_a * d_v * cos_x - y1plane * d_normal_1_c * d_v * cos_x + y2plane * d_normal_1_a * d_v * sin_x - y1plane * d_normal_1_b * d_v * sin_x
             + y2plane * d_focus * d_normal_1_a * cos_x * cos_z - y1plane * d_focus * d_normal_1_b * cos_x * cos_z - y3plane * d_focus * d_normal_1_a * cos_z * sin_x + y1plane * d_focus * d_normal_1_c * cos_z * sin_x)
             /   (d_focus * d_normal_1_a * sin_z + d_normal_1_c * d_v * cos_x + d_normal_1_b * d_v * sin_x + d_focus * d_normal_1_b * cos_x * cos_z - d_focus * d_normal_1_c * cos_z * sin_x);

                mi_measurement.Plane2.Y = (y2plane * d_focus * d_normal_1_a * sin_z - y1plane * d_focus * d_normal_1_b * sin_z - y3plane * d_normal_1_b * d_v * cos_x + y2plane * d_normal_1_c * d_v * cos_x
            + y3plane * d_focus * d_normal_1_b * cos_z * sin_x - y2plane * d_focus * d_normal_1_c * cos_z * sin_x) / (d_focus * d_normal_1_a * sin_z + d_normal_1_c * d_v * cos_x + d_normal_1_b * d_v * sin_x + d_focus * d_normal_1_b * cos_x * cos_z - d_focus * d_normal_1_c * cos_z * sin_x);

                mi_measurement.Plane2.Z = (y3plane * d_focus * d_normal_1_a * sin_z - y1plane * d_focus * d_normal_1_c * sin_z + y3plane * d_normal_1_b * d_v * sin_x - y2plane * d_normal_1_c * d_v * sin_x
                 + y3plane * d_focus * d_normal_1_b * cos_x * cos_z - y2plane * d_focus * d_normal_1_c * cos_x * cos_z) / (d_focus * d_normal_1_a * sin_z + d_normal_1_c * d_v * cos_x + d_normal_1_b * d_v * sin_x + d_focus * d_normal_1_b * cos_x * cos_z - d_focus * d_normal_1_c * cos_z * sin_x);


            }

            else {
                // Same intersection driven by d_u; X and Z again reduce to Plane1's, and the
                // denominator is u*sin_x - f*cos_x*sin_z.
                mi_measurement.Plane2.X = -(y3plane * d_normal_1_a * d_u * cos_x - y1plane * d_normal_1_c * d_u * cos_x + y2plane * d_normal_1_a * d_u * sin_x - y1plane * d_normal_1_b * d_u * sin_x
            - y2plane * d_focus * d_normal_1_a * cos_x * sin_z + y1plane * d_focus * d_normal_1_b * cos_x * sin_z + y3plane * d_focus * d_normal_1_a * sin_x * sin_z - y1plane * d_focus * d_normal_1_c * sin_x * sin_z)
            / (d_focus * d_normal_1_a * cos_z + d_normal_1_c * d_u * cos_x + d_normal_1_b * d_u * sin_x + d_focus * d_normal_1_c * sin_x * sin_z - d_focus * d_normal_1_b * cos_x * sin_z);

                mi_measurement.Plane2.Y = (y2plane * d_focus * d_normal_1_a * cos_z - y1plane * d_focus * d_normal_1_b * cos_z - y3plane * d_normal_1_b * d_u * cos_x + y2plane * d_normal_1_c * d_u * cos_x
           - y3plane * d_focus * d_normal_1_b * sin_x * sin_z + y2plane * d_focus * d_normal_1_c * sin_x * sin_z) / (d_focus * d_normal_1_a * cos_z + d_normal_1_c * d_u * cos_x + d_normal_1_b * d_u * sin_x + d_focus * d_normal_1_c * sin_x * sin_z - d_focus * d_normal_1_b * cos_x * sin_z);

                mi_measurement.Plane2.Z = (y3plane * d_focus * d_normal_1_a * cos_z - y1plane * d_focus * d_normal_1_c * cos_z + y3plane * d_normal_1_b * d_u * sin_x - y2plane * d_normal_1_c * d_u * sin_x
           - y3plane * d_focus * d_normal_1_b * cos_x * sin_z + y2plane * d_focus * d_normal_1_c * cos_x * sin_z) / (d_focus * d_normal_1_a * cos_z + d_normal_1_c * d_u * cos_x + d_normal_1_b * d_u * sin_x + d_focus * d_normal_1_c * sin_x * sin_z - d_focus * d_normal_1_b * cos_x * sin_z);

            }



            // The result is Plane2's Y in the frame where the reference plane lies at Y =
            // d_refheight; Plane2 keeps the computed coordinates after the call returns.
            double height = mi_measurement.Plane2.Y;


            return height;

        }
    }
}
