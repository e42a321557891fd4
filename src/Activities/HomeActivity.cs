/*
 * Shows the dashboard: the username stored under "Username" in the "AirsoftAndroidApp" shared
 * preferences goes into the header text, the profile picture is loaded in the background, and
 * three buttons open the new-game, join-game and leaderboard screens. GetProfilePic is an async
 * void call that OnCreate does not await, so the screen appears first and the image view is filled
 * later, either with the downloaded picture or with the fallback avatar. Any options menu item
 * opens the profile screen.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;
using Airsoftandroidappv2.Model;
using Android.Content;
using Android.Database;
using Android.Provider;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Graphics;
using Java.Util;
using Android.Gms.Maps.Model;

namespace Airsoftandroidappv2.Activities
{
    [Activity(Label = "HomeActivity", Theme = "@style/MyTheme")]
    public class HomeActivity : Android.App.Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.HomePage);

            Android.Widget.Toolbar toolbar = FindViewById<Android.Widget.Toolbar>(Resource.Id.toolbar1);
            TextView TitleText = FindViewById<TextView>(Resource.Id.Username);

            SetActionBar(toolbar);

            // GetString returns null when no Username key has been stored in this preferences
            // file.
            ISharedPreferences settings = Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);
            string username = settings.GetString("Username", null);

            ActionBar.Title = string.Format("Dashboard");
            TitleText.Text = username;

            Toast.MakeText(this, "Getting your current profile picture...", ToastLength.Short).Show();
            // Not awaited, so the rest of OnCreate runs while the download is still pending.
            GetProfilePic();

            Button newgamebutton = FindViewById<Button>(Resource.Id.NewGameBtn);
            newgamebutton.Click += (s, args) =>
            {
                StartActivity(typeof(NewGameActivity));
            };

            Button joingamebutton = FindViewById<Button>(Resource.Id.JoinGameBtn);
            joingamebutton.Click += (s, args) =>
            {
                StartActivity(typeof(JoinGameActivity));
            };

            Button lbbutton = FindViewById<Button>(Resource.Id.Leaderboard);
            lbbutton.Click += (s, args) =>
            {
                StartActivity(typeof(LeaderboardActivity));
            };
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.form_menu_items, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Every menu item opens ProfileActivity whatever its id; the base call only supplies the
        /// return value.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            StartActivity(typeof(ProfileActivity));
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Builds the blob name from the stored username plus "Normal", so user "sam" fetches
        /// "samNormal", then decodes the returned bytes as a bitmap and shows it.
        /// </summary>
        private async void GetProfilePic()
        {
            ImageView imageView = FindViewById<ImageView>(Resource.Id.ProfilePicture);
            byte[] blob;
            Drawable image;
            try
            {
                ISharedPreferences settings = Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);
                string username = settings.GetString("Username", null);
                string filename = username + "Normal";

                // An exception from the download or from the decoding below goes to the catch, so
                // the image view never keeps a half-set state from this method.
                blob = await AirsoftManager.DownloadSingleBlob(filename);
                image = new BitmapDrawable(BitmapFactory.DecodeByteArray(blob, 0, blob.Length));
                imageView.SetImageDrawable(image);
            }
            catch (Exception e)
            {
                // Fallback avatar for any exception thrown while reading preferences, downloading
                // or decoding.
                imageView.SetImageResource(Resource.Drawable.avataravd);
            }
        }
    }
}
