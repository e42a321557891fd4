/*
 * Registers a new account once both password fields match, by posting the username and password
 * through AirsoftManager.PostUser. On any reply other than the quoted "Username exists", it writes
 * the username and password to the shared preferences and opens LoginActivity. A taken username or
 * mismatched passwords only set an error on the field concerned.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;

using Android.Widget;
using Airsoftandroidappv2.Model;

namespace Airsoftandroidappv2.Activities
{
    [Activity(Label = "AirsoftAndroidApp", MainLauncher = false)]
    class RegisterActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            ActionBar.Hide();
            SetContentView(Resource.Layout.registerLayout);

            Button Register = FindViewById<Button>(Resource.Id.buttonRegisterUser);
            EditText Username = FindViewById<EditText>(Resource.Id.usernameRegister);
            EditText Password = FindViewById<EditText>(Resource.Id.passwordRegister);
            EditText RePassword = FindViewById<EditText>(Resource.Id.passwordRegisterRe);

            var settings = Android.App.Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);

            // Shared by every click; each click overwrites it before reading it.
            string result = "";

            Register.Click += async (s, e) =>
            {
                
                // The only local check is that the two password fields match; empty fields still
                // go to the server, and its reply decides the rest.
                if (Password.Text == RePassword.Text)
                {
                    result = await AirsoftManager.PostUser(Username.Text, Password.Text);

                    if(result == "\"Username exists\"")
                    {
                        Username.Error = "Username already exists";
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(200);

                        var editor = settings.Edit();
                        // The values are read from the fields after the await, so they are what
                        // the fields hold when the reply arrives.
                        editor.PutString("Username", Username.Text);
                        editor.PutString("Password", Password.Text);
                        editor.Commit();
                        StartActivity(typeof(LoginActivity));
                    }
                    
                }
                else
                {
                    Password.Error = "Passwords do not match";
                }

            };
        }
    }
}
