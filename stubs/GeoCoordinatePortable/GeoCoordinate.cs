// Stand-in for the GeoCoordinatePortable package (not served here): a point on the earth and the great-circle
// distance to another one, in metres.
using System;

namespace GeoCoordinatePortable
{
    public class GeoCoordinate
    {
        const double EarthRadius = 6371000.0; // mean radius, metres

        public GeoCoordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        public double GetDistanceTo(GeoCoordinate other)
        {
            double lat1 = Latitude * Math.PI / 180, lat2 = other.Latitude * Math.PI / 180;
            double dLat = lat2 - lat1, dLon = (other.Longitude - Longitude) * Math.PI / 180;
            double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(dLon / 2), 2);
            return EarthRadius * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }
}
