// Stand-in for Mono.Android's Bluetooth and Java.Util.UUID, as far as the app calls them. The HC-05 tracker is a
// bonded device when the environment variable HC05 names a file: what the tracker sends is read from that file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Java.Util;

namespace Android.Bluetooth
{
    public class BluetoothAdapter
    {
        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();

        public ICollection<BluetoothDevice> BondedDevices
        {
            get
            {
                string source = Environment.GetEnvironmentVariable("HC05");
                var bonded = new List<BluetoothDevice>();
                if (!string.IsNullOrEmpty(source))
                {
                    bonded.Add(new BluetoothDevice("HC-05", source));
                }
                return bonded;
            }
        }

        public bool Enable() => true;

        public bool StartDiscovery() => true;

        public bool CancelDiscovery() => true;
    }

    public class BluetoothDevice
    {
        readonly string source;

        internal BluetoothDevice(string name, string source)
        {
            Name = name;
            this.source = source;
        }

        public string Name { get; }

        public bool SetPairingConfirmation(bool confirm) => true;

        public bool CreateBond() => false;

        public BluetoothSocket CreateRfcommSocketToServiceRecord(UUID uuid) => new BluetoothSocket(source);
    }

    public class BluetoothSocket
    {
        readonly string source;

        internal BluetoothSocket(string source)
        {
            this.source = source;
        }

        /// <summary>One stream per socket, open from Connect on.</summary>
        public Stream InputStream { get; private set; }

        public void Connect() => InputStream = new TrackerStream(source);

        public void Close() => InputStream?.Close();

        /// <summary>Reads the tracker's file. A read after Close fails, as on Android, after a pause, so that a loop that
        /// retries at once does not spin a core here.</summary>
        sealed class TrackerStream : FileStream
        {
            internal TrackerStream(string path) : base(path, FileMode.Open, FileAccess.Read)
            {
            }

            public override async Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
            {
                await Task.Delay(CanRead ? 1 : 100, cancellationToken);
                return await base.ReadAsync(buffer, offset, count, cancellationToken);
            }
        }
    }
}

namespace Java.Util
{
    public class UUID
    {
        readonly Guid value;

        UUID(Guid value)
        {
            this.value = value;
        }

        public static UUID FromString(string uuid) => new UUID(Guid.Parse(uuid));
    }
}
