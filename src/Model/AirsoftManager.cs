/*
 * Wraps every call the app makes to its HTTP backend and to the profile-picture blob container as
 * static async methods. Each HTTP method builds a fresh client through GetClient and serializes
 * one of the model classes at the bottom of the file to JSON with Newtonsoft. It sends that JSON
 * to a path under Api and deserializes the reply into the same models. Several read methods catch
 * every exception and hand back an empty object or list, while the rest let exceptions reach the
 * caller. Passwords always pass through SHA256StringHash before they go into a request, and the
 * blob methods parse Storage again on each call.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Android.Graphics;
using Airsoftandroidappv2.Activities;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Newtonsoft.Json;
using Console = System.Console;
using Exception = System.Exception;


namespace Airsoftandroidappv2.Model
{
    
    /// <summary>
    /// Holds no instance state: every member is static, and the only values shared between calls
    /// are the two static strings below.
    /// </summary>
    public class AirsoftManager
    {
        // The backend's base URL and the blob storage's connection string, each overridable by an environment variable.
        static readonly string Api = Environment.GetEnvironmentVariable("AIRSOFT_API") ?? "https://functions.example/api";
        static readonly string Storage = Environment.GetEnvironmentVariable("AIRSOFT_STORAGE") ?? "DefaultEndpointsProtocol=https;AccountName=profilestorage;AccountKey=STORAGE_ACCOUNT_KEY;BlobEndpoint=https://profilestorage.example/;";

       
        /// <summary>
        /// Gives each call its own client with a JSON Accept header; callers dispose it through
        /// their using blocks, so nothing carries over between requests.
        /// </summary>
        static HttpClient GetClient()
        {
            HttpClient client = new HttpClient();
            client.DefaultRequestHeaders.Add("Accept", "application/json");
            return client;
        }




        #region GetRequests

        public static async Task<Users> GetUserInfo(string username)
        {
            Users userinfo;
            userinfo = new Users();
            using (HttpClient client = GetClient())
            {
                string url = $"{Api}/user/{username}?code=FUNCTION_KEY";

                // Any failure returns the blank Users created above, whose UserID is Guid.Empty.
                // GetStringAsync throws on a non-success status, so that case lands here too.
                try
                {
                    string result = await client.GetStringAsync(url);
                    userinfo = JsonConvert.DeserializeObject<Users>(result);




                }
                catch (Exception)
                {
                }
            }
            return userinfo;

        }

        public static async Task<Users> CheckUser(string username, string password)
        {
          
            Users userinfo;
            userinfo = new Users();

            using (HttpClient client = GetClient())
            {
                // The backend checks the password and answers the user without it, or fails.
                string url = $"{Api}/user/login?code=FUNCTION_KEY";

                try
                {
                    // Only the username and the hex hash are sent; the other fields go out at
                    // their defaults.
                    Users login = new Users() { Username = username, Password = SHA256StringHash(password) };
                    var response = await client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(login), Encoding.UTF8, "application/json"));
                    // EnsureSuccessStatusCode throws on a rejected login, and the catch below then
                    // keeps the blank Users.
                    string result = await response.EnsureSuccessStatusCode().Content.ReadAsStringAsync();


                    userinfo = JsonConvert.DeserializeObject<Users>(result);




                }
                catch (Exception)
                {
                }
            }

          



            // A blank Users from a failed request has UserID Guid.Empty, so that value marks a
            // failed login and turns it into null for the caller.
            if (userinfo.UserID != Guid.Empty)
            {
                return userinfo;
            }
            else
            {
                return null;
            }

        }


        /// <summary>
        /// KmOrFlag picks the ranking: false asks for the km board and true for the flag board. On
        /// any failure the empty list created here is returned.
        /// </summary>
        public static async Task<List<Users>> GetLeaderboard(bool KmOrFlag)
        {
            List<Users> BestUsers = new List<Users>();
            using (HttpClient client = GetClient())
            {



                string url = "";

                if (KmOrFlag == false)
                {
                    url = $"{Api}/users/leaderboard/km/?code=FUNCTION_KEY";

                }
                else
                {
                    url = $"{Api}/users/leaderboard/flag/?code=FUNCTION_KEY";

                }


                try
                {


                    string result = await client.GetStringAsync(url);
                    BestUsers = JsonConvert.DeserializeObject<List<Users>>(result);

                }
                catch (Exception)
                {
                }
            }

            return BestUsers;
        }

        /// <summary>
        /// There is no catch here, so a network error or a non-success status throws
        /// HttpRequestException out to the caller.
        /// </summary>
        public static async Task<List<TeamGameData>> GetTodaysGamesAndTeams()
        {
           
            var data = new List<TeamGameData>();
            using (HttpClient client = GetClient())
            {
                string url = $"{Api}/Games/?code=FUNCTION_KEY";

                string result = await client.GetStringAsync(url);

                data = JsonConvert.DeserializeObject<List<TeamGameData>>(result);
            }


            return data;
        }

        /// <summary>
        /// Like GetTodaysGamesAndTeams, lets any failure propagate. GameID goes into the path in
        /// Guid's default hyphenated form.
        /// </summary>
        public static async Task<List<TeamGameData>> GetTeamsFromGame(Guid GameID)
        {

            var data = new List<TeamGameData>();
            using (HttpClient client = GetClient())
            {
                string url = $"{Api}/TeamsInGame/{GameID}?code=FUNCTION_KEY";


                string result = await client.GetStringAsync(url);

                data = JsonConvert.DeserializeObject<List<TeamGameData>>(result);
            }

            return data;
        }

        /// <summary>
        /// Asks for the members of several teams in one request by passing their TeamIDs as a
        /// single comma-separated path segment.
        /// </summary>
        public static async Task<List<UsersInTeam>> GetUsersFromTeam(List<TeamGameData> teamgamedata)
        {

            List<UsersInTeam> usersinteam = new List<UsersInTeam>();

            int teller = 0;
            string ids = "";

            // The counter puts a comma after every id except the last. Teams A, B and C give
            // "A,B,C", one team gives just its id, and an empty list leaves ids empty.
            foreach (var team in teamgamedata)
            {
                teller++;
                if (teller != teamgamedata.Count)
                {
                    ids += $@"{team.TeamID.ToString()},";

                }
                else
                {
                    ids += $@"{team.TeamID.ToString()}";
                }
            }


            using (HttpClient client = GetClient())
            {
                string url = $"{Api}/UsersInTeams/{ids}?code=FUNCTION_KEY";

                // A failure leaves the empty list created at the top.
                try
                {
                    string result = await client.GetStringAsync(url);

                    usersinteam = JsonConvert.DeserializeObject<List<UsersInTeam>>(result);
                }
                catch (Exception)
                {
                }
                
            }

           






            return usersinteam;
        }

        /// <summary>
        /// Single-team form of GetUsersFromTeam on a different route; failures likewise yield an
        /// empty list.
        /// </summary>
        public static async Task<List<UsersInTeam>> GetUsersFromSingleTeam(Guid teamid)
        {

            List<UsersInTeam> usersinteam = new List<UsersInTeam>();

            using (HttpClient client = GetClient())
            {
                string url = $"{Api}/teams/users/{teamid.ToString()}?code=FUNCTION_KEY";

                try
                {
                    string result = await client.GetStringAsync(url);

                    usersinteam = JsonConvert.DeserializeObject<List<UsersInTeam>>(result);
                }
                catch (Exception)
                {

                }
              
            }







            return usersinteam;
        }

        /// <summary>
        /// Makes two requests in sequence. The first fetches the memberships of UserID; their
        /// TeamIDs are then joined and sent to the route GetUsersFromTeam uses, giving every member
        /// of every team the user is in.
        /// </summary>
        public static async Task<List<UsersInTeam>> GetTeamsFromUser(Guid UserID)
        {



            List<UsersInTeam> userteams = new List<UsersInTeam>();
            List<UsersInTeam> usersinteams = new List<UsersInTeam>();


            string ids = "";
            using (HttpClient client = GetClient())
            {
                string url = $"{Api}/Team/{UserID.ToString()}?code=FUNCTION_KEY";

                try
                {
                    string result = await client.GetStringAsync(url);
                    userteams = JsonConvert.DeserializeObject<List<UsersInTeam>>(result);

                    int teller = 0;
                    // Joins the TeamIDs the same way as GetUsersFromTeam, with commas between ids
                    // and none after the last.
                    foreach (var user in userteams)
                    {
                        teller++;
                        if (teller != userteams.Count)
                        {
                            ids += $@"{user.TeamID.ToString()},";

                        }
                        else
                        {
                            ids += $@"{user.TeamID.ToString()}";
                        }
                    }



                }
                catch (Exception ex)
                {
                    // A failed first request ends here with an empty list, so the second request
                    // runs only after ids has been built.
                    return usersinteams;
                }
            }

            using (HttpClient client = GetClient())
            {
                string url = $"{Api}/UsersInTeams/{ids}?code=FUNCTION_KEY";

                try
                {
                    string result = await client.GetStringAsync(url);

                    // If this second request fails, the empty list from the top is returned.
                    usersinteams = JsonConvert.DeserializeObject<List<UsersInTeam>>(result);
                }
                catch (Exception ex)
                {
                }
            }



            return usersinteams;
        }

        #endregion





        #region PostRequests


        /// <summary>
        /// Registers an account with a UserID made here, zero distance and a flag time of
        /// "00:00:00", and reports nothing back. PostUser sends to the same route but returns the
        /// reply body.
        /// </summary>
        public static async Task User(string username, string password)
        {
            string HashedPassword = SHA256StringHash(password);


            Users newuser = new Users()
            {
                UserID = Guid.NewGuid(),
                Password = HashedPassword,
                Username = username,
                KmWalked = 0,
                SecondsAtFlag = "00:00:00",
            };


            using (HttpClient client = GetClient())
            {
                string url = $"{Api}/User/?code=FUNCTION_KEY";

                try
                {
                    // The response is discarded and any exception swallowed, so the call completes
                    // the same way whatever the backend answers.
                    await client.PostAsync(url,
                        new StringContent(JsonConvert.SerializeObject(newuser), Encoding.UTF8, "application/json"));

                }
                catch (Exception)
                {
                }
            }




        }



        public static async Task<Guid> PostTeam(string teamname, string teamcolor)
        {

            // The TeamID is generated here and returned whatever the backend answers. It can
            // therefore be passed on to PostTeamAndGame or PostUserToTeam without parsing the
            // response.
            Guid id = Guid.NewGuid();
            Teams newTeam = new Teams()
            {
                TeamID = id,
                TeamName = teamname,
                TeamColor = teamcolor,
            };

            using (HttpClient client = GetClient())
            {
                string url = $"{Api}/Team/?code=FUNCTION_KEY";

                // Only sending failures throw; the status code is not checked.
                var response = await
                    client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(newTeam), Encoding.UTF8, "application/json"));

                string TeamID = await response.Content.ReadAsStringAsync();
            }
            return id;
        }



        public static async Task PostTeamAndGame(Guid teamID, Guid gameID)
        {
            // Links a team to a game through a row with its own new ID; nothing is returned and
            // the response status is not checked.
            TeamGames teamgame = new TeamGames()
            {
                ID = Guid.NewGuid(),
                TeamID = teamID,
                GameID = gameID,
            };


            using (HttpClient client = GetClient())
            {
                string url =
                    $"{Api}/Game/Team?code=FUNCTION_KEY";

                var teamgameresponse = await client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(teamgame), Encoding.UTF8, "application/json"));

            }


        }



        public static async Task SaveLocationData(BluetoothActivity.Blip blip, Guid userid)
        {
            // Copies only the blip's coordinates. TimeStamp is not set here and goes out as
            // DateTime's default value.
            PlayerLocation location = new PlayerLocation()
            {
                LocationID = Guid.NewGuid(),
                UserID = userid,
                Latitude = blip.Latitude,
                Longitude = blip.Longitude,

            };

            using (HttpClient client = GetClient())
            {
                string url =
                    $"{Api}/Location?code=FUNCTION_KEY";

                await client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(location), Encoding.UTF8, "application/json"));

            }

        }

        public static async Task PostUserToTeam(Guid teamid, Guid userid)
        {
            // Each call makes a new row ID, so calling twice with the same pair sends two rows.
            UserToTeam usertoteam = new UserToTeam()
            {
                ID = Guid.NewGuid(),
                UserID = userid,
                TeamID = teamid,
            };

            using (HttpClient client = GetClient())
            {
                string url =
                    $@"{Api}/team/user/?code=FUNCTION_KEY";

                var response = await client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(usertoteam), Encoding.UTF8, "application/json"));


            }
        }


        /// <summary>
        /// Sends the same kind of new account as User, but with SecondsAtFlag "0". It lets
        /// exceptions propagate and returns the raw response body whatever the status.
        /// </summary>
        public static async Task<string> PostUser(string username, string password)
        {
            string hashedpassword = SHA256StringHash(password);
            string json = "";


            Users user = new Users()
            {
                UserID = Guid.NewGuid(),
                Username = username,
                Password = hashedpassword,
                KmWalked = 0,
                SecondsAtFlag = "0"
            };

            using (HttpClient client = GetClient())
            {
                string url =
                    $@"{Api}/User/?code=FUNCTION_KEY";

                var response = await client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(user), Encoding.UTF8, "application/json"));
                 json = await response.Content.ReadAsStringAsync();

            }

            return json;
        }


        public static async Task<Guid> PostGame(Guid userid)
        {
            // Marks the game active and stamps it with the device's local time from DateTime.Now.
            // The returned id is the one made here; the response is not read.
            Guid id = Guid.NewGuid();
            Game newgame = new Game()
            {
                GameID = id,
                Date = DateTime.Now,
                IsActive = true,
                GameLeaderID = userid
            };

            using (HttpClient client = GetClient())
            {
                string url =
                    $@"{Api}/Game/?code=FUNCTION_KEY";

                var response = await client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(newgame), Encoding.UTF8, "application/json"));

                return id;

            }
        }

        #endregion


        #region PutRequests

        public static async Task<string> PutUsername(string username, Guid userid)
        {
            string json = "";

            // Sends only the new username and the UserID, so Password and the other fields go out
            // at their defaults.
            Users user = new Users()
            {
                Username = username,
                UserID = userid
            };



            using (HttpClient client = GetClient())
            {
                string url =
                    $@"{Api}/user/username/?code=FUNCTION_KEY";

                var response = await client.PutAsync(url, new StringContent(JsonConvert.SerializeObject(user), Encoding.UTF8, "application/json"));
                 // The body is returned as text without checking the status, so an error reply
                 // reaches the caller as a normal string.
                 json = await response.Content.ReadAsStringAsync();



            }

            return json;
        }

        public static async Task  PutPassword(string password, Guid userid)
        {
           // Hashes the password the same way CheckUser does, so the value sent here matches what
           // a later login sends for the same password. The response is ignored.
           string hashedpassword = SHA256StringHash(password);

            Users user = new Users()
            {
                Password = hashedpassword,
                UserID = userid

            };



            using (HttpClient client = GetClient())
            {
                string url =
                    $@"{Api}/user/password?code=FUNCTION_KEY";

                var response = await client.PutAsync(url, new StringContent(JsonConvert.SerializeObject(user), Encoding.UTF8, "application/json"));

            }
        }






        #endregion





        #region GetRequests



        /// <summary>
        /// Unlike the earlier lookups, this has no catch: failures throw to the caller, and a JSON
        /// null reply gives null.
        /// </summary>
        public static async Task<PlayerLocation> GetLocationData(Guid userid)
        {
            PlayerLocation location = new PlayerLocation();

            using (HttpClient client = GetClient())
            {
                string url = $"{Api}/Location/{userid}?code=FUNCTION_KEY";

                string result = await client.GetStringAsync(url);

                location = JsonConvert.DeserializeObject<PlayerLocation>(result);
            }


            return location;


        }

        /// <summary>
        /// Returns whatever list the route answers; the number of entries is set by the backend and
        /// is not checked here.
        /// </summary>
        public static async Task<List<PlayerLocation>> GetLatest2Locations(Guid userid)
        {
            List<PlayerLocation> location = new List<PlayerLocation>();

            using (HttpClient client = GetClient())
            {
                string url = $"{Api}/Locations/{userid.ToString()}?code=FUNCTION_KEY";

                string result = await client.GetStringAsync(url);

                location = JsonConvert.DeserializeObject<List<PlayerLocation>>(result);
            }


            return location;


        }
        #endregion







        /// <summary>
        /// userID travels as a string in the path. The body is a Users with only KmWalked set, so
        /// every other field is serialized at its default.
        /// </summary>
        public static async Task UpdateDistanceTraveled(string userID, double kmWalked)
        {
            Users user = new Users()
            {
                KmWalked = kmWalked,
            };

            using (HttpClient client = GetClient())
            {
                string url = $"{Api}/location/km/{userID}?code=FUNCTION_KEY";

                var response = await client.PutAsync(url, new StringContent(JsonConvert.SerializeObject(user), Encoding.UTF8, "application/json"));

            }
        }






        public static async Task RenameBlobAsync(string OldUsername, string NewUsername)
        {

         

            // Storage is parsed again on every call, and the container name is fixed to "profile".
            CloudStorageAccount storageAccount = CloudStorageAccount.Parse(Storage);
            CloudBlobClient blobClient = storageAccount.CreateCloudBlobClient();
            CloudBlobContainer container = blobClient.GetContainerReference("profile");

            CloudBlob oldblob = container.GetBlobReference($"{OldUsername}.jpg");
            CloudBlob newblob = container.GetBlobReference($"{NewUsername}.jpg");

            // A user with no picture has none to rename; the old one goes once its copy has arrived.
            if (!await oldblob.ExistsAsync())
            {
                return;
            }
            // StartCopyAsync only starts a server-side copy; its progress is reported in
            // CopyState.
            await newblob.StartCopyAsync(oldblob.Uri);
            // CopyState changes only when FetchAttributesAsync refreshes it, so the loop re-reads
            // it every 500 ms until the copy is no longer pending.
            while (newblob.CopyState.Status == CopyStatus.Pending)
            {
                await Task.Delay(500);
                await newblob.FetchAttributesAsync();
            }
            // A failed or aborted copy leaves the old blob in place, and the method returns
            // without error.
            if (newblob.CopyState.Status == CopyStatus.Success)
            {
                await oldblob.DeleteAsync();
            }

            
        }

        /// <summary>
        /// Stores two JPEG versions of the image file at URI under the username: an 80x80 icon and
        /// one at the full decoded size. Exceptions from either pass reach the caller.
        /// </summary>
        public static async Task UploadBlobAsync(string URI, string username)
        {



            CloudStorageAccount storageAccount = CloudStorageAccount.Parse(Storage);
            CloudBlobClient blobClient = storageAccount.CreateCloudBlobClient();
            CloudBlobContainer container = blobClient.GetContainerReference("profile");


            CloudBlockBlob blob = container.GetBlockBlobReference($"{username}Icon.jpg");
            CloudBlockBlob blob2 = container.GetBlockBlobReference($"{username}Normal.jpg");

          


            try
            {



                var stream = new System.IO.MemoryStream();
                BitmapFactory.Options opt = new BitmapFactory.Options();
                opt.InJustDecodeBounds = false;
                 // Decodes at a fraction of the size to keep memory low: with a sample size of 32,
                 // a 3200x2400 photo decodes to about 100x75.
                 opt.InSampleSize = 32;
                opt.InDither = false;
                opt.InScaled = false;

                // Stretches the image to exactly 80x80 without keeping its aspect ratio; the false
                // argument turns off filtering.
                Bitmap bmap = Bitmap.CreateScaledBitmap(
                    BitmapFactory.DecodeFile(URI, opt),
                    80, 80, false);
                // JPEG quality 80 out of 100, the same as the full-size version below.
                bmap.Compress(Bitmap.CompressFormat.Jpeg, 80, stream);
                // Recycle frees the native pixels once the encoded bytes are in the stream.
                bmap.Recycle();
                byte[] bitmapData = stream.ToArray();


                // The icon is uploaded before the full image is decoded, so a failure in the
                // second pass leaves only the icon updated.
                await blob.UploadFromByteArrayAsync(bitmapData, 0, bitmapData.Length);

                var stream2 = new System.IO.MemoryStream();
                BitmapFactory.Options opt2 = new BitmapFactory.Options();
                opt2.InJustDecodeBounds = false;
                // A sample size of 1 decodes at full resolution, which can need far more memory
                // than the icon pass.
                opt2.InSampleSize = 1;
                opt2.InDither = false;
                opt2.InScaled = false;

                Bitmap bmap2 = BitmapFactory.DecodeFile(URI,opt2);

                        


                
                bmap2.Compress(Bitmap.CompressFormat.Jpeg, 80, stream2);
                bmap2.Recycle();
                byte[] bitmapData2 = stream2.ToArray();

                await blob2.UploadFromByteArrayAsync(bitmapData2, 0, bitmapData2.Length);


            }
            catch (Exception ex)
            {
                throw;
            }





        }


        public static async Task<byte[]> DownloadSingleBlob(string username)
        {

            CloudStorageAccount storageAccount = CloudStorageAccount.Parse(Storage);
            CloudBlobClient blobClient = storageAccount.CreateCloudBlobClient();
            CloudBlobContainer container = blobClient.GetContainerReference("profile");



           

            // Reads the blob named exactly "{username}.jpg".
            CloudBlob blob = container.GetBlobReference($"{username}.jpg");



            // FetchAttributesAsync fills in Properties.Length, which sizes the array below. A
            // missing blob makes this call throw, and there is no catch.
            await blob.FetchAttributesAsync();
            byte[] blobBytes = new byte[blob.Properties.Length];
            await blob.DownloadToByteArrayAsync(blobBytes, 0);


            return blobBytes;
        }






        // The form in which a password travels to the backend, which stores it only salted and stretched.
        public static string SHA256StringHash(string input)

        {
            // Hashes the UTF-8 bytes of input into 32 bytes; a null input throws from GetBytes.
            SHA256 oSHA256 = new SHA256Managed();
            byte[] result = oSHA256.ComputeHash(
                System.Text.Encoding.UTF8.GetBytes(input));
            var sb = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                // "x2" writes each byte as two lowercase hex digits with a leading zero, so 0x0a
                // becomes "0a" and the result is always 64 characters.
                sb.Append(result[i].ToString("x2"));
            }

            return sb.ToString();

        }
    }


    #region Models

    /// <summary>
    /// Body sent by PostGame; Newtonsoft writes the properties under these exact names.
    /// </summary>
    class Game
    {
        public Guid GameID { get; set; }
        public DateTime Date { get; set; }

        public Boolean IsActive { get; set; }
        public Guid GameLeaderID { get; set; }
    }



    /// <summary>
    /// Sent by SaveLocationData and read back by GetLocationData and GetLatest2Locations.
    /// </summary>
    public class PlayerLocation
    {
        public Guid LocationID { get; set; }
        public Guid UserID { get; set; }
        public Double Longitude { get; set; }
        public Double Latitude { get; set; }
        public DateTime TimeStamp { get; set; }
    }

    /// <summary>
    /// Team-and-game row returned by the game routes; GetUsersFromTeam reads only TeamID from it.
    /// </summary>
    public class TeamGameData
    {
        public Guid TeamID { get; set; }
        public Guid GameID { get; set; }
        public Guid GameLeaderID { get; set; }
        public string TeamName { get; set; }
        public string TeamColor { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Newtonsoft matches names without regard to case when reading, so an IsActive field in
        /// the JSON still fills this property.
        /// </summary>
        public bool isActive { get; set; }

    }

    /// <summary>
    /// Body of PostTeamAndGame; ID is a new Guid for each request.
    /// </summary>
    class TeamGames
    {
        public Guid ID { get; set; }
        public Guid TeamID { get; set; }
        public Guid GameID { get; set; }
    }

    /// <summary>
    /// Body of PostTeam, with the TeamID chosen on the client.
    /// </summary>
    class Teams
    {
        public Guid TeamID { get; set; }
        public string TeamName { get; set; }

        public string TeamColor { get; set; }
    }

    public class UserAndLocation
    {
        public Guid UserID { get; set; }
        public Guid LocationID { get; set; }
        public string Username { get; set; }
        public Single Longitude { get; set; }
        public Single Latitude { get; set; }
        public DateTime TimeStamp { get; set; }



    }

    /// <summary>
    /// Serves as both request body and reply. Requests from this file fill only some fields, and
    /// Password holds the hex hash rather than the plain text.
    /// </summary>
    public class Users
    {
        public Guid UserID { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        public double KmWalked { get; set; }


        /// <summary>
        /// Flag time is kept as text; this file writes it as "00:00:00" in User and "0" in
        /// PostUser.
        /// </summary>
        public string SecondsAtFlag { get; set; }
    }

    /// <summary>
    /// Row returned by the membership routes, with the team's name and colour alongside the user.
    /// </summary>
    public class UsersInTeam
    {
        public Guid UserID { get; set; }
        public Guid TeamID { get; set; }
        public string Username { get; set; }
        public string TeamName { get; set; }
        public string TeamColor { get; set; }
       
    }

    /// <summary>
    /// Body of PostUserToTeam; ID is a new Guid for each request.
    /// </summary>
    class UserToTeam
    {
        public Guid ID { get; set; }
        public Guid UserID { get; set; }
        public Guid TeamID { get; set; } 
}
    #endregion




}
