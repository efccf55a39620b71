/*
 * Runs NTPClient against a one-shot UDP responder on the loopback address to check that Connect
 * reads the server's receive timestamp. A second test checks that Connect throws when nothing
 * answers. The responder task starts before Connect and is awaited after it, so any exception it
 * raises surfaces in the test.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace Quick_Dislipidemie_2.Tests
{
    // NTPClient is wired to port 123, as the program uses it: the responder binds 127.0.0.1:123 (tests run as root).
    public class NTPClientTests
    {
        [Fact]
        public async Task Connect_ReadsServerReceiveTimestamp()
        {
            DateTime serverTime = new DateTime(2024, 3, 15, 10, 30, 0, DateTimeKind.Utc);
            using (var server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 123)))
            {
                Task responder = Task.Run(() =>
                {
                    IPEndPoint client = null;
                    byte[] request = server.Receive(ref client);
                    byte[] reply = new byte[48];
                    reply[0] = 0x1C; // version 3, server mode
                    // NTP counts seconds since 1 January 1900 UTC in big-endian order.
                    // BitConverter gives the bytes in little-endian order on a little-endian
                    // machine, hence the reverse before they are copied into the receive-timestamp
                    // seconds at bytes 32 to 35.
                    uint seconds = (uint)(serverTime - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
                    byte[] be = BitConverter.GetBytes(seconds);
                    Array.Reverse(be);
                    Array.Copy(be, 0, reply, 32, 4);
                    reply[36] = 0x80; // half a second
                    // The responder answers only a client-mode request, which has mode 3 in the
                    // low three bits of the first byte; any other request leaves Connect without
                    // an answer.
                    if ((request[0] & 0x7) == 3) server.Send(reply, reply.Length, client);
                });

                var ntp = new NTPClient("127.0.0.1");
                ntp.Connect();
                await responder;

                // The expected time is the 10:30:00 UTC seconds plus the 0.5 s given by 0x80 in
                // the top fraction byte (128/256), converted to local time.
                Assert.Equal(serverTime.AddMilliseconds(500).ToLocalTime(), ntp.ReceiveTimestamp);
            }
        }

        [Fact]
        public void Connect_ThrowsWithoutServer_SoTheCallerFallsBackToTheLocalClock()
        {
            Assert.ThrowsAny<Exception>(() => new NTPClient("127.0.0.1").Connect());
        }
    }
}
