/*
 * Lists the teams of the stored user, each with a hidden list of its members that a tap shows or
 * hides. OnCreate reads UserID and starts GetUsersAndTeams. That method awaits
 * AirsoftManager.GetTeamsFromUser and passes the flat user-and-team rows to createViews.
 * createViews groups the rows by team name and adds two TextViews for each team to linLayTeams: a
 * header and its member list.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Util;
using Android.Views;
using Android.Widget;
using Airsoftandroidappv2.Model;

namespace Airsoftandroidappv2.Activities
{
    [Activity(Label = "TeamActivity")]
    public class TeamActivity : Activity 
    {
        
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.TeamActivity);

            ISharedPreferences settings = Android.App.Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);

            var UserID = settings.GetString("UserID", null);

            GetUsersAndTeams(UserID);
        }

        private async void GetUsersAndTeams(string UserID)
        {

            var UsersAndTeams = new List<UsersInTeam>();
            // Guid.Parse throws if no UserID is stored, and since this method is async void the
            // exception doesn't reach OnCreate.
            UsersAndTeams = await AirsoftManager.GetTeamsFromUser(Guid.Parse(UserID));
            createViews(UsersAndTeams);
        }

        public void createViews(List<UsersInTeam> UsersAndTeams)
        {
            // The set drops repeated team names, so rows (A, ann), (A, bob), (B, cy) give one
            // header each for A and B; HashSet doesn't specify an enumeration order, so the header
            // order isn't guaranteed.
            HashSet<string> Teams = new HashSet<string>();
            foreach (var team in UsersAndTeams)
            {
                Teams.Add(team.TeamName);
            }

            LinearLayout ll = (LinearLayout)FindViewById(Resource.Id.linLayTeams);

            foreach (var team in Teams)
            {
                TextView TeamView = new TextView(this);
                LinearLayout.LayoutParams layParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                layParams.SetMargins(20, 15, 20, 15);

                TeamView.LayoutParameters = layParams;
                TeamView.SetTextColor(Color.ParseColor("#FFFFFF"));
                TeamView.SetBackgroundColor(Color.ParseColor("#801E392A"));

                TeamView.Text = team;
                TeamView.TextSize = 24;
                TeamView.Clickable = true;

                ll.AddView(TeamView);

                TextView TeamUsersView = new TextView(this);
                // Invisible rather than Gone, so the hidden list still takes up its space in the
                // layout.
                TeamUsersView.Visibility = ViewStates.Invisible;
                // Scans every row for each team; for team A above the text becomes "ann\nbob\n".
                foreach (var person in UsersAndTeams)
                {
                    if(person.TeamName == team)
                    {
                        TeamUsersView.Text += string.Format("{0}\n", person.Username);
                    }
                }
                ll.AddView(TeamUsersView);

                // TeamUsersView is declared inside the loop, so each closure captures its own
                // team's list and a header toggles only that list.
                TeamView.Click += delegate
                {
                    if (TeamUsersView.Visibility == ViewStates.Invisible)
                    {
                        TeamUsersView.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        TeamUsersView.Visibility = ViewStates.Invisible;
                    }
                            
                };

            }
        }
    }
}
