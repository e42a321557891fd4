/*
 * Lets the signed-in user change their username and/or password and replace their profile picture.
 * OnCreate reads UserID and Username from the "AirsoftAndroidApp" shared preferences. It wires a
 * tap on the picture to an image chooser and the save button to AirsoftManager calls.
 * OnActivityResult takes the chosen image, resolves it to a file path through GetRealPathFromURI,
 * uploads it, and reloads it with GetProfilePic. Profile images are blobs named from the username
 * plus "Icon" or "Normal", so a username change also renames both blobs and rewrites the stored
 * Username.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using Android.Graphics;
using Airsoftandroidappv2.Model;
using System.Text;
using Android.Content;
using Android.Database;
using Android.Provider;
using Android.Runtime;
using System.Runtime.InteropServices;
using Android.Locations;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Gms;

namespace Airsoftandroidappv2.Activities
{
    [Activity(Label = "ProfileActivity", Theme ="@style/MyTheme")]
    public class ProfileActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ProfileActivity);

            ISharedPreferences settings = Android.App.Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);

            ISharedPreferencesEditor editor = settings.Edit();

            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            EditText previoususername = FindViewById<EditText>(Resource.Id.usernameSettings);
            EditText newusername = FindViewById<EditText>(Resource.Id.newUsername);

            EditText newpassword = FindViewById<EditText>(Resource.Id.newPassword);
            EditText newpasswordcheck = FindViewById<EditText>(Resource.Id.newPasswordCheck);

            // The save handler passes this to Guid.Parse, so a UserID must already be stored or
            // every save throws.
            var userid = settings.GetString("UserID", null);

            // The save handler captures this and reassigns it after each successful rename, so a
            // second rename in the same session moves the blobs from the latest name, not from the
            // one read here.
            var currentusername = settings.GetString("Username", null);

            SetActionBar(toolbar);
            ActionBar.Title = string.Format("Settings");

            ImageView imgProfilePic = FindViewById<ImageView>(Resource.Id.imageViewSettings);

            Toast.MakeText(this, "Getting your current profile picture...", ToastLength.Short).Show();

            // GetProfilePic is async void, so OnCreate carries on without waiting and the image
            // appears when the download ends.
            GetProfilePic();


            imgProfilePic.Click += delegate
            {
                ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.ReadExternalStorage }, 1);

                Intent intent = new Intent();
                intent.SetType("image/*");
                intent.SetAction(Intent.ActionGetContent);
                // The chooser's result comes back through OnActivityResult, which checks only the
                // result code and not this request code.
                StartActivityForResult(Intent.CreateChooser(intent, "Select photo"), 100000);
            };

            Button saveSettings = FindViewById<Button>(Resource.Id.updateSettings);
            saveSettings.Click += async (s, e) =>
            {
                var username = newusername.Text;
                var password = newpassword.Text;
                var conPassword = newpasswordcheck.Text;


                // The fields are cleared before any server call, so the user has to retype the
                // values after a rejected save.
                newpassword.Text = "";
                newpasswordcheck.Text = "";
                newusername.Text = "";


                // Picks one of three cases by which fields are filled: both (password, then
                // username), username only, or password only; each branch ends the handler, and
                // with both empty nothing happens. For example, username "bob" with an empty
                // password goes to the second branch.
                if (username != "" && password != "")
                {
                    if (password == conPassword)
                    {
                        // The password is saved before the username is checked, so a taken
                        // username still leaves the new password in place.
                        await AirsoftManager.PutPassword(password, Guid.Parse(userid));
                        var result = await AirsoftManager.PutUsername(username, Guid.Parse(userid));
                        // The reply is compared as raw JSON text, quotes included; any other reply
                        // is treated as success.
                        if (result != "\"Username exists\"")
                        {
                            Toast.MakeText(this, "Saving your settings...", ToastLength.Long).Show();
                            editor.PutString("Username", username);
                            editor.Commit();
                            // Blob names follow the username, so renaming "alice" to "bob" moves
                            // "aliceIcon" to "bobIcon" and "aliceNormal" to "bobNormal", after the
                            // new name is committed to preferences.
                            await AirsoftManager.RenameBlobAsync(currentusername + "Icon", username + "Icon");
                            await AirsoftManager.RenameBlobAsync(currentusername + "Normal", username + "Normal");
                            currentusername = username;
                        }
                        else {
                            newusername.Error = "Username already exists";
                        }
                        result = null;
                    }
                    else
                    {
                        newpassword.Error = "Passwords do not match";
                    }

                    return;
                }
                if (username != "" && password == "")
                {
                    var result = await AirsoftManager.PutUsername(username, Guid.Parse(userid));
                    if (result != "\"Username exists\"")
                    {
                        Toast.MakeText(this, "Saving your settings...", ToastLength.Long).Show();
                        editor.PutString("Username", username);
                        editor.Commit();
                        await AirsoftManager.RenameBlobAsync(currentusername + "Icon", username + "Icon");
                        await AirsoftManager.RenameBlobAsync(currentusername + "Normal", username + "Normal");
                        currentusername = username;
                    }
                    else
                    {
                        newusername.Error = "Username already exists";
                    }
                    result = null;
                    return;
                }
                // The confirm field is compared only when a new password is given; the
                // username-only branch ignores it.
                if (username == "" && password != "")
                {
                    if (password == conPassword)
                    {
                        Toast.MakeText(this, "Saving your settings...", ToastLength.Long).Show();
                        await AirsoftManager.PutPassword(password, Guid.Parse(userid));
                    }
                    else
                    {
                        newpassword.Error = "Passwords do not match";
                    }
                }
            };
        }

        /// <summary>
        /// Downloads the "&lt;username&gt;Normal" blob and decodes its bytes into a bitmap for the
        /// settings image. Any exception, such as a missing blob, a null username or bytes that
        /// don't decode, falls back to the bundled default drawable. Being async void, callers
        /// continue before it finishes.
        /// </summary>
        private async void GetProfilePic()
        {
            ImageView imageView = FindViewById<ImageView>(Resource.Id.imageViewSettings);
            try
            {
                ISharedPreferences settings = Android.App.Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);
                var username = settings.GetString("Username", null);

                var blob = await AirsoftManager.DownloadSingleBlob(string.Format("{0}Normal", username));

                Android.Graphics.Drawables.Drawable image = new Android.Graphics.Drawables.BitmapDrawable(
                    BitmapFactory.DecodeByteArray(blob, 0, blob.Length));

                imageView.SetImageDrawable(image);
            }
            catch (Exception)
            {
                imageView.SetImageResource(Resource.Drawable.icons8womanlook100);
            }
        }

        /// <summary>
        /// Handles only Result.Ok, so a cancelled chooser leaves the picture unchanged. It shows
        /// the chosen URI at once as a preview, uploads the file at the resolved path under the
        /// username, then calls GetProfilePic to show the stored "Normal" image. Any failure
        /// appears as a toast with the exception text.
        /// </summary>
        protected override async void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode == Result.Ok)
            {
                try
                {
                    ISharedPreferences settings = Android.App.Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);
                    var username = settings.GetString("Username", null);

                    ImageView ViewProfile = FindViewById<ImageView>(Resource.Id.imageViewSettings);
                    ViewProfile.SetImageURI(data.Data);

                    var filepath = GetRealPathFromURI(data.Data);

                    await AirsoftManager.UploadBlobAsync(filepath,username);
                    GetProfilePic();
                }
                catch (Exception e)
                {
                    Toast.MakeText(this, e.ToString(), ToastLength.Long).Show();
                }
            }

        }

        /// <summary>
        /// Turns a content URI into a file path with two queries: the first column of the URI's
        /// first row gives an id, which is looked up by _id in MediaStore's external images to read
        /// the _data column. On any exception it shows a toast and returns an empty string.
        /// </summary>
        private string GetRealPathFromURI(Android.Net.Uri contentURI)
        {

            try
            {
                using (ICursor cursor = ContentResolver.Query(contentURI, null, null, null, null))
                {
                    cursor.MoveToFirst();
                    String document_id = cursor.GetString(0);
                    // A documents provider's id is "image:<id>"; a gallery's own uri gives the bare MediaStore id.
                    document_id = document_id.Substring(document_id.LastIndexOf(':') + 1);
                    cursor.Close();

                    using (ICursor cursor2 = ContentResolver.Query(Android.Provider.MediaStore.Images.Media.ExternalContentUri, null, "_id = ? ", new String[] { document_id }, null))
                    {
                        cursor2.MoveToFirst();
                        string path = cursor2.GetString(cursor2.GetColumnIndex("_data"));
                        cursor2.Close();
                        return path;
                    }
                }
            }
            catch (Exception e)
            {
                Toast.MakeText(this, e.ToString(), ToastLength.Long).Show();
            }
            return "";

        }
    }
}
