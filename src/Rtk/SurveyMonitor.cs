namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk {
    using System;
    using System.Globalization;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Connection;

    /// <summary>
    /// This class is used by applications to determine whether they need to
    /// connect using RTX over the internet or if they can just use
    /// the direct-to-satellite L-Band service.
    /// </summary>
    public class SurveyMonitor : IDisposable {
        #region Public Interface
        /// <summary>
        /// The way the user should try to get corrections.
        /// </summary>
        public enum SurveyMonitorResult {
            /// <summary>
            /// User should try to get RTX corrections directly from their
            /// L-Band satellite antenna.
            /// </summary>
            TryRtxViaSatellite = 0,

            /// <summary>
            /// User should try to get RTX corrections over the internet.
            /// </summary>
            TryRtxViaIP = 1,

            /// <summary>
            /// User should try to use RTK corrections.
            /// </summary>
            TryRtk = 2
        }

        /// <summary>
        /// Latitude in decimal degrees, north positive.  Required if you are
        /// connected to a RTK+RTX service.
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Longitude in decimal degrees, east positive.  Required if you are
        /// connected to a RTK+RTX service.
        /// </summary>
        public double Longitude { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sensorBase">The base sensor.</param>
        /// <param name="tcpCommunicatorFactoryMethod">Method to get a TCP communicator object.</param>
        public SurveyMonitor(SensorBase sensorBase, Func<string, int, Brimeto.Ssi.Connection.ITCPCommunicator> tcpCommunicatorFactoryMethod) {
            this.sensorBase = sensorBase;
            // The communicator is bound to the host and port fields. Those fields are initialised
            // before the constructor body runs.
            this.communicator = tcpCommunicatorFactoryMethod(this.host, this.port);
            this.communicator.ConnectionStateChanged += this.OnConnectionStateChanged;
            this.communicator.MessageReceived += this.OnMessageReceived;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        /// <filterpriority>2</filterpriority>
        public void Dispose() {
            this.Dispose(true);
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~SurveyMonitor() {
            this.Dispose(false);
        }

        /// <summary>
        /// Dispose pattern method.
        /// </summary>
        /// <param name="disposing">True to dispose</param>
        protected virtual void Dispose(bool disposing) {
            if (disposing && this.communicator != null) {
                // Unsubscribing stops the communicator from calling back into a disposed monitor.
                // The finalizer path skips this, because the communicator may already be
                // finalised. A second Dispose finds the communicator already released.
                this.communicator.MessageReceived -= this.OnMessageReceived;
                this.communicator.ConnectionStateChanged -= this.OnConnectionStateChanged;
                this.communicator = null;
                GC.SuppressFinalize(this);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Check the environment to determine if you should use RTX over the internet or via a satellite link.
        /// This method will take longer than normal because is has to make an attempt to connect to the RTX
        /// service via the internet.  If the attempt is successful that indicated that RTX over the internet should be used.
        /// If RTX over the internet does not work you should try to use RTX direct to satellite link, and finally RTK.
        /// </summary>
        /// <param name="user">The user's login name</param>
        /// <param name="pwd">The user's password</param>
        /// <returns>TryRtxViaIP, TryRtxViaSatellite or TryRtk</returns>
        public SurveyMonitorResult CheckEnvironment(string user, string pwd) {
            // CheckEnvironment maps the outcomes this way: no connection or no reply within the
            // timeouts gives TryRtxViaSatellite; Refused gives TryRtk; Responded gives
            // TryRtxViaIP.
            this.ResetState();
            var result = this.Connect(user, pwd, "AutoConnect");
            if (result == ConnectResult.Failed)
                return SurveyMonitorResult.TryRtxViaSatellite;
            if (result == ConnectResult.Responded)
                return SurveyMonitorResult.TryRtxViaIP;
            return SurveyMonitorResult.TryRtk;
        }

        /// <summary>
        /// Yields every index at which the pattern occurs in the source, followed by -1.
        /// </summary>
        /// <param name="source">The bytes to search.</param>
        /// <param name="pattern">The bytes to look for.</param>
        /// <returns>The indices of the pattern, then -1.</returns>
        public static IEnumerable<int> PatternAt(byte[] source, byte[] pattern) {
            for (int i = 0; i < source.Length; i++) {
                // The pattern is compared at every index, so the cost is about source length times
                // pattern length. The trailing -1 lets callers use First() and read -1 as "not
                // found". An empty source yields only -1.
                if (source.Skip(i).Take(pattern.Length).SequenceEqual(pattern))
                    yield return i;
            }
            yield return -1;
        }
        #endregion

        #region Private Methods
        void ResetState() {
            this.headerState = HttpHeaderState.Incomplete;
            this.nonce = null;
            this.responseReceived.Reset();

            // The nonce, header state and reply signal are reset before each check, so a late
            // reply to an earlier check releases no wait. Buffer contents are zeroed in place.
            for (var i = 0; i < this.buffer.Length; i++) {
                this.buffer[i] = 0;
            }
        }

        /// <summary>
        /// Two rounds of digest authentication. The first request carries no credentials and
        /// expects a 401 whose nonce is captured in ParseHttpHeader. The communicator is then
        /// connected again, and the second request carries the Authorization header built from that
        /// nonce.
        /// </summary>
        ConnectResult Connect(string user, string password, string mountPoint) {
            if (!this.communicator.Connect()) return ConnectResult.Failed;

            var path = "";
            var gga = this.BuildGgaSentence();
            var request = "GET " + path + "/" + mountPoint + " HTTP/1.1\r\n";
            request += "Host: " + this.host + ":" + this.port.ToString() + "\r\n";
            request += "User-Agent: NTRIP TPSDK Client/2.0.0\r\n";
            request += "Accept: */*\r\n";
            request = request + "Ntrip-GGA: " + gga + "\r\n";
            request += "Ntrip-Version: Ntrip/2.0\r\n";
            request += "\r\n\r\n";
            this.sensorBase.DebugLog("SurveyMonitor.Connect", "Sending: {0}", request);
            this.communicator.PushMessage(Encoding.ASCII.GetBytes(request));

            // This waits up to 5000 ms for the first complete header. Any header state releases
            // the wait, not only 401. If no 401 nonce was seen, the nonce here is still null from
            // ResetState.
            if (!this.responseReceived.WaitOne(ShortTimeout)) {
                this.communicator.Disconnect();
                return ConnectResult.Failed;
            }

            // The second request goes out only after a fresh Connect(), in case the caster closed
            // the socket after the first reply.
            if (!this.communicator.Connect()) return ConnectResult.Failed;

            var header = default(SurveyMonitorNtripHeader);
            header.Username = user;
            header.Realm = mountPoint;
            header.Algorithm = "MD5";
            header.Uri = "/" + mountPoint;
            header.NonceCount = "00000001";
            header.ClientNonce = System.DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture);
            header.Nonce = this.nonce;
            header.Qop = "auth";
            header.Response = this.CalculateDigestResponse(header, password);

            var authorization = this.BuildAuthorizationHeader(header);
            request = "GET " + path + "/" + mountPoint + " HTTP/1.1\r\n";
            request += "Host: " + this.host + ":" + this.port.ToString() + "\r\n";
            request = request + authorization + "\r\n";
            request += "User-Agent: NTRIP TPSDK Client/2.0.0\r\n";
            request += "Accept: */*\r\n";
            request = request + "Ntrip-GGA: " + gga + "\r\n";
            request += "Ntrip-Version: Ntrip/2.0\r\n";
            request += "\r\n\r\n";
            // The digest line is replaced before logging, so the username, nonce and response hash
            // never reach the debug log.
            this.sensorBase.DebugLog("SurveyMonitor.Connect", "Sending: {0}", request.Replace(authorization, "Authorization: Digest <hidden>"));
            this.communicator.PushMessage(Encoding.ASCII.GetBytes(request));

            if (!this.responseReceived.WaitOne(LongTimeout)) {
                this.communicator.Disconnect();
                return ConnectResult.Failed;
            }

            // A 401 or 503 on the authenticated request counts as Refused. Any other complete
            // header, including 404 and Invalid, counts as Responded.
            if (this.headerState == HttpHeaderState.ServiceUnavailable || this.headerState == HttpHeaderState.Unauthorized) {
                this.communicator.Disconnect();
                return ConnectResult.Refused;
            }
            this.communicator.Disconnect();
            return ConnectResult.Responded;
        }

        static string CalculateChecksum(string sentence) {
            // The XOR covers every byte after the first '$'. It runs before "*" is appended, so
            // the sentence still ends at the trailing ",,". For example, "AB" gives 0x41 ^ 0x42 =
            // 0x03, written "03".
            var bytes = Encoding.ASCII.GetBytes(sentence.Substring(sentence.IndexOf('$') + 1));
            byte checksum = 0;
            foreach (var value in bytes) {
                checksum ^= value;
            }
            return checksum.ToString("X2");
        }

        string BuildGgaSentence() {
            // Without a position the Ntrip-GGA header is sent with an empty value.
            if (double.IsNaN(this.Latitude) || double.IsNaN(this.Longitude))
            {
                return "";
            }

            var sb = new StringBuilder();
            double latitude = this.Latitude.DecimalDegreesToDegreesMinutes();
            double longitude = this.Longitude.DecimalDegreesToDegreesMinutes();
            // The sentence has the form ddmm.m / dddmm.m. Zero latitude is written as S and zero
            // longitude as W, because only values above 0 give N or E. The fix quality, satellite
            // count, HDOP and altitude are fixed values.
            sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "$GPGGA,{0:HHmmss}.00,{1:0000.#},{2},{3:00000.#},{4},1,12,0.78,100.0,M,0.0000,M,,", System.DateTime.UtcNow, Math.Abs(latitude), (latitude > 0) ? "N" : "S", Math.Abs(longitude), (longitude > 0) ? "E" : "W");
            sb.AppendFormat("*{0}", SurveyMonitor.CalculateChecksum(sb.ToString()));
            return sb.ToString();
        }

        string BuildAuthorizationHeader(SurveyMonitorNtripHeader header) {
            string authorization = "Authorization: Digest ";
            authorization = authorization + "username=\"" + header.Username + "\", ";
            authorization = authorization + "realm=\"" + header.Realm + "\", ";
            authorization = authorization + "qop=\"" + header.Qop + "\", ";
            authorization = authorization + "algorithm=\"" + header.Algorithm + "\", ";
            authorization = authorization + "uri=\"" + header.Uri + "\", ";
            authorization = authorization + "nonce=\"" + header.Nonce + "\", ";
            authorization = authorization + "nc=" + header.NonceCount + ", ";
            authorization = authorization + "cnonce=\"" + header.ClientNonce + "\", ";
            authorization = authorization + "response=\"" + header.Response + "\"";
            return authorization;
        }

        /// <summary>
        /// qop="auth" digest: HA1 = MD5(user:realm:password), HA2 = MD5(GET:uri), response =
        /// MD5(HA1:nonce:nc:cnonce:qop:HA2). The realm and the uri must match the values sent in
        /// BuildAuthorizationHeader, or the server's hash will differ.
        /// </summary>
        string CalculateDigestResponse(SurveyMonitorNtripHeader header, string password) {
            string ha1Input = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}:{1}:{2}", header.Username, header.Realm, password);
            string ha2Input = string.Format(CultureInfo.InvariantCulture, "{0}:{1}", "GET", header.Uri);
            string ha1 = this.ComputeMd5Hash(ha1Input);
            string ha2 = this.ComputeMd5Hash(ha2Input);
            string responseInput = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}:{1}:{2}:{3}:{4}:{5}", ha1, header.Nonce, header.NonceCount, header.ClientNonce, header.Qop, ha2);
            return this.ComputeMd5Hash(responseInput);
        }

        string ComputeMd5Hash(string input) {
            using (MD5 md5Hasher = MD5.Create()) {
                // Each byte is written as two lowercase hex digits, so the result is always 32
                // characters.
                var data = md5Hasher.ComputeHash(Encoding.ASCII.GetBytes(input));
                StringBuilder sBuilder = new StringBuilder();

                for (int i = 0; i < data.Length; i++) {
                    sBuilder.Append(data[i].ToString("x2", CultureInfo.InvariantCulture));
                }

                return sBuilder.ToString();
            }
        }

        void OnMessageReceived(object sender, MessageReceivedArgs e) {
            this.sensorBase.DebugLog("SurveyMonitor.OnMessageReceived", "Got {0} bytes", e.Length);

            // Received chunks are appended, because a header can span several MessageReceived
            // events.
            var offset = this.buffer.Length;
            System.Array.Resize(ref this.buffer, this.buffer.Length + e.Length);
            System.Array.Copy(e.Bytes, 0, this.buffer, offset, e.Length);

            var hdrLength = 0;
            this.headerState = this.ParseHttpHeader(this.buffer, out hdrLength);
            if (this.headerState != HttpHeaderState.Incomplete && this.headerState != HttpHeaderState.Ok) {
                this.sensorBase.WarnLog("SurveyMonitor.OnMessageReceived", "Header error: {0}", this.headerState);
            }

            // Only the consumed header and body are removed. Bytes after them stay buffered for
            // the next parse.
            if (hdrLength > 0) {
                var remaining = new byte[this.buffer.Length - hdrLength];
                System.Array.Copy(this.buffer, hdrLength, remaining, 0, remaining.Length);
                this.buffer = remaining;
            }

            // The waiter in Connect wakes only once a whole header (and body) has been parsed.
            if (this.headerState != HttpHeaderState.Incomplete)
                this.responseReceived.Set();
        }

        HttpHeaderState ParseHttpHeader(byte[] data, out int headerLength) {
            byte[] pattern = Encoding.ASCII.GetBytes("\r\n\r\n");

            // A match at index 0 means the header ends at once. -1 means no "\r\n\r\n" has arrived
            // yet, so the header is incomplete.
            var idx = SurveyMonitor.PatternAt(data, pattern).First();
            if (idx == -1) {
                headerLength = 0;
                return HttpHeaderState.Incomplete;
            }

            var headerText = Encoding.ASCII.GetString(data, 0, idx);
            this.sensorBase.DebugLog("SurveyMonitor.ParseHttpHeader", "Got Header: {0}", headerText);
            int bodyStart = idx + pattern.Length;

            headerLength = idx + pattern.Length;
            // Status codes other than 200, 401, 404 and 503, or a status line that does not match,
            // leave the state Invalid.
            var state = HttpHeaderState.Invalid;
            if (!headerText.Contains("HTTP/1.")) {
                return HttpHeaderState.Invalid;
            }

            var statusMatch = System.Text.RegularExpressions.Regex.Match(headerText, "HTTP/1\\.[12]\\s(?<errorCode>[0-9]+)");
            if (statusMatch.Success) {
                var code = int.Parse(statusMatch.Groups["errorCode"].Value);
                if (code == 200) {
                    state = HttpHeaderState.Ok;
                }
                else if (code == 401) {
                    state = HttpHeaderState.Unauthorized;
                    // The nonce runs up to its own closing quote and is kept whole.
                    var nonceMatch = Regex.Match(headerText, "nonce=\"(?<nonce>[^\"]*)\"");
                    if (nonceMatch.Success) {
                        this.nonce = nonceMatch.Groups["nonce"].Value;
                    }
                }
                else if (code == 404) {
                    state = HttpHeaderState.NotFound;
                }
                else if (code == 503) {
                    state = HttpHeaderState.ServiceUnavailable;
                }
            }

            var lengthMatch = System.Text.RegularExpressions.Regex.Match(headerText, "Content-Length:\\s(?<number>[0-9]+)");
            if (lengthMatch.Success) {
                var contentLength = int.Parse(lengthMatch.Groups["number"].Value);
                // The header is reported as incomplete until all Content-Length body bytes have
                // arrived. headerLength goes back to 0, so the buffer is kept and the whole header
                // is parsed again on the next chunk. Once the body is whole it counts in
                // headerLength, so it is removed with the header.
                if (bodyStart + contentLength > data.Length) {
                    headerLength = 0;
                    return HttpHeaderState.Incomplete;
                }
                headerLength = bodyStart + contentLength;
            }
            return state;
        }

        void OnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e) {
            if (e.ConnectionState == ConnectionState.Disconnected) {
                // Bytes left from a closed connection are dropped, so the next response is parsed
                // from its own start.
                this.buffer = new byte[0];
            }
            this.connectionChanged.Set();
            this.sensorBase.DebugLog("SurveyMonitor.TCPCommunicator", "Connection changed to {0}", e.ConnectionState);
        }
        #endregion

        #region Private Member Variables
        readonly SensorBase sensorBase;
        Connection.ITCPCommunicator communicator;
        const string NewLine = "\r\n";
        const int LongTimeout = 10000;
        const int ShortTimeout = 5000;
        string nonce;
        string host = "corrections.example";
        int port = 2101;
        byte[] buffer = new byte[0];
        HttpHeaderState headerState = HttpHeaderState.Incomplete;
        readonly AutoResetEvent responseReceived = new AutoResetEvent(false);
        readonly AutoResetEvent connectionChanged = new AutoResetEvent(false);
        #endregion

        #region Private Types
        enum ConnectResult {
            Failed,
            Refused,
            Responded
        }

        enum HttpHeaderState {
            /// <summary>
            /// Incomplete is -1, so it stays apart from the real outcomes that start at 0.
            /// </summary>
            Incomplete = -1,
            Ok,
            Unauthorized,
            NotFound,
            ServiceUnavailable,
            Invalid
        }

        struct SurveyMonitorNtripHeader {
            public string Username;
            public string Realm;
            public string Algorithm;
            public string Uri;
            public string NonceCount;
            public string ClientNonce;
            public string Response;
            public string Nonce;
            public string Qop;
        }
        #endregion
    }
}
