/*
 * Exercises the survey monitor's environment check against an in-memory caster that plays back
 * scripted HTTP replies. Check builds a monitor whose communicator factory ignores host and port
 * and returns the scripted caster. It then sets the position, runs CheckEnvironment with fixed
 * credentials and disposes the monitor. The result depends on how far the exchange gets: a digest
 * challenge followed by 200 gives TryRtxViaIP, a second refusal gives TryRtk, and no connection or
 * no reply gives TryRtxViaSatellite. Further tests recompute the digest response and the GGA
 * checksum from the captured request, cover a reply that arrives after its check has given up, and
 * check the byte-pattern search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Ssi.Connection;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk;
using Xunit;
using static Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk.SurveyMonitor;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class SurveyMonitorTests
    {
        const string Nonce = "4f2a9c0d1e8b7a6354f2a9c0d1e8b7a6";
        /// <summary>
        /// A 401 reply carrying a digest challenge with the realm, the fixed nonce and qop=auth,
        /// which the monitor has to answer with an Authorization header.
        /// </summary>
        const string Challenge = "HTTP/1.1 401 Unauthorized\r\nWWW-Authenticate: Digest realm=\"caster\", nonce=\"" + Nonce + "\", qop=\"auth\"\r\n\r\n";

        /// <summary>An NTRIP caster answering in memory: each pushed request gets the next reply, if any.</summary>
        class Caster : ITCPCommunicator
        {
            /// <summary>
            /// Scripted replies, consumed one per pushed request in the order given. Once the queue
            /// is empty, requests go unanswered.
            /// </summary>
            readonly Queue<string> replies;
            readonly bool connects;

            public Caster(bool connects, params string[] replies)
            {
                this.connects = connects;
                this.replies = new Queue<string>(replies);
            }

            public List<string> Requests { get; } = new List<string>();

            /// <summary>Milliseconds before each reply arrives, on another thread; 0 answers at once.</summary>
            public int Delay { get; set; }

            public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;
            public event EventHandler<MessageReceivedArgs> MessageReceived;

            /// <summary>
            /// Returns the scripted flag. When it is false the monitor never pushes a request, as
            /// the unreachable case checks.
            /// </summary>
            public bool Connect() => connects;

            public void PushMessage(byte[] message)
            {
                Requests.Add(Encoding.ASCII.GetString(message));
                if (replies.Count > 0)
                {
                    var bytes = Encoding.ASCII.GetBytes(replies.Dequeue());
                    // With no delay, the reply is raised on the caller's thread before PushMessage
                    // returns. Otherwise it fires later from a task continuation, which lets a
                    // reply land after a check has already finished.
                    if (Delay == 0)
                        MessageReceived?.Invoke(this, new MessageReceivedArgs(bytes, bytes.Length));
                    else
                        Task.Delay(Delay).ContinueWith(_ => MessageReceived?.Invoke(this, new MessageReceivedArgs(bytes, bytes.Length)));
                }
            }

            /// <summary>
            /// Only this method raises ConnectionStateChanged, and it always reports Disconnected.
            /// </summary>
            public void Disconnect() => ConnectionStateChanged?.Invoke(this, new ConnectionStateChangedEventArgs(ConnectionState.Disconnected));
        }

        static SurveyMonitorResult Check(Caster caster, double latitude = 47.5, double longitude = 8.25)
        {
            // The factory ignores host and port, so every connection the monitor opens goes to
            // this one caster and shares its reply queue.
            using (var monitor = new SurveyMonitor(new TestSensor(), (host, port) => caster) { Latitude = latitude, Longitude = longitude })
            {
                return monitor.CheckEnvironment("surveyor", "secret");
            }
        }

        static string Md5(string s) =>
            string.Concat(MD5.HashData(Encoding.ASCII.GetBytes(s)).Select(b => b.ToString("x2")));

        [Fact]
        public void ChallengeThenOkGivesTryRtxViaIPWithDigestAndGga()
        {
            var caster = new Caster(true, Challenge, "HTTP/1.1 200 OK\r\n\r\n");

            Assert.Equal(SurveyMonitorResult.TryRtxViaIP, Check(caster));

            Assert.Equal(2, caster.Requests.Count);
            var request = caster.Requests[1];
            // The second request answers the challenge. Its Authorization value is split into
            // name/value pairs, whether quoted or not.
            var auth = Regex.Match(request, "Authorization: Digest (.*)\r\n").Groups[1].Value;
            var f = Regex.Matches(auth, "(\\w+)=\"?([^\",]*)\"?").ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
            Assert.Equal("surveyor", f["username"]);
            Assert.Equal(Nonce, f["nonce"]);
            // With qop=auth the response is MD5(HA1:nonce:nc:cnonce:qop:HA2). HA1 hashes
            // user:realm:password and HA2 hashes GET:uri, and the password is the literal secret
            // passed to CheckEnvironment.
            var ha1 = Md5(f["username"] + ":" + f["realm"] + ":secret");
            var ha2 = Md5("GET:" + f["uri"]);
            Assert.Equal(Md5(string.Join(":", ha1, f["nonce"], f["nc"], f["cnonce"], f["qop"], ha2)), f["response"]);

            var gga = Regex.Match(request, "Ntrip-GGA: (\\$(.*)\\*(..))\r\n");
            // The NMEA checksum is the XOR of every byte between $ and *, written as two
            // upper-case hex digits.
            var checksum = Encoding.ASCII.GetBytes(gga.Groups[2].Value).Aggregate(0, (x, b) => x ^ b);
            Assert.Equal(checksum.ToString("X2"), gga.Groups[3].Value);
            var fields = gga.Groups[2].Value.Split(',');
            // Fields 2 to 5 hold the position. Latitude 47.5 is 47° plus 0.5×60 = 30 minutes,
            // giving 4730 N. Longitude 8.25 is 8° plus 15 minutes, padded to three degree digits
            // as 00815 E. The test expects no fractional minutes here.
            Assert.Equal(new[] { "4730", "N", "00815", "E" }, fields.Skip(2).Take(4));
        }

        [Fact]
        public void RefusedSecondRequestGivesTryRtk()
        {
            // A second challenge and a 503 after the first challenge both count as a refusal.
            Assert.Equal(SurveyMonitorResult.TryRtk, Check(new Caster(true, Challenge, Challenge)));
            Assert.Equal(SurveyMonitorResult.TryRtk, Check(new Caster(true, Challenge, "HTTP/1.1 503 Service Unavailable\r\n\r\n")));
        }

        [Fact]
        public void NoConnectionOrNoReplyGivesTryRtxViaSatellite()
        {
            var unreachable = new Caster(false);
            Assert.Equal(SurveyMonitorResult.TryRtxViaSatellite, Check(unreachable));
            // Without a connection nothing is sent.
            Assert.Empty(unreachable.Requests);

            var silent = new Caster(true);
            Assert.Equal(SurveyMonitorResult.TryRtxViaSatellite, Check(silent));
            // A connected but silent caster still receives exactly one request before the check
            // gives up.
            Assert.Single(silent.Requests);
        }

        [Fact]
        public void LateReplyToAnEarlierCheckDoesNotReleaseTheNextCheck()
        {
            // The test relies on the monitor giving up before 5500 ms. The first challenge
            // therefore arrives only after the first check has returned TryRtxViaSatellite.
            var caster = new Caster(true, Challenge, Challenge, "HTTP/1.1 200 OK\r\n\r\n") { Delay = 5500 };
            using (var monitor = new SurveyMonitor(new TestSensor(), (host, port) => caster))
            {
                Assert.Equal(SurveyMonitorResult.TryRtxViaSatellite, monitor.CheckEnvironment("surveyor", "secret"));
                Thread.Sleep(1000);
                // From here each reply comes after 100 ms. The stale first challenge is still in
                // flight or already delivered, and the second check must still complete its own
                // exchange.
                caster.Delay = 100;

                // The second check consumes the second challenge and then the 200 OK. Requests[2]
                // is its authorized retry, carrying the scripted nonce.
                Assert.Equal(SurveyMonitorResult.TryRtxViaIP, monitor.CheckEnvironment("surveyor", "secret"));
                Assert.Contains("nonce=\"" + Nonce + "\"", caster.Requests[2]);
            }
        }

        [Fact]
        public void PatternAtYieldsEveryIndexThenMinusOne()
        {
            var ab = Encoding.ASCII.GetBytes("ab");
            // Match indexes come in ascending order and -1 always ends the sequence, even when
            // there is no match at all.
            Assert.Equal(new[] { 0, 2, -1 }, SurveyMonitor.PatternAt(Encoding.ASCII.GetBytes("abab"), ab));
            Assert.Equal(new[] { -1 }, SurveyMonitor.PatternAt(Encoding.ASCII.GetBytes("ba"), ab));
        }
    }
}
