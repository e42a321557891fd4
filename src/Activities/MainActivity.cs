/*
 * Serves as the home menu: it greets the stored username in the action bar and wires each button
 * to start one other activity. None of the handlers finishes this activity, so it stays beneath
 * each screen it opens.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.OS;
using Android.Preferences;
using Android.Util;
using Android.Views;
using Android.Widget;
using Microsoft.WindowsAzure.Storage.File;

namespace Airsoftandroidappv2.Activities
{
    [Activity(Label = "AirsoftAndroidApp", MainLauncher = false)]
    internal class MainActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.Home);

            ISharedPreferences settings = Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);
            string username = settings.GetString("Username", null);
            // string.Format treats a null argument as empty, so with no stored Username the title
            // reads "Welcome ".
            ActionBar.Title = string.Format("Welcome {0}", username);
            // A plain white ColorDrawable replaces the action bar background.
            ActionBar.SetBackgroundDrawable(new ColorDrawable(Color.White));

            Button profielbutton = FindViewById<Button>(Resource.Id.ProfielMainButton);

            profielbutton.Click += (s, e) =>
            {
                this.StartActivity(typeof(ProfileActivity));
            };

            Button leaderboard = FindViewById<Button>(Resource.Id.LeaderboardMainButton);

            leaderboard.Click += (s, e) =>
            {
                this.StartActivity(typeof(LeaderboardActivity));
            };

            Button radar = FindViewById<Button>(Resource.Id.RadarMainButton);

            radar.Click += (s, e) =>
            {
                this.StartActivity(typeof(RadarActivity));
            };

            Button newgame = FindViewById<Button>(Resource.Id.MakeNewGameButton);

            newgame.Click += (s, e) =>
            {
                this.StartActivity(typeof(NewGameActivity));
            };

            Button team = FindViewById<Button>(Resource.Id.MakeNewTeamButton);

            team.Click += (s, e) =>
            {
                this.StartActivity(typeof(TeamActivity));
            };

            // The button with id JoinTeamButton opens JoinGameActivity, the list of today's games,
            // rather than JoinTeamActivity.
            Button joingame = FindViewById<Button>(Resource.Id.JoinTeamButton);

            joingame.Click += (s, e) =>
            {
                this.StartActivity(typeof(JoinGameActivity));
            };

            Button logoutbutton = FindViewById<Button>(Resource.Id.LogoutMainButton);

            // Logging out only shows a toast and opens LoginActivity. Nothing is removed from
            // preferences here, so UserID stays stored and the login screen opens with the saved
            // username filled in.
            logoutbutton.Click += (s, e) =>
            {
                Toast.MakeText(this, "Logging out....", ToastLength.Short).Show();
                this.StartActivity(typeof(LoginActivity));
            };

            Button BLEButton = FindViewById<Button>(Resource.Id.BLEButton);

            // The button with id BLEButton opens HomeActivity.
            BLEButton.Click += (s, e) =>
            {
                this.StartActivity(typeof(HomeActivity));
            };
        }
    }
}
