/*
 * Lists today's games as buttons and decides whether the logged-in user may join one. OnCreate
 * sets up the toolbar and starts GetGamesAndTeams without awaiting it, so the buttons appear only
 * once the server calls return. That method groups the fetched team-game rows by game id and adds
 * one button per game. Each button's click handler checks, team by team, whether the stored UserID
 * already belongs to any team of that game. A user found in none of them gets the game id written
 * to shared preferences as GameID and is sent to JoinTeamActivity.
 */
using Airsoftandroidappv2.Model;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Airsoftandroidappv2.Activities
{
    [Activity(Label = "JoinGameActivity", Theme = "@style/MyTheme")]
    public class JoinGameActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.JoinGame);
            var toolbar = FindViewById<Android.Widget.Toolbar>(Resource.Id.ToolbarHome);
            SetActionBar(toolbar);
            ActionBar.Title = String.Format("Join Game");
            // The method is async void, so OnCreate returns at its first await and the layout is
            // filled in later.
            GetGamesAndTeams();

        }

        private async void GetGamesAndTeams()
        {
            //Getting all team, game combinations
            ISharedPreferences settings = Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);
            List<TeamGameData> GamesAndTeams = await AirsoftManager.GetTodaysGamesAndTeams();

            //Find unique game id's
            HashSet<Guid> uniqueGameids = new HashSet<Guid>();
            LinearLayout layout = (LinearLayout)FindViewById(Resource.Id.Layout123);

            foreach (var TeamGame in GamesAndTeams)
            {
                // The set keeps each game id once, so a game with three team rows still yields a
                // single button.
                uniqueGameids.Add(TeamGame.GameID);
            }

            // Buttons follow the set's enumeration order, which is not necessarily the order the
            // rows were fetched in.
            foreach (var id in uniqueGameids)
            {
                //find all the teams belonging to one game
                List<TeamGameData>TeamsInGame = GamesAndTeams.FindAll(s => s.GameID.Equals(id));

                LinearLayout.LayoutParams llparams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                var GameNameButton = new Button(this);
                llparams.SetMargins(25, 15, 25, 15);
                GameNameButton.SetBackgroundColor(Color.ParseColor("#801E392A"));
                GameNameButton.SetTextColor(Color.ParseColor("#FFFFFF"));
                GameNameButton.TextSize = 18;
                GameNameButton.LayoutParameters = llparams;

                // teller is the index of the current team, so the last team is written without a
                // separator: teams Alpha, Bravo and Charlie give "Alpha VS Bravo VS Charlie", and
                // a lone team gives just its name.
                int teller = 0;
                //Build the text for the buttons.
                foreach (var team in TeamsInGame)
                {
                    if (teller == TeamsInGame.Count() -1)
                    {
                        GameNameButton.Text += team.TeamName;
                    }
                    else
                    {
                        GameNameButton.Text += team.TeamName + " VS ";
                        
                    }
                    teller = teller + 1;
                }

                layout.AddView(GameNameButton);

                // Each foreach iteration has its own id variable, so every handler keeps the game
                // id of its own button.
                GameNameButton.Click += async (s, e) =>
                {
                    int teller2 = 0;
                    // A missing UserID gives null, which no user id string equals, so that user
                    // counts as not joined.
                    string UserIDSettings = settings.GetString("UserID", null);
                    // Teams are fetched again from the server at click time rather than reused
                    // from the list built above.
                    List<TeamGameData> AllTeamsInGame = await AirsoftManager.GetTeamsFromGame(id);
                    foreach (var TeamInGame in AllTeamsInGame)
                    {
                        //Get all users from team
                        List<UsersInTeam> usersInTeam = await AirsoftManager.GetUsersFromSingleTeam(TeamInGame.TeamID);

                        foreach (var user in usersInTeam)
                        {
                            //Check if logged user is already in this team
                            if (user.UserID.ToString() == UserIDSettings)
                            {
                                // teller2 = 1 marks a match. The break leaves only the user loop,
                                // and the check below stops the team loop too, so no more teams
                                // are fetched.
                                teller2 = 1;
                                break;
                            }
                        }

                        if (teller2 == 1)
                        {
                            break;
                        }
                    }

                    if (teller2 == 0)
                    {
                        ISharedPreferencesEditor edit = settings.Edit();
                        // Commit writes GameID synchronously, so it is stored before
                        // JoinTeamActivity starts.
                        edit.PutString("GameID", id.ToString());
                        edit.Commit();
                        this.StartActivity(typeof(JoinTeamActivity));
                    }
                    else
                    {
                        // The button keeps its game id and only its text and colour change;
                        // clicking it again repeats the whole server check.
                        GameNameButton.Text = "JE BENT AL DEEL VAN EEN TEAM UIT DEZE GAME";
                        GameNameButton.SetTextColor(Color.ParseColor("#BB6258"));
                    }
                };
            }
        }
    }
}
