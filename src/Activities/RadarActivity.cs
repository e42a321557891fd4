/*
 * Shows the players of the current game as markers on a styled Google map. OnCreate hides the
 * action bar, asks for the map asynchronously and starts getDistance. When OnMapReady fires, it
 * loads the default marker icon from assets and styles the map. It then reads GameID and UserID
 * from shared preferences, fetches the game's teams and their users, and centres on the user's
 * last location. Finally it adds one marker for each player who has a location. The map field is
 * set only in OnMapReady, so setSelectedStyle works only after that point.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Android.App;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Widget;
using Android.Content;
using Android.Content.Res;
using Android.Locations;
using Android.Preferences;
using Android.Graphics;
using Android.Runtime;
using Airsoftandroidappv2.Model;
using GeoCoordinatePortable;
using System.Net.Http;
using Microsoft.WindowsAzure.Storage;

namespace Airsoftandroidappv2.Activities
{
    [Activity(Label = "RadarActivity")]
    public class RadarActivity : Activity, IOnMapReadyCallback, GoogleMap.IOnInfoWindowClickListener
    {
        /// <summary>
        /// Null until OnMapReady assigns it.
        /// </summary>
        GoogleMap map;
        Bitmap markerBitmap;
        /// <summary>
        /// Fallback icon for players whose profile picture can't be downloaded.
        /// </summary>
        BitmapDescriptor markericon;
        Stream istr;

        public async void OnMapReady(GoogleMap googleMap)
        {
            map = googleMap;
            // The stream is closed right after decoding, because the bitmap already holds the
            // pixels.
            istr = Assets.Open("markericon2.bmp");
            markerBitmap = BitmapFactory.DecodeStream(istr);
            istr.Close();
            markericon = BitmapDescriptorFactory.FromBitmap(markerBitmap);

            googleMap.UiSettings.ZoomControlsEnabled = true;
            googleMap.UiSettings.CompassEnabled = true;
            googleMap.UiSettings.MyLocationButtonEnabled = false;

            googleMap.MapType = GoogleMap.MapTypeNormal;
            setSelectedStyle();

            ISharedPreferences settings = Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);

            var username = settings.GetString("Username", null);
            var userID = settings.GetString("UserID", null);
            var gameID = settings.GetString("GameID", null);
            var teamID = settings.GetString("TeamID", null);


            var usersinteam = new List<UsersInTeam>();


            var data = new List<TeamGameData>();
            // The teams come first because GetUsersFromTeam takes that list, so the markers cover
            // every team of the stored GameID; Guid.Parse throws if no GameID is stored.
            data = await AirsoftManager.GetTeamsFromGame(Guid.Parse(gameID));


            usersinteam = await AirsoftManager.GetUsersFromTeam(data);


            LatLng position;
            try
            {
                // A HttpRequestException here means the user has no location yet, and the camera
                // then keeps its default view; otherwise it centres at zoom level 17.
                PlayerLocation loc = await AirsoftManager.GetLocationData(Guid.Parse(userID));

                position = new LatLng(loc.Latitude, loc.Longitude);

                map.MoveCamera(CameraUpdateFactory.NewLatLngZoom(position, 17));
            }
            catch (HttpRequestException)
            {
                // no location of the user's own yet: the camera stays where it is
            }


            // Each player's location and icon are fetched one after the other, so markers appear
            // one by one and the whole loop takes longer as the teams grow.
            foreach (var user in usersinteam)
            {
                PlayerLocation location;
                try
                {
                    location = await AirsoftManager.GetLocationData(user.UserID);
                }
                catch (HttpRequestException)
                {
                    // a player whose tracker has sent nothing yet has no marker
                    continue;
                }
                position = new LatLng(location.Latitude, location.Longitude);

                // a player with no profile picture gets the plain marker icon
                BitmapDescriptor imagedes = markericon;
                try
                {
                    // This is the same "<username>Icon" blob that ProfileActivity renames; only a
                    // StorageException falls back to the default icon.
                    var blob = await AirsoftManager.DownloadSingleBlob(user.Username + "Icon");

                    Bitmap image = BitmapFactory.DecodeByteArray(blob, 0, blob.Length);
                    imagedes = BitmapDescriptorFactory.FromBitmap(image);
                }
                catch (StorageException)
                {
                }

                MarkerOptions makeroptions = new MarkerOptions();

                makeroptions.SetPosition(position);

                makeroptions.SetIcon(imagedes);
                makeroptions.SetTitle(user.Username);
                // The info window shows the username as title and the team name below it; tapping
                // it calls OnInfoWindowClick.
                makeroptions.SetSnippet(user.TeamName);

                map.AddMarker(makeroptions);

                // Set again for each marker with the same listener, so it is registered only if at
                // least one player has a location.
                map.SetOnInfoWindowClickListener(this);
            }
        }

        /// <summary>
        /// These three callbacks do nothing, and nothing in this class calls them.
        /// </summary>
        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            
            base.OnCreate(savedInstanceState);


            SetContentView(Resource.Layout.RadarActivity);



            ActionBar.Hide();




            MapFragment mapFragment = (MapFragment)FragmentManager.FindFragmentById(Resource.Id.map);
            // The map arrives later through OnMapReady on this activity, which is passed as the
            // callback.
            mapFragment.GetMapAsync(this);

            // Runs alongside the map setup; its toast doesn't depend on the map being ready.
            getDistance();
        }

        public void OnInfoWindowClick(Marker marker)
        {
            Toast.MakeText(this, String.Format("Icon {0} is clicked", marker.Title), ToastLength.Short).Show();            
        }


        /// <summary>
        /// Applies a fixed JSON style to the map field, so it must run after OnMapReady has
        /// assigned that field.
        /// </summary>
        private void setSelectedStyle()
        {
            string style = "[{\"stylers\":[{\"color\":\"#242f3e\"}],\"elementType\":\"geometry\"},{\"stylers\":[{\"visibility\":\"off\"}],\"elementType\":\"labels\"},{\"stylers\":[{\"color\":\"#746855\"}],\"elementType\":\"labels.text.fill\"},{\"stylers\":[{\"color\":\"#242f3e\"}],\"elementType\":\"labels.text.stroke\"},{\"stylers\":[{\"visibility\":\"off\"}],\"featureType\":\"administrative.land_parcel\"},{\"stylers\":[{\"color\":\"#d59563\"}],\"elementType\":\"labels.text.fill\",\"featureType\":\"administrative.locality\"},{\"stylers\":[{\"visibility\":\"off\"}],\"featureType\":\"administrative.neighborhood\"},{\"stylers\":[{\"color\":\"#d59563\"}],\"elementType\":\"labels.text.fill\",\"featureType\":\"poi\"},{\"stylers\":[{\"color\":\"#263c3f\"}],\"elementType\":\"geometry\",\"featureType\":\"poi.park\"},{\"stylers\":[{\"color\":\"#6b9a76\"}],\"elementType\":\"labels.text.fill\",\"featureType\":\"poi.park\"},{\"stylers\":[{\"color\":\"#38414e\"}],\"elementType\":\"geometry\",\"featureType\":\"road\"},{\"stylers\":[{\"color\":\"#212a37\"}],\"elementType\":\"geometry.stroke\",\"featureType\":\"road\"},{\"stylers\":[{\"color\":\"#9ca5b3\"}],\"elementType\":\"labels.text.fill\",\"featureType\":\"road\"},{\"stylers\":[{\"color\":\"#746855\"}],\"elementType\":\"geometry\",\"featureType\":\"road.highway\"},{\"stylers\":[{\"color\":\"#1f2835\"}],\"elementType\":\"geometry.stroke\",\"featureType\":\"road.highway\"},{\"stylers\":[{\"color\":\"#f3d19c\"}],\"elementType\":\"labels.text.fill\",\"featureType\":\"road.highway\"},{\"stylers\":[{\"color\":\"#2f3948\"}],\"elementType\":\"geometry\",\"featureType\":\"transit\"},{\"stylers\":[{\"color\":\"#d59563\"}],\"elementType\":\"labels.text.fill\",\"featureType\":\"transit.station\"},{\"stylers\":[{\"color\":\"#17263c\"}],\"elementType\":\"geometry\",\"featureType\":\"water\"},{\"stylers\":[{\"color\":\"#515c6d\"}],\"elementType\":\"labels.text.fill\",\"featureType\":\"water\"},{\"stylers\":[{\"color\":\"#17263c\"}],\"elementType\":\"labels.text.stroke\",\"featureType\":\"water\"}]";
            MapStyleOptions msty = new MapStyleOptions(style);
            map.SetMapStyle(msty);
        }

        /// <summary>
        /// Looks up the stored Username to get the user's id, then fetches their two latest
        /// locations and toasts the distance between them. GeoCoordinatePortable's GetDistanceTo
        /// gives metres, and the result is the same whichever location comes first.
        /// </summary>
        private async void getDistance()
        {
            ISharedPreferences settings = Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);

            var username = settings.GetString("Username", null);

            Users me = await AirsoftManager.GetUserInfo(username);
            List<PlayerLocation> Locations = await AirsoftManager.GetLatest2Locations(me.UserID);
            // a distance needs two locations
            if (Locations.Count < 2)
            {
                return;
            }

            GeoCoordinate sCoord = new GeoCoordinate(Locations[0].Latitude, Locations[0].Longitude);
            GeoCoordinate eCoord = new GeoCoordinate(Locations[1].Latitude, Locations[1].Longitude);

            // The double is shown unformatted, with all its decimals.
            Toast.MakeText(this, sCoord.GetDistanceTo(eCoord).ToString(), ToastLength.Long).Show();
        }
    }


}
