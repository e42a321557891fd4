/*
 * Checks that refused input keeps the screen open, puts the message on the right field, and
 * changes neither the saved settings nor the backend's data. Settings are first set to "none"
 * where a failure must be shown to write nothing. Backend state is then read back through
 * AirsoftManager. The last test checks that a tracker line that is not a blip stores no location.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Airsoftandroidappv2.Activities;
using Airsoftandroidappv2.Model;
using Android.App;
using Android.Widget;
using Xunit;

namespace Airsoftandroidappv2.Tests
{
    /// <summary>The error paths and rules that the jobs rest on.</summary>
    public class RuleTests : AppTest
    {
        [Fact]
        public async Task Login_refuses_a_wrong_password_and_an_unknown_user()
        {
            Users user = await Player();
            // "none" marks the setting, so a login that wrongly succeeded would show up as a
            // changed UserID.
            Settings.Edit().PutString("UserID", "none").Commit();
            // A known user with a wrong password and an unknown name must both get the same
            // message.
            foreach (var (name, password) in new[] { (user.Username, "wrong"), (Unique("nobody"), "pw") })
            {
                Start(typeof(LoginActivity));
                Type(Resource.Id.EditTextUsername, name);
                Type(Resource.Id.EditTextPassword, password);
                Tap(Resource.Id.ButtonLogin);

                Assert.IsType<LoginActivity>(Top);
                Assert.Equal("Username or Password are incorrect", View<EditText>(Resource.Id.EditTextUsername).Error);
                Assert.Equal("none", Settings.GetString("UserID", null));
            }
        }

        [Fact]
        public async Task A_taken_username_is_refused_on_register_and_in_the_profile()
        {
            Users taken = await Player(), user = await Player();
            Start(typeof(RegisterActivity));
            Type(Resource.Id.usernameRegister, taken.Username);
            Type(Resource.Id.passwordRegister, "other");
            Type(Resource.Id.passwordRegisterRe, "other");
            Tap(Resource.Id.buttonRegisterUser);
            Assert.IsType<RegisterActivity>(Top);
            Assert.Equal("Username already exists", View<EditText>(Resource.Id.usernameRegister).Error);
            // The taken account still logs in with its own password "pw", so registering did not
            // overwrite it.
            Assert.NotNull(await AirsoftManager.CheckUser(taken.Username, "pw"));

            LogIn(user);
            Start(typeof(ProfileActivity));
            // Renaming to a taken name in the profile is refused the same way, and both the
            // settings and the backend keep the old name.
            Type(Resource.Id.newUsername, taken.Username);
            Tap(Resource.Id.updateSettings);
            Assert.Equal("Username already exists", View<EditText>(Resource.Id.newUsername).Error);
            Assert.Equal(user.Username, Settings.GetString("Username", null));
            Assert.Equal(user.Username, (await AirsoftManager.GetUserInfo(user.Username)).Username);
        }

        [Fact]
        public async Task Passwords_that_differ_are_refused_on_register_and_in_the_profile()
        {
            string name = Unique("new");
            Start(typeof(RegisterActivity));
            Type(Resource.Id.usernameRegister, name);
            Type(Resource.Id.passwordRegister, "one");
            Type(Resource.Id.passwordRegisterRe, "two");
            Tap(Resource.Id.buttonRegisterUser);
            Assert.IsType<RegisterActivity>(Top);
            // The mismatch message goes on the first password field.
            Assert.Equal("Passwords do not match", View<EditText>(Resource.Id.passwordRegister).Error);
            // For a name with no account, GetUserInfo returns a user whose Username is null, which
            // shows that nothing was created.
            Assert.Null((await AirsoftManager.GetUserInfo(name)).Username);

            Users user = await Player();
            LogIn(user);
            Start(typeof(ProfileActivity));
            // The same mismatch in the profile blocks the whole update, including the new name,
            // and the old password still works.
            Type(Resource.Id.newUsername, Unique("renamed"));
            Type(Resource.Id.newPassword, "one");
            Type(Resource.Id.newPasswordCheck, "two");
            Tap(Resource.Id.updateSettings);
            Assert.Equal("Passwords do not match", View<EditText>(Resource.Id.newPassword).Error);
            Assert.Equal(user.Username, Settings.GetString("Username", null));
            Assert.NotNull(await AirsoftManager.CheckUser(user.Username, "pw"));
        }

        [Fact]
        public async Task Join_game_refuses_a_game_the_user_already_plays_in()
        {
            Users user = await Player();
            LogIn(user);
            // "none" shows that a refused join saves no game id.
            Settings.Edit().PutString("GameID", "none").Commit();
            string a = Unique("A"), b = Unique("B");
            var (_, teams) = await Game(user, a, b);
            await AirsoftManager.PostUserToTeam(teams[1], user.UserID);
            Start(typeof(JoinGameActivity));
            var game = Children(Resource.Id.Layout123).Find(v => ((Button)v).Text == a + " VS " + b);
            Tap(game);

            Assert.IsType<JoinGameActivity>(Top);
            // The refusal replaces the game button's text, and the screen stays on the game list.
            Assert.Equal("JE BENT AL DEEL VAN EEN TEAM UIT DEZE GAME", ((Button)game).Text);
            Assert.Equal("none", Settings.GetString("GameID", null));
        }

        [Fact]
        public async Task A_tracker_line_that_is_not_a_blip_stores_nothing()
        {
            Users user = await ConnectTracker("Ping: (10,200,5),4.4025,51.2194");
            // A fixed wait is used rather than Eventually, because retrying cannot show that
            // nothing arrives; afterwards GetLocationData throws HttpRequestException for a user
            // with no stored location.
            await Task.Delay(6000);
            await Assert.ThrowsAsync<HttpRequestException>(() => AirsoftManager.GetLocationData(user.UserID));
        }
    }
}
