/*
 * Builds a new game from teams the user defines one at a time. Each team entered in the dialog is
 * created on the server at once, and its returned id is appended to a list the lobby handler also
 * holds. Starting the lobby posts the game under the stored UserID, writes its id to shared
 * preferences as GameID, posts one team-game link per collected id and then opens
 * JoinTeamActivity. The lobby button is made visible here only after a team has been created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Airsoftandroidappv2.Model;

namespace Airsoftandroidappv2.Activities
{
    [Activity(Label = "NewGameActivity", Theme = "@style/MyTheme")]
    public class NewGameActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.NewGame);
            var toolbar = FindViewById<Android.Widget.Toolbar>(Resource.Id.ToolbarHome);
            SetActionBar(toolbar);
            ActionBar.Title = String.Format("Make a New Game");

            LinearLayout layout = (LinearLayout)FindViewById(Resource.Id.SecondLayout);
            LinearLayout.LayoutParams llparams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
            Button buttonmaketeam = (Button)FindViewById(Resource.Id.ButtonMakeTeam);
            Button buttonstartlobby = (Button)FindViewById(Resource.Id.ButtonStartLobby);

            ISharedPreferences settings = Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);
            // The lobby handler passes this value to Guid.Parse, so a UserID must already have
            // been stored by the login screen.
            string userID = settings.GetString("UserID", null);
            // The list is shared by both handlers. Only teams whose PostTeam call has returned are
            // in it when the lobby starts, and each press of the lobby button posts links for
            // every listed team.
            List<Guid> teamids = new List<Guid>();

            buttonmaketeam.Click += (s, e) =>
            {
                CreateDialogWindow(teamids);
            };

            buttonstartlobby.Click +=async (s, e) =>
            {
                //Post Game
                Guid gameid = await AirsoftManager.PostGame(Guid.Parse(userID));

                //Add relation betweeen team and game
                ISharedPreferencesEditor edit = settings.Edit();
                edit.PutString("GameID", gameid.ToString());
                edit.Commit();
                // Links are posted one at a time, each awaited before the next, and
                // JoinTeamActivity starts only after all of them.
                foreach (var teamid in teamids)
                {
                    //Route joint table to the DB
                    await AirsoftManager.PostTeamAndGame(teamid, gameid);
                }
                //Send client to Team activity.
                this.StartActivity(typeof(JoinTeamActivity));
            };

        }

        /// <summary>
        /// Each call builds a new dialog with its own handler, so every press of the make-team
        /// button adds at most one more team.
        /// </summary>
        public void CreateDialogWindow(List<Guid> teamids )
        {
            //Get the layout items from the XML.
            LinearLayout SecondLayout = (LinearLayout)FindViewById(Resource.Id.SecondLayout);
            Button ButtonStartLobby = (Button)FindViewById(Resource.Id.ButtonStartLobby);
            int teller = 0;

            //Create the "Add team to this game" window.
            var dialog = new Dialog(this, Resource.Style.FullScreenDialogStyle);
            dialog.SetContentView(Resource.Layout.CreateTeamDialog);
            WindowManagerLayoutParams wmlp = new WindowManagerLayoutParams();
            wmlp.Width = WindowManagerLayoutParams.WrapContent;
            wmlp.Height = WindowManagerLayoutParams.WrapContent;
            // A fresh WindowManagerLayoutParams with WrapContent sizes the dialog window to its
            // content.
            dialog.Window.Attributes = wmlp;

            EditText TeamName = (EditText)dialog.FindViewById(Resource.Id.teamnameEditText);
            Spinner picker = (Spinner)dialog.FindViewById(Resource.Id.ColorSelect);
            var adapter = new ArrayAdapter<string>(this.ApplicationContext, Android.Resource.Layout.SimpleSpinnerItem,
                new List<string> {"Yellow", "Green", "Orange" });
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            picker.Adapter = adapter;
            dialog.Show();
            Button Createteambutton = (Button)dialog.FindViewById(Resource.Id.Createteambutton);

            Createteambutton.Click += async (s, e) =>
            {
                // The dialog is cancelled first, but its EditText and Spinner are still read
                // below.
                dialog.Cancel();
                //Add a Text field for the added team.
                TextView textView2 = new TextView(this);
                textView2.SetTextColor(Color.ParseColor("#FFFFFF"));
                textView2.TextSize = 24;
                string nameteam = TeamName.Text;
                // The colour sent to the server is the spinner's display string, such as "Green".
                string colorstring = picker.SelectedItem.ToString();
                textView2.Text = String.Format("Team: {0}", nameteam);

                //create the team on the server
                Guid TeamId = await AirsoftManager.PostTeam(nameteam, colorstring);

                //Store the id of the added team in an variable (list)
                teamids.Add(TeamId);


                // teller is set to 1 just before the check, so the lobby button shows after the
                // first created team and stays visible.
                teller = 1;
                // The team label is added only after PostTeam returns, so it appears once the
                // server has created the team.
                SecondLayout.AddView(textView2);
                if (teller == 1)
                {
                    ButtonStartLobby.Visibility = ViewStates.Visible;
                }

            };
        }
    }
}
