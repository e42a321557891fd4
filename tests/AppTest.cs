/*
 * Shared base for the UI tests: it starts an activity, taps and types into its views, and after
 * each step waits until the app is idle, failing when the app stays busy or has recorded a crash.
 * Users, games and logins are set up through AirsoftManager calls and by writing the same settings
 * keys that the login flow is checked to write. The activity stack, dialogs, toasts, settings and
 * the HC05 variable are shared across the process, and the assembly attribute runs tests one at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Airsoftandroidappv2.Activities;
using Airsoftandroidappv2.Model;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Airsoftandroidappv2.Tests
{
    /// <summary>Drives the app's activities on the stand-in as the device does, against the backend replacement and azurite
    /// that tests/run starts.</summary>
    public abstract class AppTest
    {
        /// <summary>
        /// Built once, when the class is first used: a solid 640 by 480 picture in the temp folder,
        /// the size that the picture tests expect back.
        /// </summary>
        protected static readonly string PictureFile = MakePicture(640, 480);

        protected static ISharedPreferences Settings => Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);

        protected static Activity Top => Instrumentation.Top;

        /// <summary>
        /// Clearing the stack and the dialogs drops screens left over from an earlier test, and
        /// draining the toasts means that a later TakeToasts sees only this test's messages.
        /// </summary>
        protected static void Start(Type activity)
        {
            Instrumentation.Stack.Clear();
            Instrumentation.Dialogs.Clear();
            Instrumentation.TakeToasts();
            Instrumentation.Start(activity);
            Idle();
        }

        /// <summary>
        /// Fails when the app is not idle within the 60 passed to WaitForIdle, or when anything run
        /// by the app threw and was recorded as a crash.
        /// </summary>
        protected static void Idle()
        {
            Assert.True(Instrumentation.WaitForIdle(60), "the app is still busy");
            Assert.Null(Instrumentation.Crash);
        }

        /// <summary>A view of the top activity or of an open dialog.</summary>
        protected static T View<T>(int id) where T : View =>
            (T)(Top.FindViewById(id) ?? Instrumentation.Dialogs.Select(d => d.FindViewById(id)).FirstOrDefault(v => v != null));

        /// <summary>
        /// Lists the children in layout order as they are at the time of the call; views added
        /// later are not in the list.
        /// </summary>
        protected static List<View> Children(int id)
        {
            var group = View<ViewGroup>(id);
            return Enumerable.Range(0, group.ChildCount).Select(group.GetChildAt).ToList();
        }

        /// <summary>
        /// Waits for idle after the tap, so the next assertion sees what the click started, such as
        /// a new top activity or the result of a backend call.
        /// </summary>
        protected static void Tap(View view)
        {
            Assert.True(Instrumentation.Tap(view), "the view is hidden");
            Idle();
        }

        protected static void Tap(int id) => Tap(View<View>(id));

        /// <summary>
        /// Runs on the main thread and does not wait for idle; setting Text also clears any error
        /// shown on the field.
        /// </summary>
        protected static void Type(int id, string text) => Instrumentation.RunOnMainSync(() => View<EditText>(id).Text = text);

        /// <summary>
        /// Adds eight hex digits of a new GUID to the prefix, so "new" gives something like
        /// "new3f2a9c1b" and names do not collide with accounts made by earlier tests.
        /// </summary>
        protected static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>A registered user with these locations, the last the latest.</summary>
        protected static async Task<Users> Player(params (double Latitude, double Longitude)[] locations)
        {
            // Every player gets the password "pw", which the login tests type; locations are saved
            // one at a time in order, so the last one given is the newest.
            string name = Unique("{player}");
            await AirsoftManager.PostUser(name, "pw");
            Users user = await AirsoftManager.GetUserInfo(name);
            foreach (var (latitude, longitude) in locations)
            {
                await AirsoftManager.SaveLocationData(new BluetoothActivity.Blip { Latitude = latitude, Longitude = longitude }, user.UserID);
            }
            return user;
        }

        /// <summary>A player, logged in, taps the tracker image while the tracker sends this line.</summary>
        protected static async Task<Users> ConnectTracker(string line)
        {
            // HC05 is set to a temp file that holds the line, and it stays set for the rest of the
            // process until a test clears it.
            Users user = await Player();
            LogIn(user);
            string tracker = Path.GetTempFileName();
            File.WriteAllText(tracker, line + "\n");
            Environment.SetEnvironmentVariable("HC05", tracker);
            Start(typeof(BluetoothActivity));
            Tap(Resource.Id.connectImageView);
            Assert.Contains("Connected to HC-05", Instrumentation.TakeToasts());
            return user;
        }

        /// <summary>Each button opens its screen; back returns.</summary>
        protected static void OpensEach(params (int Button, Type Screen)[] buttons)
        {
            // Going back after each check returns to the starting screen, so every button is
            // tapped from there.
            foreach (var (button, screen) in buttons)
            {
                Tap(button);
                Assert.IsType(screen, Top);
                Instrumentation.Back();
            }
        }

        /// <summary>Saves the user as logging in does.</summary>
        protected static void LogIn(Users user) =>
            Settings.Edit().PutString("Username", user.Username).PutString("UserID", user.UserID.ToString()).Commit();

        /// <summary>A game of today with these teams (unique names), led by the user.</summary>
        protected static async Task<(Guid Game, List<Guid> Teams)> Game(Users leader, params string[] teamNames)
        {
            // Every team is posted as Yellow before the game exists, and each is then linked to
            // the game; the returned list keeps the order of teamNames.
            var teams = new List<Guid>();
            foreach (string name in teamNames)
            {
                teams.Add(await AirsoftManager.PostTeam(name, "Yellow"));
            }
            Guid game = await AirsoftManager.PostGame(leader.UserID);
            foreach (Guid team in teams)
            {
                await AirsoftManager.PostTeamAndGame(team, game);
            }
            return (game, teams);
        }

        /// <summary>The size of the user's stored picture (suffix Icon or Normal).</summary>
        protected static async Task<(int, int)> StoredPicture(string blob)
        {
            using var image = SixLabors.ImageSharp.Image.Load<Rgba32>(await AirsoftManager.DownloadSingleBlob(blob));
            return (image.Width, image.Height);
        }

        /// <summary>Retries the attempt for up to 15 s until it no longer throws.</summary>
        protected static async Task Eventually(Func<Task> attempt)
        {
            // Makes at most 60 tries with 250 ms between them, about 15 s; on the 60th failure the
            // filter is false, so that exception reaches the test.
            for (int tries = 1; ; tries++)
            {
                try
                {
                    await attempt();
                    return;
                }
                catch (Exception) when (tries < 60)
                {
                    await Task.Delay(250);
                }
            }
        }

        protected static string MakePicture(int width, int height)
        {
            // The file name carries the size, so each size maps to one path that is overwritten on
            // every call; 320 by 240 gives airsoft-picture-320x240.png.
            string file = Path.Combine(Path.GetTempPath(), $"airsoft-picture-{width}x{height}.png");
            using var image = new Image<Rgba32>(width, height, new Rgba32(200, 40, 40));
            image.SaveAsPng(file);
            return file;
        }
    }
}
