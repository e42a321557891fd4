/*
 * Lists the teams of the game whose id is stored under "GameID", one row per team with a name
 * button showing its member count and a join icon, and a hidden member list under each row.
 * GetUsersAndTeams reads GameID and UserID from shared preferences, fetches the teams, then passes
 * them to createViewsAsync. createViewsAsync awaits one member request per team inside its loop,
 * so rows appear one after another in list order. Tapping a name shows or hides that team's
 * members; tapping the icon posts the user to the team, stores TeamID and opens the radar screen.
 */
using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Airsoftandroidappv2.Model;
using System;
using System.Collections.Generic;
using System.Text;
using Android.Util;
using static Android.Views.ViewGroup;

namespace Airsoftandroidappv2.Activities
{
    [Activity(Label = "JoinTeamActivity", Theme = "@style/MyTheme")]
    public class JoinTeamActivity : Android.App.Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.JoinTeamPage);

            Android.Widget.Toolbar toolbar = FindViewById<Android.Widget.Toolbar>(Resource.Id.toolbar1);
            SetActionBar(toolbar);

            ActionBar.Title = string.Format("Join Team");

            GetUsersAndTeams();
        }

        /// <summary>
        /// GameID and UserID must be stored as Guid strings; Guid.Parse throws on null or malformed
        /// text and nothing here catches it.
        /// </summary>
        private async void GetUsersAndTeams()
        {
            List<TeamGameData> TeamsInGame = new List<TeamGameData>();

            ISharedPreferences settings = Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);
            string GameID = settings.GetString("GameID", null);
            string UserID = settings.GetString("UserID", null);

            TeamsInGame = await AirsoftManager.GetTeamsFromGame(Guid.Parse(GameID));

            // Not awaited; the user id is passed on as a string and parsed only when a join icon
            // is tapped.
            createViewsAsync(TeamsInGame, UserID);
        }

        /// <summary>
        /// For each team builds a horizontal row (name button plus join icon) and a separate member
        /// list, and wires the two click handlers to that team's own views.
        /// </summary>
        public async void createViewsAsync(List<TeamGameData> TeamsInGame, string userID)
        {
            //Haalt de LinearLayout uit de view.
            LinearLayout layout = (LinearLayout)FindViewById(Resource.Id.Theamslineair);

            //Gaat alle teams/games af in de List
            foreach (TeamGameData team in TeamsInGame)
            {
                //maakt local variablen in deze foreach toegankelijk voor de onclick
                int teller = 0;

                // Declared inside the loop, so each team's handlers capture that team's button and
                // member view, not the last team's.
                Button TeamNameButton;
                TextView userview;
               
                //Maakt een LinearLayout waarin de te maken views in worden gezet
                Android.Widget.LinearLayout newlayout = new LinearLayout(this);
                newlayout.Orientation = Android.Widget.Orientation.Horizontal;
                Android.Widget.LinearLayout.LayoutParams newlayoutparams = new LinearLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
                newlayout.LayoutParameters = newlayoutparams;

                ImageView JoinTeamView = new ImageView(this);
                LinearLayout.LayoutParams JoinTeamParams = new LinearLayout.LayoutParams(100, 100);
                JoinTeamView.SetBackgroundDrawable(GetDrawable(Resource.Drawable.addbutton));
                JoinTeamParams.Gravity = GravityFlags.CenterVertical | GravityFlags.Right;
                JoinTeamView.LayoutParameters = JoinTeamParams;

                // Converts 300 dp to pixels for the width shared by the name button and the member
                // list: density 2.0 gives 600 px, density 1.5 gives 450 px.
                Android.Util.DisplayMetrics metrics = new Android.Util.DisplayMetrics();
                WindowManager.DefaultDisplay.GetMetrics(metrics);
                float logicalDensity = metrics.Density;
                int px = (int)System.Math.Ceiling(300 * logicalDensity);

                //Hiermee kan een invisibaele user textview aangemaakt worden
                userview = new TextView(this);
                Android.Widget.LinearLayout.LayoutParams userlayoutparams = new LinearLayout.LayoutParams(px, LayoutParams.MatchParent);
                // Gone, not Invisible, so the hidden list takes no space until its team name is
                // tapped.
                userview.Visibility = ViewStates.Gone;
                userview.Gravity = GravityFlags.Center;
                userview.SetBackgroundColor(Android.Graphics.Color.ParseColor("#801E392A"));
                userview.SetTextColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                userview.TextSize = 14;
                userview.LayoutParameters = userlayoutparams;
                //Uitlezen van users in een team
                var users = await AirsoftManager.GetUsersFromSingleTeam(team.TeamID);

                // Appends each member name on its own line and counts them; three members give
                // three lines and a count of 3.
                foreach (UsersInTeam user in users)
                {
                    teller += 1;
                    userview.Text +=  string.Format("{0}\n", user.Username);
                }

                //het maken van een drop down menu voor alle spellen/teams
                TeamNameButton = new Button(this);
                // The count is shown after the name, for example "Alpha        A:3"; a team with
                // no members shows "A:0" and an empty list.
                TeamNameButton.Text = string.Format("{0}        A:{1}", team.TeamName, teller);
                TeamNameButton.TextSize = 18;
                TeamNameButton.SetTextColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                TeamNameButton.SetBackgroundColor(Android.Graphics.Color.ParseColor("#1E392A"));
                LinearLayout.LayoutParams TeamButtonParams = new LinearLayout.LayoutParams(px, LayoutParams.WrapContent); 
                TeamButtonParams.Gravity = GravityFlags.Left;
                // Margins are in pixels, not dp.
                TeamButtonParams.SetMargins(40, 0, 0, 0);
                TeamNameButton.LayoutParameters = TeamButtonParams;
                TeamNameButton.SetCompoundDrawablesRelativeWithIntrinsicBounds(0, 0, Resource.Drawable.directionsarrow, 0);
                // These params were already assigned to userview above; it is the same object, so
                // the margins still take effect when the view is added.
                userlayoutparams.SetMargins(40, 0, 0, 30);

                // Row goes into the outer layout first and the member list after it, so each
                // team's list sits directly under its own row.
                layout.AddView(newlayout);
                newlayout.AddView(TeamNameButton);
                newlayout.AddView(JoinTeamView);
                layout.AddView(userview);

                //set up een onClick voor de knoppen naar zichzelf.
                JoinTeamView.Click += async delegate
                {
                    // The later steps run only after this post completes without throwing; on
                    // failure the button stays uncoloured and no TeamID is stored.
                    await AirsoftManager.PostUserToTeam(team.TeamID, Guid.Parse(userID));

                    // Cyan marks the team just joined.
                    TeamNameButton.SetBackgroundColor(Android.Graphics.Color.Cyan);

                    ISharedPreferences prefs = Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);
                    ISharedPreferencesEditor editor = prefs.Edit();
                    // Commit writes synchronously, so the TeamID is in the preferences file before
                    // RadarActivity starts.
                    editor.PutString("TeamID", team.TeamID.ToString());
                    editor.Commit();

                    // The button text includes the count suffix, so the toast reads like
                    // "Succesfully joined Alpha        A:3".
                    Toast.MakeText(this, string.Format("Succesfully joined {0}", TeamNameButton.Text), ToastLength.Short).Show();
                    StartActivity(typeof(RadarActivity));
                };

                TeamNameButton.Click += (s, ar) =>
                {
                    // Toggles this team's member list between shown and hidden.
                    if (userview.Visibility == ViewStates.Visible)
                    {
                        userview.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        userview.Visibility = ViewStates.Visible;
                    }
                };
            }
        }
    }
}
