/*
 * End-to-end checks of each screen's main job. Each test creates its own users, teams and games
 * through AirsoftManager and writes the login settings. It then starts the screen, taps and types,
 * and checks the top activity, the views, the saved settings, the toasts and the backend's data.
 * Names are made unique because the backend keeps whatever earlier tests created. The leaderboard
 * test is the one that relies on seeded users it does not create itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Airsoftandroidappv2.Activities;
using Airsoftandroidappv2.Model;
using Android.App;
using Android.Gms.Maps;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Airsoftandroidappv2.Tests
{
    /// <summary>One test a job of the app, each from the screen where it starts.</summary>
    public class JobTests : AppTest
    {
        [Fact]
        public async Task Register_creates_the_account_and_returns_to_login_filled_in()
        {
            // A fresh name, because the register flow refuses names that are already taken.
            string name = Unique("new");
            Start(typeof(RegisterActivity));
            Type(Resource.Id.usernameRegister, name);
            Type(Resource.Id.passwordRegister, "secret");
            Type(Resource.Id.passwordRegisterRe, "secret");
            Tap(Resource.Id.buttonRegisterUser);

            // After registering, the app goes back to login with both fields filled in from the
            // form.
            Assert.IsType<LoginActivity>(Top);
            Assert.Equal(name, View<EditText>(Resource.Id.EditTextUsername).Text);
            Assert.Equal("secret", View<EditText>(Resource.Id.EditTextPassword).Text);
            Assert.NotNull(await AirsoftManager.CheckUser(name, "secret"));

            // stored salted: the same password twice gives two hashes, neither the one sent
            await AirsoftManager.PostUser(name + "2", "secret");
            // The data file named by AIRSOFT_DATA is read directly, so the check sees what is
            // actually stored; StartsWith(name) picks up both name and name + "2".
            var stored = JObject.Parse(File.ReadAllText(Environment.GetEnvironmentVariable("AIRSOFT_DATA")))["Users"]
                .Where(u => ((string)u["Username"]).StartsWith(name)).Select(u => (string)u["Password"]).ToList();
            Assert.Equal(2, stored.Distinct().Count());
            Assert.DoesNotContain(AirsoftManager.SHA256StringHash("secret"), stored);
        }

        [Fact]
        public async Task Login_saves_the_user_and_opens_the_tracker_screen()
        {
            Users user = await Player();
            Start(typeof(LoginActivity));
            // The register button opens RegisterActivity, and Back returns to this login screen
            // before the login itself.
            Tap(Resource.Id.ButtonRegister);
            Assert.IsType<RegisterActivity>(Top);
            Instrumentation.Back();

            Type(Resource.Id.EditTextUsername, user.Username);
            Type(Resource.Id.EditTextPassword, "pw");
            Tap(Resource.Id.ButtonLogin);

            Assert.IsType<BluetoothActivity>(Top);
            Assert.Equal(user.UserID.ToString(), Settings.GetString("UserID", null));
            Assert.Equal(user.Username, Settings.GetString("Username", null));
            // Neither the settings nor the user info fetched from the backend carry a password.
            Assert.Null(Settings.GetString("Password", null));
            Assert.Null((await AirsoftManager.GetUserInfo(user.Username)).Password);
        }

        [Fact]
        public async Task Tracker_blip_is_stored_as_the_users_location()
        {
            // Each line gives longitude and then latitude after the bracket, so "4.403,51.22" is
            // stored as latitude 51.22, longitude 4.403; Eventually waits for both saves.
            Users user = await ConnectTracker("Blip: (10,200,5),4.4025,51.2194\nBlip: (1,2,3),4.403,51.22");
            List<PlayerLocation> locations = null;
            await Eventually(async () => Assert.Equal(2, (locations = await AirsoftManager.GetLatest2Locations(user.UserID)).Count));
            // GetLatest2Locations lists the newest first, so the second line sent comes first.
            Assert.Equal(new[] { (51.22, 4.403), (51.2194, 4.4025) }, locations.Select(l => (l.Latitude, l.Longitude)));

            Tap(Resource.Id.ConnectionDoneButton);
            Assert.IsType<HomeActivity>(Top);

            // With HC05 cleared, tapping the image finds no tracker and a toast reports it.
            Environment.SetEnvironmentVariable("HC05", null);
            Start(typeof(BluetoothActivity));
            Tap(Resource.Id.connectImageView);
            Assert.Contains("No paired HC-05 found", Instrumentation.TakeToasts());
        }

        [Fact]
        public async Task Dashboard_shows_the_user_and_picture_and_opens_each_screen()
        {
            Users user = await Player();
            LogIn(user);
            Start(typeof(HomeActivity));
            // Before any upload, the default avatar resource is shown.
            Assert.Equal("@drawable/avataravd", View<ImageView>(Resource.Id.ProfilePicture).Drawable.ToString());

            await AirsoftManager.UploadBlobAsync(PictureFile, user.Username);
            // The screen is restarted after the upload so that it loads the picture again; the
            // width of 640 matches PictureFile.
            Start(typeof(HomeActivity));
            Assert.Equal("Dashboard", Top.ActionBar.Title);
            Assert.Equal(user.Username, View<TextView>(Resource.Id.Username).Text);
            Assert.Equal(640, ((BitmapDrawable)View<ImageView>(Resource.Id.ProfilePicture).Drawable).Bitmap.Width);

            OpensEach((Resource.Id.NewGameBtn, typeof(NewGameActivity)), (Resource.Id.JoinGameBtn, typeof(JoinGameActivity)), (Resource.Id.Leaderboard, typeof(LeaderboardActivity)));
            // Menu does not wait, so Idle runs before the check that the Settings item opened
            // ProfileActivity.
            Assert.True(Instrumentation.Menu("Settings"));
            Idle();
            Assert.IsType<ProfileActivity>(Top);
        }

        [Fact]
        public async Task New_game_posts_its_teams_and_opens_the_lobby()
        {
            LogIn(await Player());
            string team = Unique("Wolves");
            Start(typeof(NewGameActivity));
            // The start-lobby button stays hidden until a team has been made.
            Assert.Equal(ViewStates.Gone, View<Button>(Resource.Id.ButtonStartLobby).Visibility);
            Tap(Resource.Id.ButtonMakeTeam);
            Type(Resource.Id.teamnameEditText, team);
            // Position 1 of the colour list is posted as Green, as the last assertion checks.
            Instrumentation.RunOnMainSync(() => View<Spinner>(Resource.Id.ColorSelect).SetSelection(1));
            Tap(Resource.Id.Createteambutton);

            // Creating the team closes its dialog and adds a single line for that team.
            Assert.Empty(Instrumentation.Dialogs);
            Assert.Equal("Team: " + team, ((TextView)Children(Resource.Id.SecondLayout).Single()).Text);
            Tap(Resource.Id.ButtonStartLobby);

            Assert.IsType<JoinTeamActivity>(Top);
            // The app saved the new game's id in settings, and that game holds just the one team.
            TeamGameData posted = (await AirsoftManager.GetTeamsFromGame(Guid.Parse(Settings.GetString("GameID", null)))).Single();
            Assert.Equal((team, "Green"), (posted.TeamName, posted.TeamColor));
        }

        [Fact]
        public async Task Join_game_lists_todays_games_and_opens_the_team_choice()
        {
            Users user = await Player();
            LogIn(user);
            string a = Unique("A"), b = Unique("B");
            var (game, _) = await Game(user, a, b);
            Start(typeof(JoinGameActivity));
            // Each of today's games is a button labelled with its two teams joined by " VS ";
            // Single fails unless that game is listed exactly once.
            Tap(Children(Resource.Id.Layout123).Single(v => ((Button)v).Text == a + " VS " + b));

            Assert.IsType<JoinTeamActivity>(Top);
            Assert.Equal(game.ToString(), Settings.GetString("GameID", null));
        }

        [Fact]
        public async Task Join_team_shows_the_teams_and_their_members_and_joins_one()
        {
            // The user has two locations and the other player has one; both have pictures, and the
            // other player is already in the first team.
            Users user = await Player((51.0, 4.0), (51.001, 4.0));
            Users other = await Player((51.002, 4.001));
            foreach (Users player in new[] { user, other })
            {
                await AirsoftManager.UploadBlobAsync(PictureFile, player.Username);
            }
            string a = Unique("A"), b = Unique("B");
            var (game, teams) = await Game(user, "{" + a + "}", b);
            await AirsoftManager.PostUserToTeam(teams[0], other.UserID);
            LogIn(user);
            Settings.Edit().PutString("GameID", game.ToString()).Commit();
            Start(typeof(JoinTeamActivity));

            var rows = Children(Resource.Id.Theamslineair);
            // Each team gives a row group, with the name button first and the join control second,
            // followed by a text listing its members; rows[1] therefore holds the first team's
            // members and rows[2] is the second team's row.
            var nameA = (Button)((ViewGroup)rows[0]).GetChildAt(0);
            // The figure after "A:" is the team's member count when listed: 1 here for the other
            // player, and 0 for the second team in the toast below.
            Assert.Equal("{" + a + "}        A:1", nameA.Text);
            Assert.Equal(other.Username + "\n", ((TextView)rows[1]).Text);
            // Each tap on the name flips the member text between visible and gone.
            Tap(nameA);
            Assert.Equal(ViewStates.Visible, rows[1].Visibility);
            Tap(nameA);
            Assert.Equal(ViewStates.Gone, rows[1].Visibility);

            // Joining the second team stores its id, adds the user to it in the backend and opens
            // the radar.
            Tap(((ViewGroup)rows[2]).GetChildAt(1));
            Assert.Contains($"Succesfully joined {b}        A:0", Instrumentation.TakeToasts());
            Assert.Equal(teams[1].ToString(), Settings.GetString("TeamID", null));
            Assert.Contains(await AirsoftManager.GetUsersFromSingleTeam(teams[1]), m => m.UserID == user.UserID);
            Assert.IsType<RadarActivity>(Top);
        }

        [Fact]
        public async Task Radar_shows_a_marker_for_each_player_of_the_game()
        {
            Users user = await Player((51.0, 4.0), (51.001, 4.0));
            Users other = await Player((51.002, 4.001));
            string a = Unique("A"), b = Unique("B");
            var (game, teams) = await Game(user, a, b);
            foreach (var (player, team) in new[] { (user, teams[0]), (other, teams[1]) })
            {
                await AirsoftManager.UploadBlobAsync(PictureFile, player.Username);
                await AirsoftManager.PostUserToTeam(team, player.UserID);
            }
            LogIn(user);
            Settings.Edit().PutString("GameID", game.ToString()).PutString("TeamID", teams[0].ToString()).Commit();
            Start(typeof(RadarActivity));

            GoogleMap map = ((MapFragment)Top.FragmentManager.FindFragmentById(Resource.Id.map)).Map;
            Assert.NotNull(map.Style);
            // The camera centres on the user's latest location at zoom 17.
            Assert.Equal((51.001, 4.0, 17f), (map.CameraPosition.Target.Latitude, map.CameraPosition.Target.Longitude, map.CameraPosition.Zoom));
            // There is one marker per player at that player's latest location, titled with the
            // username, with the team name as snippet and an 80 by 80 icon.
            Assert.Equal(new[] { (user.Username, a, 51.001, 80), (other.Username, b, 51.002, 80) },
                map.Markers.Select(m => (m.Title, m.Snippet, m.Position.Latitude, m.Icon.ToString() == "bitmap 80x80" ? 80 : 0)));
            // The one toast is the distance between the user's last two locations; 0.001 degree of
            // latitude is about 111 m, hence the range 110 to 112.
            double distance = double.Parse(Instrumentation.TakeToasts().Single());
            Assert.InRange(distance, 110, 112);

            Assert.True(Instrumentation.InfoWindow(map, other.Username));
            Assert.Equal($"Icon {other.Username} is clicked", Instrumentation.TakeToasts().Single());

            // a new player whose tracker has sent nothing yet, with a teammate of one location; neither has a picture
            Users newcomer = await Player(), teammate = await Player((51.003, 4.002));
            // Only the teammate has a location, so only the teammate's marker appears, with a 16
            // by 16 icon because no picture exists; no distance toast appears for the newcomer.
            var (newGame, newTeams) = await Game(newcomer, Unique("C"));
            await AirsoftManager.PostUserToTeam(newTeams[0], newcomer.UserID);
            await AirsoftManager.PostUserToTeam(newTeams[0], teammate.UserID);
            LogIn(newcomer);
            Settings.Edit().PutString("GameID", newGame.ToString()).Commit();
            Start(typeof(RadarActivity));
            map = ((MapFragment)Top.FragmentManager.FindFragmentById(Resource.Id.map)).Map;
            Assert.Equal((teammate.Username, 51.003, "bitmap 16x16"), map.Markers.Select(m => (m.Title, m.Position.Latitude, m.Icon.ToString())).Single());
            Assert.Empty(Instrumentation.TakeToasts());
        }

        [Fact]
        public async Task Leaderboard_ranks_by_km_and_by_seconds_at_the_flag()
        {
            // The first three ranks are users seeded in the backend's data; each rank fills three
            // cells: rank, name and value.
            Start(typeof(LeaderboardActivity));
            string[] Rows() => Children(Resource.Id.Leaderboard).Take(9).Select(v => ((TextView)v).Text).ToArray();

            Assert.Equal(new[] { "1", "Seed Runner", "42 km", "2", "Seed Walker", "12 km", "3", "Seed Holder", "7 km" }, Rows());
            // Child 5 is the km cell of rank 2, placed at grid row 2, column 2.
            var cell = (GridLayout.LayoutParams)Children(Resource.Id.Leaderboard)[5].LayoutParameters;
            Assert.Equal((2, 2), (cell.RowSpec.Start, cell.ColumnSpec.Start));
            // The toggle switches the ranking to seconds held at the flag.
            Tap(Resource.Id.KmOrFlag);
            Assert.Equal(new[] { "1", "Seed Holder", "900 sec", "2", "Seed Runner", "120 sec", "3", "Seed Walker", "30 sec" }, Rows());

            // A new player at 50 km passes the 42 km seed in GetLeaderboard(false), which is
            // checked through the API rather than on the screen.
            Users walker = await Player();
            await AirsoftManager.UpdateDistanceTraveled(walker.UserID.ToString(), 50);
            Assert.Equal((walker.UserID, 50.0), (await AirsoftManager.GetLeaderboard(false)).Select(u => (u.UserID, u.KmWalked)).First());
        }

        [Fact]
        public async Task Profile_takes_a_picture_and_a_new_name_and_password_keeping_the_picture()
        {
            Users user = await Player();
            LogIn(user);
            Start(typeof(ProfileActivity));
            Assert.Equal("@drawable/icons8womanlook100", View<ImageView>(Resource.Id.imageViewSettings).Drawable.ToString());
            Tap(Resource.Id.imageViewSettings);
            // Pick hands the file to the picker that the tap opened, and Idle then waits for the
            // upload.
            Assert.True(Instrumentation.Pick(PictureFile));
            Idle();

            // A pick stores an 80 by 80 Icon and the picture at its own size as Normal, both under
            // the current username.
            Assert.Equal((80, 80), await StoredPicture(user.Username + "Icon"));
            Assert.Equal((640, 480), await StoredPicture(user.Username + "Normal"));
            Assert.Equal("bitmap 640x480", View<ImageView>(Resource.Id.imageViewSettings).Drawable.ToString());

            string name = Unique("renamed");
            Type(Resource.Id.newUsername, name);
            Type(Resource.Id.newPassword, "new");
            Type(Resource.Id.newPasswordCheck, "new");
            // After the update, the settings hold the new name, the same account logs in with the
            // new password, and both blobs are found under the new name.
            Tap(Resource.Id.updateSettings);

            Assert.Equal(name, Settings.GetString("Username", null));
            Assert.Equal(user.UserID, (await AirsoftManager.CheckUser(name, "new")).UserID);
            Assert.Equal((80, 80), await StoredPicture(name + "Icon"));
            Assert.Equal((640, 480), await StoredPicture(name + "Normal"));

            // a picture from a gallery's own uri; then a new name alone, the picture following it
            Tap(Resource.Id.imageViewSettings);
            // The same flow runs with the gallery's own uri instead of a file path, and the 320 by
            // 240 picture replaces the Normal blob.
            Assert.True(Instrumentation.Pick(MakePicture(320, 240), gallery: true));
            Idle();
            Assert.Equal((320, 240), await StoredPicture(name + "Normal"));
            string other = Unique("renamed");
            // Only the name changes this time, and both blobs, including the newer 320 by 240
            // picture, follow it.
            Type(Resource.Id.newUsername, other);
            Tap(Resource.Id.updateSettings);
            Assert.Equal((80, 80), await StoredPicture(other + "Icon"));
            Assert.Equal((320, 240), await StoredPicture(other + "Normal"));
        }

        [Fact]
        public async Task My_teams_lists_the_users_teams_each_toggling_its_members()
        {
            Users user = await Player(), other = await Player();
            string a = Unique("A"), b = Unique("B");
            var (_, teams) = await Game(user, a, b);
            // The user is in both teams, and the other player only in the first.
            await AirsoftManager.PostUserToTeam(teams[0], user.UserID);
            await AirsoftManager.PostUserToTeam(teams[0], other.UserID);
            await AirsoftManager.PostUserToTeam(teams[1], user.UserID);
            LogIn(user);
            Start(typeof(TeamActivity));

            var views = Children(Resource.Id.linLayTeams).Cast<TextView>().ToList();
            // The views alternate between a team name and that team's members, one per line, in
            // team order; the member texts start invisible, not gone.
            Assert.Equal(new[] { a, $"{user.Username}\n{other.Username}\n", b, $"{user.Username}\n" }, views.Select(v => v.Text));
            Assert.Equal(ViewStates.Invisible, views[1].Visibility);
            // Tapping a team name flips its member text between visible and invisible.
            Tap(views[0]);
            Assert.Equal(ViewStates.Visible, views[1].Visibility);
            Tap(views[0]);
            Assert.Equal(ViewStates.Invisible, views[1].Visibility);
        }

        [Fact]
        public async Task Main_menu_greets_the_user_and_opens_each_screen()
        {
            // Set up like the radar test, so the screens the menu opens have a user, picture, game
            // and team to show.
            Users user = await Player((51.0, 4.0), (51.001, 4.0));
            await AirsoftManager.UploadBlobAsync(PictureFile, user.Username);
            var (game, teams) = await Game(user, Unique("A"));
            await AirsoftManager.PostUserToTeam(teams[0], user.UserID);
            LogIn(user);
            Settings.Edit().PutString("GameID", game.ToString()).Commit();
            Start(typeof(MainActivity));
            Assert.Equal("Welcome " + user.Username, Top.ActionBar.Title);

            // Logout comes last because it opens login; its toast is checked afterwards.
            OpensEach(
                (Resource.Id.ProfielMainButton, typeof(ProfileActivity)), (Resource.Id.LeaderboardMainButton, typeof(LeaderboardActivity)),
                (Resource.Id.RadarMainButton, typeof(RadarActivity)), (Resource.Id.MakeNewGameButton, typeof(NewGameActivity)),
                (Resource.Id.MakeNewTeamButton, typeof(TeamActivity)), (Resource.Id.JoinTeamButton, typeof(JoinGameActivity)),
                (Resource.Id.BLEButton, typeof(HomeActivity)), (Resource.Id.LogoutMainButton, typeof(LoginActivity)));
            Assert.Contains("Logging out....", Instrumentation.TakeToasts());
        }
    }
}
