using System;
using System.Net.Sockets;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// SNTP client (RFC 4330) over UDP port 123: Connect asks the server for the time, and
    /// ReceiveTimestamp gives, in local time, the moment the server received the request.
    /// </summary>
    public class NTPClient
    {
        private static readonly DateTime Epoch = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private string host;

        private byte[] data = new byte[48];

        public NTPClient(string host)
        {
            this.host = host;
        }

        public DateTime ReceiveTimestamp
        {
            get { return ComputeDate(32); }
        }

        public void Connect()
        {
            using (UdpClient client = new UdpClient())
            {
                client.Client.ReceiveTimeout = 5000;
                client.Connect(host, 123);
                byte[] request = new byte[48];
                request[0] = 0x1B; // LI 0, version 3, client mode
                client.Send(request, request.Length);
                System.Net.IPEndPoint remote = null;
                byte[] reply = client.Receive(ref remote);
                if (reply.Length < 48 || (reply[0] & 0x7) != 4)
                    throw new Exception("Risposta NTP non valida");
                Array.Copy(reply, data, 48);
            }
        }

        // NTP timestamp at the given offset: seconds and fraction since 1/1/1900, big-endian.
        private DateTime ComputeDate(int offset)
        {
            ulong seconds = 0, fraction = 0;
            for (int i = 0; i < 4; i++)
            {
                seconds = (seconds << 8) | data[offset + i];
                fraction = (fraction << 8) | data[offset + 4 + i];
            }
            double milliseconds = seconds * 1000.0 + fraction * 1000.0 / 0x100000000L;
            return Epoch.AddMilliseconds(milliseconds).ToLocalTime();
        }
    }
}
