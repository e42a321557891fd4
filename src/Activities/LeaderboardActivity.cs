/*
 * Shows a ranked leaderboard in a three-column grid of rank, username and score, switchable
 * between km walked and seconds at the flag by a toggle button. GetUsers fetches the list for the
 * toggle's current state from AirsoftManager and hands it to CreateViews, which empties the grid
 * and refills it in the order received. OnCreate loads once with the toggle's initial state and
 * again on every tap.
 */
using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using static Android.Views.ViewGroup;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using Android.Graphics;
using Airsoftandroidappv2.Model;

namespace Airsoftandroidappv2.Activities
{
    [Activity(Label = "LeaderboardActivity", Theme = "@style/MyTheme")]
    public class LeaderboardActivity : Android.App.Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.LeaderboardPage);

            Android.Widget.Toolbar toolbar = FindViewById<Android.Widget.Toolbar>(Resource.Id.toolbar1);
            SetActionBar(toolbar);

            ActionBar.Title = string.Format("Leaderboard");

            ToggleButton toggle = (ToggleButton)FindViewById(Resource.Id.KmOrFlag);

            // First load uses whatever checked state the layout gives the toggle.
            GetUsers(toggle.Checked);

            // A ToggleButton flips Checked before its click listeners run, so this reads the new
            // state.
            toggle.Click += (s, a) =>
            {
                GetUsers(toggle.Checked);
            };
        }

        private async void GetUsers(bool toggle)
        {
            List<Users> BestUsers = new List<Users>();

            BestUsers = await AirsoftManager.GetLeaderboard(toggle);

            CreateViews(BestUsers, toggle);
        }

        /// <summary>
        /// KmOrFlag false means km mode, true means flag mode; rank comes from list position, not
        /// from the score values.
        /// </summary>
        public void CreateViews(List<Users> BestUsers, bool KmOrFlag)
        {
            int count = 0;
            GridLayout layout = FindViewById<GridLayout>(Resource.Id.Leaderboard);
            // Clears the previous rows so a rebuild after a toggle replaces the grid instead of
            // adding a second set.
            layout.RemoveAllViews();
            layout.RemoveAllViewsInLayout();

            //gaat alle users af in de GetUsers
            foreach (Users users in BestUsers)
            {
                TextView ScoreText = new TextView(this);
                TextView UsernameText = new TextView(this);
                TextView KmScore = new TextView(this);

                // Km mode shows KmWalked, flag mode SecondsAtFlag.
                if (!KmOrFlag)
                {
                    // Rank is position plus one, so the first user shows 1.
                    ScoreText.Text = (count + 1).ToString();
                    UsernameText.Text = users.Username;
                    KmScore.Text = users.KmWalked.ToString() + " km";
                }
                else
                {
                    ScoreText.Text = (count + 1).ToString();
                    UsernameText.Text = users.Username;
                    // Seconds at flag are shown as received, with a " sec" suffix.
                    KmScore.Text = users.SecondsAtFlag + " sec";
                }

                ScoreText.TextSize = 24;
                ScoreText.SetTextColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                UsernameText.TextSize = 24;
                UsernameText.SetTextColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                KmScore.TextSize = 24;
				KmScore.SetTextColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
				
                // Rows start at 1, so grid row 0 is not filled by this method.
                GridLayout.Spec RowSpec = GridLayout.InvokeSpec(count + 1);
                // Fill alignment with weight 1 on each of the three columns makes them share spare
                // width equally.
                GridLayout.Spec Column1Spec = GridLayout.InvokeSpec(0, GridLayout.Fill, 1);
                GridLayout.Spec Column2Spec = GridLayout.InvokeSpec(1, GridLayout.Fill, 1);
                GridLayout.Spec Column3Spec = GridLayout.InvokeSpec(2, GridLayout.Fill, 1);

                // All three cells of one user share RowSpec, so rank, name and score stay on the
                // same grid row.
                GridLayout.LayoutParams ScoreTextparams = new GridLayout.LayoutParams(RowSpec, Column1Spec);
                ScoreTextparams.LeftMargin = 20;
                GridLayout.LayoutParams UsernameTextparams = new GridLayout.LayoutParams(RowSpec, Column2Spec);
                UsernameTextparams.LeftMargin = 20;
                GridLayout.LayoutParams KmScoreparams = new GridLayout.LayoutParams(RowSpec, Column3Spec);
                KmScoreparams.LeftMargin = 20;

                layout.AddView(ScoreText, ScoreTextparams);
                layout.AddView(UsernameText, UsernameTextparams);
                layout.AddView(KmScore, KmScoreparams);

                // Advances both the displayed rank and the grid row for the next user.
                count++;
            }
        }
    }
}
