// Stand-in for the Android platform: the stand-in device's accelerometer and magnetometer. The
// runner's `sensor accelerometer|magnetic <x> <y> <z>` sets what a sensor reads (m/s², µT, in the
// device's axes); while an app listens, each listener gets the sensor's reading every 20 ms, as at
// SensorDelay.Game. The rotation maths are Android's own formulas.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using StandIn;

namespace Android.Hardware
{
    public enum SensorType
    {
        Accelerometer = 1,
        MagneticField = 2,
    }

    public enum SensorDelay
    {
        Fastest = 0,
        Game = 1,
        Ui = 2,
        Normal = 3,
    }

    public enum SensorStatus
    {
        Unreliable = 0,
        AccuracyLow = 1,
        AccuracyMedium = 2,
        AccuracyHigh = 3,
    }

    public enum Axis
    {
        X = 1,
        Y = 2,
        Z = 3,
        MinusX = 129,
        MinusY = 130,
        MinusZ = 131,
    }

    public class Sensor : Java.Lang.Object
    {
        internal Sensor(SensorType type)
        {
            Type = type;
        }

        public SensorType Type { get; private set; }
    }

    public class SensorEvent : Java.Lang.Object
    {
        internal SensorEvent(Sensor sensor, float[] values)
        {
            Sensor = sensor;
            Values = values;
        }

        public Sensor Sensor { get; private set; }

        public IList<float> Values { get; private set; }
    }

    public interface ISensorEventListener
    {
        void OnSensorChanged(SensorEvent e);
    }

    public class SensorManager : Java.Lang.Object
    {
        const int Period = 20;
        static readonly Dictionary<SensorType, float[]> readings = new Dictionary<SensorType, float[]>();
        static SensorManager current;

        readonly Context app = Application.Context;
        readonly List<(ISensorEventListener listener, Sensor sensor)> registered = new List<(ISensorEventListener, Sensor)>();
        bool ticking;

        SensorManager()
        {
        }

        /// <summary>The sensor service of the running app.</summary>
        internal static SensorManager Service
        {
            get
            {
                if (current == null || current.app != Application.Context)
                    current = new SensorManager();
                return current;
            }
        }

        public Sensor GetDefaultSensor(SensorType type)
        {
            return new Sensor(type);
        }

        public bool RegisterListener(ISensorEventListener listener, Sensor sensor, SensorDelay rate)
        {
            registered.Add((listener, sensor));
            if (!ticking)
            {
                ticking = true;
                Loop.PostDelayed(Tick, Period);
            }
            return true;
        }

        public void UnregisterListener(ISensorEventListener listener)
        {
            registered.RemoveAll(r => r.listener == listener);
        }

        void Tick()
        {
            if (app != Application.Context || registered.Count == 0)
            {
                ticking = false;
                return;
            }
            foreach (var (listener, sensor) in registered.ToList())
            {
                float[] values;
                lock (readings)
                    if (!readings.TryGetValue(sensor.Type, out values))
                        continue;
                if (registered.Contains((listener, sensor)))
                    listener.OnSensorChanged(new SensorEvent(sensor, (float[])values.Clone()));
            }
            Loop.PostDelayed(Tick, Period);
        }

        internal static string Read(string[] words)
        {
            var rest = words.Length > 2 ? words[2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
            var type = words[1].StartsWith("acc") ? SensorType.Accelerometer : words[1].StartsWith("mag") ? SensorType.MagneticField : (SensorType)0;
            if (type == 0 || rest.Length != 3)
                throw new ArgumentException("sensor accelerometer|magnetic <x> <y> <z>");
            lock (readings)
                readings[type] = rest.Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            return null;
        }

        /// <summary>The rotation from the device's axes to the world's (east, north, up), from gravity and the magnetic field.</summary>
        public static bool GetRotationMatrix(float[] R, float[] I, float[] gravity, float[] geomagnetic)
        {
            float ax = gravity[0], ay = gravity[1], az = gravity[2];
            if (ax * ax + ay * ay + az * az < 0.01f * 9.81f * 9.81f)
                return false;
            float ex = geomagnetic[0], ey = geomagnetic[1], ez = geomagnetic[2];
            float hx = ey * az - ez * ay, hy = ez * ax - ex * az, hz = ex * ay - ey * ax;
            var normH = (float)Math.Sqrt(hx * hx + hy * hy + hz * hz);
            if (normH < 0.1f)
                return false;
            hx /= normH;
            hy /= normH;
            hz /= normH;
            var normA = (float)Math.Sqrt(ax * ax + ay * ay + az * az);
            ax /= normA;
            ay /= normA;
            az /= normA;
            float mx = ay * hz - az * hy, my = az * hx - ax * hz, mz = ax * hy - ay * hx;
            if (R != null)
            {
                R[0] = hx; R[1] = hy; R[2] = hz;
                R[3] = mx; R[4] = my; R[5] = mz;
                R[6] = ax; R[7] = ay; R[8] = az;
            }
            return true;
        }

        /// <summary>The same rotation with the device's X and Y axes put on the given axes (inR may be outR).</summary>
        public static bool RemapCoordinateSystem(float[] inR, Axis X, Axis Y, float[] outR)
        {
            int x = (int)X, y = (int)Y;
            if ((x & 0x7C) != 0 || (y & 0x7C) != 0 || (x & 3) == 0 || (y & 3) == 0 || (x & 3) == (y & 3))
                return false;
            var z = x ^ y;
            int xi = (x & 3) - 1, yi = (y & 3) - 1, zi = (z & 3) - 1;
            if ((xi ^ (zi + 1) % 3 | yi ^ (zi + 2) % 3) != 0)
                z ^= 0x80;
            bool sx = x >= 0x80, sy = y >= 0x80, sz = z >= 0x80;
            var r = (float[])inR.Clone();
            for (var j = 0; j < 3; j++)
                for (var i = 0; i < 3; i++)
                {
                    if (xi == i) outR[j * 3 + i] = sx ? -r[j * 3] : r[j * 3];
                    if (yi == i) outR[j * 3 + i] = sy ? -r[j * 3 + 1] : r[j * 3 + 1];
                    if (zi == i) outR[j * 3 + i] = sz ? -r[j * 3 + 2] : r[j * 3 + 2];
                }
            return true;
        }

        /// <summary>Azimuth, pitch and roll in radians.</summary>
        public static float[] GetOrientation(float[] R, float[] values)
        {
            values[0] = (float)Math.Atan2(R[1], R[4]);
            values[1] = (float)Math.Asin(-R[7]);
            values[2] = (float)Math.Atan2(-R[6], R[8]);
            return values;
        }
    }
}

namespace StandIn
{
    public static partial class Device
    {
        static readonly bool sensing = AddCommand("sensor", Android.Hardware.SensorManager.Read);
    }
}
