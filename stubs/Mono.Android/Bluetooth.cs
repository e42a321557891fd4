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

        /// <summary>Sends the tracker's file a line a read, as the tracker sends each message, then each line appended to
        /// it; a read waits for the next line. As on Android, a read fails with an IOException once the socket is closed,
        /// and a pending one fails at the close.</summary>
        sealed class TrackerStream : Stream
        {
            readonly StreamReader lines;
            readonly CancellationTokenSource closed = new CancellationTokenSource();

            internal TrackerStream(string path)
            {
                lines = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            }

            public override bool CanRead => !closed.IsCancellationRequested;

            public override bool CanSeek => false;

            public override bool CanWrite => false;

            public override long Length => throw new NotSupportedException();

            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

            public override async Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
            {
                try
                {
                    string line;
                    while ((line = lines.ReadLine()) == null)
                    {
                        await Task.Delay(100, closed.Token);
                    }
                    return System.Text.Encoding.ASCII.GetBytes(line + "\n", 0, Math.Min(line.Length + 1, count), buffer, offset);
                }
                catch (Exception e) when (e is OperationCanceledException || e is ObjectDisposedException)
                {
                    throw new IOException("socket closed");
                }
            }

            public override int Read(byte[] buffer, int offset, int count) => ReadAsync(buffer, offset, count).GetAwaiter().GetResult();

            protected override void Dispose(bool disposing)
            {
                closed.Cancel();
                lines.Dispose();
                base.Dispose(disposing);
            }

            public override void Flush()
            {
            }

            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

            public override void SetLength(long value) => throw new NotSupportedException();

            public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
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
