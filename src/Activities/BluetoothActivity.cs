using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Bluetooth;
using Android.OS;
using Android.Widget;
using System.Threading;
using Android.Support.V4.App;
using System.Globalization;
using Android.Graphics;
using Java.Util;

namespace Airsoftandroidappv2.Activities
{
    [Activity(Label = "AirsoftAndroidApp", Theme = "@style/MyTheme", MainLauncher = false)]
    public class BluetoothActivity : Android.App.Activity
    {
        /// <summary>
        /// Replaced with a fresh instance on every tap of the connect image, so lstnThread always
        /// reads the socket stored by the latest tap.
        /// </summary>
        BluetoothConnection myConnection = new BluetoothConnection();

        public static readonly int BufferSize = 4096;

        //BluetoothConnection in deze class

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            List<string> deviceList = new List<string>();

            // Set our view from the "BluetoothPage" layout resource
            SetContentView(Resource.Layout.BluetoothPage);

            Button CheckDone = FindViewById<Button>(Resource.Id.ConnectionDoneButton);
            ImageView connectButton = FindViewById<ImageView>(Resource.Id.connectImageView);

            Android.Widget.Toolbar toolbar = FindViewById<Android.Widget.Toolbar>(Resource.Id.toolbar1);
            SetActionBar(toolbar);
            ActionBar.Title = string.Format("Connect to Tracker");

            // Created once per OnCreate and started by the first connection: its loop then reads the
            // socket of each later tap, so later taps skip Start.
            Thread listenThread = new Thread(lstnThread);

            CheckDone.Click += (s, args) =>
            {
                StartActivity(typeof(HomeActivity));
            };

            connectButton.Click += (s, args) =>
            {
                RunOnUiThread(() => { connectButton.SetImageResource(Resource.Drawable.connect); });

                myConnection.thisSocket?.Close(); // Closes the connection of an earlier tap
                myConnection = new BluetoothConnection();
                Toast.MakeText(this, "Establishing connection...", ToastLength.Long).Show();
                myConnection.getAdapter(); // Start en initialiseer bluetoothadapter

                myConnection.thisAdapter.Enable();
                myConnection.thisAdapter.StartDiscovery();

                // Exceptions from lookup, pairing and bonding are swallowed; without a bonded
                // HC-05 there is nothing to connect to.
                try//Verkrijg apparaat in lijst, zet pairingconfirmation aan en create bond
                {
                    myConnection.getDevice();
                    myConnection.thisDevice.SetPairingConfirmation(false);
                    myConnection.thisDevice.SetPairingConfirmation(true);
                    myConnection.thisDevice.CreateBond();
                }
                catch { }

                myConnection.thisAdapter.CancelDiscovery();//Cancel discovery proces om performance te verhogen
                if (myConnection.thisDevice == null)
                {
                    Toast.MakeText(this, "No paired HC-05 found", ToastLength.Short).Show();
                    return;
                }
                myConnection.thisSocket = myConnection.thisDevice.CreateRfcommSocketToServiceRecord(UUID.FromString("00001101-0000-1000-8000-00805f9b34fb"));

                try
                {
                    myConnection.thisSocket.Connect();
                    Toast.MakeText(this, "Connected to " + myConnection.thisDevice.Name, ToastLength.Short).Show();

                    // Guards against starting the same Thread object twice, which would throw. Its
                    // async body ends at its first await, so IsAlive tells nothing.
                    if (listenThread.ThreadState == ThreadState.Unstarted) //Start listenthread
                    {
                        listenThread.Start();
                    }
                }
                catch
                {
                    myConnection.thisSocket.Close();
                }
            };
        }

        /// <summary>
        /// Runs for the life of the thread and never exits. Any exception in one pass is caught and
        /// the loop tries the next read a second later, from the socket of the latest tap.
        /// </summary>
        async void lstnThread()
        {
            byte[] buffer = new byte[BufferSize];
            while (true)
            {
                try
                {
                    int bytes = await myConnection.thisSocket.InputStream.ReadAsync(buffer, 0, buffer.Length);

                    Thread.Sleep(500);

                    // Expected line: comma-separated fields, the first starting with "Blip" with
                    // red beginning at index 7, green next, blue with one trailing character
                    // removed, then longitude and latitude using '.' decimals.
                    var line = Encoding.ASCII.GetString(buffer, 0, bytes);
                    if (line.Substring(0, 4) == "Blip")
                    {
                        Blip blipdata = new Blip();
                        Thread.Sleep(200);

                        string[] values = line.Split(',');
                        blipdata.rgbColor[0] = int.Parse(values[0].Substring(7));
                        blipdata.rgbColor[1] = int.Parse(values[1]);
                        blipdata.rgbColor[2] = int.Parse(values[2].Remove(values[2].Length - 1));

                        Thread.Sleep(500);
                        // InvariantCulture keeps '.' as the decimal separator whatever the device
                        // locale is.
                        blipdata.Longitude = double.Parse(values[3], CultureInfo.InvariantCulture);

                        Thread.Sleep(500);
                        blipdata.Latitude = double.Parse(values[4], CultureInfo.InvariantCulture);
                        Thread.Sleep(500);
                        string colorhex = "#";

                        // Builds a two-digit lowercase hex colour, e.g. RGB 10, 200, 5 gives "0a",
                        // "c8", "05", so "#0ac805".
                        for (int i = 0; i < 3; i++)
                        {
                            string colorfield = blipdata.rgbColor[i].ToString("x");

                            if (colorfield.Length == 1)
                            {
                                colorfield = "0" + colorfield;
                            }
                            colorhex += colorfield;
                        }

                        Thread.Sleep(500);

                        // A missing UserID makes Guid.Parse throw, and the outer catch then drops
                        // this ping.
                        ISharedPreferences prefs = Application.Context.GetSharedPreferences("AirsoftAndroidApp", FileCreationMode.Private);
                        string userid = prefs.GetString("UserID", null);
                        await Model.AirsoftManager.SaveLocationData(blipdata, Guid.Parse(userid));

                        blipdata = null;
                        values = null;
                        colorhex = null;
                        prefs = null;
                        userid = null;
                    }

                    Thread.Sleep(1000);
                    line = null;
                }
                catch
                {
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Holds the adapter, device and socket for a single connection attempt.
        /// </summary>
        public class BluetoothConnection
        {
            public BluetoothAdapter thisAdapter { get; set; }
            public BluetoothDevice thisDevice { get; set; }
            public BluetoothSocket thisSocket { get; set; }

            public void getAdapter()
            {
                thisAdapter = Android.Bluetooth.BluetoothAdapter.DefaultAdapter;
            }

            public void getDevice()
            {
                // Only already-bonded devices with exactly this name are matched. FirstOrDefault
                // gives null when none matches.
                thisDevice = thisAdapter.BondedDevices.Where(bd => bd.Name == "HC-05").FirstOrDefault();
            }
        }

        /// <summary>
        /// rgbColor holds red, green and blue in that order and is the field the parser fills.
        /// </summary>
        public class Blip
        {
            public int[] rgbColor { get; set; } = new int[3];

            public int ColorRed { get; set; }

            public int ColorGreen { get; set; }

            public int ColorBlue { get; set; }

            public double Longitude { get; set; }

            public double Latitude { get; set; }
        }
    }
}
