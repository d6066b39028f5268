// Stand-in for the Gavaghan.Geodesy library, which NuGet does not serve here. It offers only the
// members PackRatFinder calls, and works the distance and azimuths out with Vincenty's inverse
// method on the WGS84 ellipsoid, written from the published formula.
using System;

namespace Gavaghan.Geodesy
{
    /// <summary>
    /// An angle in degrees.
    /// </summary>
    public struct Angle
    {
        public Angle(double degrees)
        {
            Degrees = degrees;
        }

        public double Degrees { get; }

        internal double Radians => Degrees * Math.PI / 180.0;
    }

    /// <summary>
    /// A reference ellipsoid given by its semi-major axis in metres and its flattening.
    /// </summary>
    public class Ellipsoid
    {
        public static readonly Ellipsoid WGS84 = new Ellipsoid(6378137.0, 1.0 / 298.257223563);

        private Ellipsoid(double semiMajorAxis, double flattening)
        {
            SemiMajorAxis = semiMajorAxis;
            Flattening = flattening;
        }

        internal double SemiMajorAxis { get; }
        internal double Flattening { get; }
    }

    public class GlobalCoordinates
    {
        public GlobalCoordinates(Angle latitude, Angle longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        internal Angle Latitude { get; }
        internal Angle Longitude { get; }
    }

    /// <summary>
    /// Coordinates with an elevation in metres.
    /// </summary>
    public class GlobalPosition
    {
        public GlobalPosition(GlobalCoordinates coordinates, double elevation)
        {
            Coordinates = coordinates;
            Elevation = elevation;
        }

        internal GlobalCoordinates Coordinates { get; }
        internal double Elevation { get; }
    }

    public class GeodeticMeasurement
    {
        internal GeodeticMeasurement(double ellipsoidalDistance, double elevationChange, Angle azimuth, Angle reverseAzimuth)
        {
            ElevationChange = elevationChange;
            PointToPointDistance = Math.Sqrt(ellipsoidalDistance * ellipsoidalDistance + elevationChange * elevationChange);
            Azimuth = azimuth;
            ReverseAzimuth = reverseAzimuth;
        }

        /// <summary>
        /// Distance in metres, the elevation change included.
        /// </summary>
        public double PointToPointDistance { get; }

        /// <summary>
        /// Elevation of the second position less that of the first, in metres.
        /// </summary>
        public double ElevationChange { get; }

        /// <summary>
        /// Heading from the first position towards the second, 0 to 360 degrees.
        /// </summary>
        public Angle Azimuth { get; }

        /// <summary>
        /// Heading from the second position back towards the first, 0 to 360 degrees.
        /// </summary>
        public Angle ReverseAzimuth { get; }
    }

    public class GeodeticCalculator
    {
        public GeodeticMeasurement CalculateGeodeticMeasurement(Ellipsoid ellipsoid, GlobalPosition start, GlobalPosition end)
        {
            double a = ellipsoid.SemiMajorAxis;
            double f = ellipsoid.Flattening;
            double b = (1.0 - f) * a;

            double L = end.Coordinates.Longitude.Radians - start.Coordinates.Longitude.Radians;
            double U1 = Math.Atan((1.0 - f) * Math.Tan(start.Coordinates.Latitude.Radians));
            double U2 = Math.Atan((1.0 - f) * Math.Tan(end.Coordinates.Latitude.Radians));
            double sinU1 = Math.Sin(U1), cosU1 = Math.Cos(U1);
            double sinU2 = Math.Sin(U2), cosU2 = Math.Cos(U2);

            double lambda = L;
            double sinLambda = 0, cosLambda = 1;
            double sinSigma = 0, cosSigma = 1, sigma = 0;
            double cosSqAlpha = 1, cos2SigmaM = 0;

            // Iterate lambda, the longitude difference on the auxiliary sphere, until it settles.
            for (int i = 0; i < 200; i++)
            {
                sinLambda = Math.Sin(lambda);
                cosLambda = Math.Cos(lambda);
                double t1 = cosU2 * sinLambda;
                double t2 = cosU1 * sinU2 - sinU1 * cosU2 * cosLambda;
                sinSigma = Math.Sqrt(t1 * t1 + t2 * t2);
                if (sinSigma == 0)
                {
                    // The two points coincide.
                    return new GeodeticMeasurement(0, end.Elevation - start.Elevation, new Angle(0), new Angle(0));
                }
                cosSigma = sinU1 * sinU2 + cosU1 * cosU2 * cosLambda;
                sigma = Math.Atan2(sinSigma, cosSigma);
                double sinAlpha = cosU1 * cosU2 * sinLambda / sinSigma;
                cosSqAlpha = 1 - sinAlpha * sinAlpha;
                // On the equator cosSqAlpha is 0 and the term is taken as 0.
                cos2SigmaM = cosSqAlpha != 0 ? cosSigma - 2 * sinU1 * sinU2 / cosSqAlpha : 0;
                double C = f / 16 * cosSqAlpha * (4 + f * (4 - 3 * cosSqAlpha));
                double previous = lambda;
                lambda = L + (1 - C) * f * sinAlpha *
                    (sigma + C * sinSigma * (cos2SigmaM + C * cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM)));
                if (Math.Abs(lambda - previous) < 1e-12)
                {
                    break;
                }
            }

            double uSq = cosSqAlpha * (a * a - b * b) / (b * b);
            double A = 1 + uSq / 16384 * (4096 + uSq * (-768 + uSq * (320 - 175 * uSq)));
            double B = uSq / 1024 * (256 + uSq * (-128 + uSq * (74 - 47 * uSq)));
            double deltaSigma = B * sinSigma * (cos2SigmaM + B / 4 * (cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM) -
                B / 6 * cos2SigmaM * (-3 + 4 * sinSigma * sinSigma) * (-3 + 4 * cos2SigmaM * cos2SigmaM)));
            double distance = b * A * (sigma - deltaSigma);

            double alpha1 = Math.Atan2(cosU2 * sinLambda, cosU1 * sinU2 - sinU1 * cosU2 * cosLambda);
            double alpha2 = Math.Atan2(cosU1 * sinLambda, -sinU1 * cosU2 + cosU1 * sinU2 * cosLambda);

            return new GeodeticMeasurement(distance, end.Elevation - start.Elevation,
                new Angle(Normalize(alpha1 * 180.0 / Math.PI)), new Angle(Normalize(alpha2 * 180.0 / Math.PI + 180.0)));
        }

        private static double Normalize(double degrees)
        {
            degrees %= 360.0;
            return degrees < 0 ? degrees + 360.0 : degrees;
        }
    }
}
