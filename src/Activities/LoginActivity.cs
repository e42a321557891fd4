/*
 * Runs as the launcher screen: it fills the login form from saved preferences and checks the typed
 * credentials with AirsoftManager.CheckUser. A non-null user has Username and UserID stored and
 * the saved Password removed before BluetoothActivity starts. A null result puts an error on the
 * username field. The register button opens RegisterActivity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Airsoftandroidappv2.Model;

namespace Airsoftandroidappv2.Activities
{
    [Activity(Label = "AirsoftAndroidApp", MainLauncher = true)]
    public class LoginActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.Login);
            this.ActionBar.Hide();
            // Get our button from the layout resource,
            // and attach an event to it
            Button buttonlogin = FindViewById<Button>(Resource.Id.ButtonLogin);
            Button buttonregister = FindViewById<Button>(Resource.Id.ButtonRegister);
            EditText username = FindViewById<EditText>(Resource.Id.EditTextUsername);
            EditText password = FindViewById<EditText>(Resource.Id.EditTextPassword);
            ISharedPreferences settings = Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);
            string savedusername = settings.GetString("Username", null);
            string savedpassword = settings.GetString("Password", null);
            // GetString returns null for keys never written, which leaves the fields empty on a
            // first launch.
            username.Text = savedusername;
            password.Text = savedpassword;
            buttonlogin.Click += async (s, e) =>
            {
                
                // The toast is shown before the awaited check, so it is visible while the server
                // call runs.
                Toast.MakeText(this, "Logging in....", ToastLength.Long).Show();
                
                Users user = await AirsoftManager.CheckUser(username.Text, password.Text);
                if (user != null)
                {
                    ISharedPreferencesEditor edit = settings.Edit();
                    edit.PutString("Username", user.Username);
                    // The password is kept nowhere once it has logged in; registering hands it to this screen only.
                    edit.Remove("Password");
                    // JoinGameActivity compares each team member's user.UserID.ToString() with
                    // this value, so both sides must use the same string form.
                    edit.PutString("UserID", user.UserID.ToString());
                    edit.Commit();
                    this.StartActivity(typeof(BluetoothActivity));
                }
                else
                {
                    // One message covers both a wrong username and a wrong password, since
                    // CheckUser returns only a user or null.
                    username.Error = "Username or Password are incorrect";
                    
                }



            };
            
            buttonregister.Click += (s, e) =>
            {
                
                this.StartActivity(typeof(RegisterActivity));
            };
        }
        

    }
}
