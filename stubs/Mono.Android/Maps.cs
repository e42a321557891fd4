// Stand-in for Google Play services maps (Android.Gms.Maps), as far as the app calls it. Nothing is drawn: the map
// records its settings, style, camera and markers, for the device's screen.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Graphics;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public class MapFragment : Fragment
    {
        public MapFragment(Context context) : base(context)
        {
        }

        /// <summary>Stand-in: the fragment's map, for the device's screen.</summary>
        public GoogleMap Map { get; } = new GoogleMap();

        /// <summary>Calls OnMapReady on the UI thread.</summary>
        public void GetMapAsync(IOnMapReadyCallback callback) => Instrumentation.Post(() => callback.OnMapReady(Map));
    }

    public class GoogleMap
    {
        public const int MapTypeNormal = 1;

        internal GoogleMap()
        {
        }

        public interface IOnInfoWindowClickListener
        {
            void OnInfoWindowClick(Marker marker);
        }

        public UiSettings UiSettings { get; } = new UiSettings();

        /// <summary>
        /// This stays 0 here until it is set, whereas Android starts a map as MapTypeNormal.
        /// </summary>
        public int MapType { get; set; }

        /// <summary>
        /// This is null here until MoveCamera, whereas Android always gives a camera position.
        /// </summary>
        public CameraPosition CameraPosition { get; private set; }

        /// <summary>Stand-in: the style set, null for Google's own.</summary>
        public MapStyleOptions Style { get; private set; }

        /// <summary>Stand-in: the markers added, in order.</summary>
        public List<Marker> Markers { get; } = new List<Marker>();

        internal IOnInfoWindowClickListener InfoWindowClickListener { get; private set; }

        public void MoveCamera(CameraUpdate update) => CameraPosition = update.Position;

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(options);
            Markers.Add(marker);
            return marker;
        }

        /// <summary>
        /// The JSON is never read here, so this is always true; Android returns false when the
        /// style cannot be parsed.
        /// </summary>
        public bool SetMapStyle(MapStyleOptions style)
        {
            Style = style;
            return true;
        }

        public void SetOnInfoWindowClickListener(IOnInfoWindowClickListener listener) => InfoWindowClickListener = listener;
    }

    public class UiSettings
    {
        public bool ZoomControlsEnabled { get; set; }

        /// <summary>
        /// This is false here until it is set, whereas Android enables the compass by default.
        /// </summary>
        public bool CompassEnabled { get; set; }

        public bool MyLocationButtonEnabled { get; set; } = true;
    }

    public class CameraUpdate
    {
        internal CameraUpdate(CameraPosition position)
        {
            Position = position;
        }

        internal CameraPosition Position { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(new CameraPosition(latLng, zoom));
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng
    {
        /// <summary>
        /// The values are kept as given here, whereas Android clamps latitude to -90..90 and wraps
        /// longitude into -180..180.
        /// </summary>
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        public override string ToString() => $"{Latitude},{Longitude}";
    }

    public class CameraPosition
    {
        internal CameraPosition(LatLng target, float zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        public LatLng Target { get; }

        public float Zoom { get; }
    }

    public class MapStyleOptions
    {
        public MapStyleOptions(string json)
        {
            Json = json;
        }

        internal string Json { get; }
    }

    public class BitmapDescriptor
    {
        internal BitmapDescriptor(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        internal Bitmap Bitmap { get; }

        public override string ToString() => Bitmap == null ? "no bitmap" : $"bitmap {Bitmap.Width}x{Bitmap.Height}";
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromBitmap(Bitmap image) => new BitmapDescriptor(image);
    }

    public class MarkerOptions
    {
        internal LatLng Position { get; private set; }

        internal BitmapDescriptor Icon { get; private set; }

        internal string Title { get; private set; }

        internal string Snippet { get; private set; }

        public MarkerOptions SetPosition(LatLng position)
        {
            Position = position;
            return this;
        }

        public MarkerOptions SetIcon(BitmapDescriptor icon)
        {
            Icon = icon;
            return this;
        }

        public MarkerOptions SetTitle(string title)
        {
            Title = title;
            return this;
        }

        public MarkerOptions SetSnippet(string snippet)
        {
            Snippet = snippet;
            return this;
        }
    }

    public class Marker
    {
        internal Marker(MarkerOptions options)
        {
            Position = options.Position;
            Title = options.Title;
            Snippet = options.Snippet;
            Icon = options.Icon;
        }

        public LatLng Position { get; }

        public string Title { get; }

        public string Snippet { get; }

        /// <summary>Stand-in: the icon, for the device's screen.</summary>
        public BitmapDescriptor Icon { get; }
    }
}
