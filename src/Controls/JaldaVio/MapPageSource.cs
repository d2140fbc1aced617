using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using ___codefort;

namespace JaldaVio
{
    /// <summary>
    /// The outcome of a licence check.
    /// </summary>
    internal enum Status
    {
        /// <summary>No licence key has been given yet: nothing to show.</summary>
        Ready,

        /// <summary>The licence server has not answered yet.</summary>
        Pending,

        /// <summary>The licence key is accepted: the map page is shown.</summary>
        Done,

        /// <summary>The licence key is refused: the notice page is shown.</summary>
        Refused
    }

    /// <summary>
    /// Checks the licence key, on this machine or with the licence server, and gives the page that the browser shows.
    /// </summary>
    internal static class MapPageSource
    {
        // The environment variable that names the licence server's base address.
        private const string LicenseServerSetting = "JALDAVIO_LICENSE_SERVER";

        // The public half of the key that signs licence keys.
        private const string LicenseKeyVerifier = "<RSAKeyValue><Modulus>t/qUHYJLfxIftJSSYhASPFJdT59x8yYcsqa3KCfaNjl8y45KM2WhZycGCDthgSSo11FGkZSomMVtcgz6DnfQ+VpUigwugPdWCEmJj6+RIc7xihMRgP8gUrEYbHZfDpLPIFsnAbf1vPMzNjbhE26ET0+Aadt9x4YyREBk3e3B5kk=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        private const int SignatureLength = 128;

        private static readonly object gate = new object();
        // The licence server's answers by key: status, available request count and outcome text.
        private static readonly Dictionary<string, Tuple<Status, int, string>> serverAnswers = new Dictionary<string, Tuple<Status, int, string>>();
        private static string hostContent = "";

        /// <summary>
        /// Raised when a map control asks for a licence check, with the control as sender,
        /// and when the licence server has answered, with the key as sender.
        /// </summary>
        internal static event EventHandler LicenseChecked;

        /// <summary>
        /// Gets or sets the Google Maps API key that the map page loads the API with.
        /// </summary>
        internal static string GoogleApiKey { get; set; }

        internal static bool UsesLicenseServer()
        {
            return !string.IsNullOrEmpty(Environment.GetEnvironmentVariable(LicenseServerSetting));
        }

        /// <summary>
        /// Forgets the licence server's answer for the control's key unless it was an acceptance,
        /// and raises <see cref="LicenseChecked"/> for the control, so that its key is checked again.
        /// </summary>
        internal static void RequestCheck(JaldaVio map)
        {
            lock (gate)
            {
                Tuple<Status, int, string> answer;
                string licenseKey = map.JaldaVioLicenseKey;
                if (licenseKey != null && serverAnswers.TryGetValue(licenseKey, out answer) && answer.Item1 != Status.Done)
                    serverAnswers.Remove(licenseKey);
            }

            OnLicenseChecked(map);
        }

        /// <summary>
        /// Asks the licence server about the key on a worker thread: Pending until it has answered.
        /// </summary>
        internal static Status CheckLicense(string licenseKey, out int availableRequestCount)
        {
            availableRequestCount = 0;
            if (licenseKey == null)
                return Status.Ready;

            lock (gate)
            {
                Tuple<Status, int, string> answer;
                if (serverAnswers.TryGetValue(licenseKey, out answer))
                {
                    availableRequestCount = answer.Item2;
                    hostContent = answer.Item3;
                    return answer.Item1;
                }

                serverAnswers[licenseKey] = Tuple.Create(Status.Pending, 0, "");
            }

            string address = Environment.GetEnvironmentVariable(LicenseServerSetting).TrimEnd('/') + "/check?key=" + Uri.EscapeDataString(licenseKey);
            ThreadPool.QueueUserWorkItem(delegate { AskLicenseServer(licenseKey, address); });
            return Status.Pending;
        }

        private static void AskLicenseServer(string licenseKey, string address)
        {
            Status status = Status.Refused;
            int requestCount = 0;
            string content;
            try
            {
                // The server answers "done <available request count>" for a licensed key.
                using (var client = new WebClient())
                {
                    string[] answer = client.DownloadString(address).Split(' ');
                    if (answer[0] == "done")
                    {
                        status = Status.Done;
                        requestCount = int.Parse(answer[1]);
                    }
                }
                content = status == Status.Done ? "Licensed: " + requestCount + " requests left" : "The licence server refused the licence key";
            }
            catch (WebException e)
            {
                content = "The licence server refused the licence key: " + e.Message;
            }

            lock (gate)
            {
                if (!serverAnswers.ContainsKey(licenseKey))
                    return;
                serverAnswers[licenseKey] = Tuple.Create(status, requestCount, content);
            }

            OnLicenseChecked(licenseKey);
        }

        /// <summary>
        /// Checks the key on this machine: a licence key is a signed text whose bytes are written with <see cref="StringTable"/>.
        /// </summary>
        internal static Status CheckLocalLicense(string licenseKey, out int availableRequestCount)
        {
            availableRequestCount = 0;
            if (licenseKey == null)
                return Status.Ready;

            byte[] bytes = new byte[licenseKey.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                int b = Array.IndexOf(StringTable.DecodedStrings, licenseKey.Substring(2 * i, 2));
                if (b < 0)
                    bytes = new byte[0];
                else
                    bytes[i] = (byte)b;
            }

            bool licensed = false;
            if (licenseKey.Length % 2 == 0 && bytes.Length > SignatureLength)
            {
                using (var verifier = new RSACryptoServiceProvider())
                {
                    verifier.FromXmlString(LicenseKeyVerifier);
                    byte[] text = new byte[bytes.Length - SignatureLength];
                    byte[] signature = new byte[SignatureLength];
                    Array.Copy(bytes, text, text.Length);
                    Array.Copy(bytes, text.Length, signature, 0, SignatureLength);
                    licensed = verifier.VerifyData(text, "SHA256", signature);
                }
            }

            hostContent = licensed ? "Licensed" : "The licence key was refused";
            availableRequestCount = licensed ? int.MaxValue : 0;
            return licensed ? Status.Done : Status.Refused;
        }

        internal static string GetMapPage()
        {
            using (var reader = new StreamReader(typeof(MapPageSource).Assembly.GetManifestResourceStream("JaldaVio.MapPage.html")))
            {
                return reader.ReadToEnd().Replace("{GoogleApiKey}", Uri.EscapeDataString(GoogleApiKey ?? ""));
            }
        }

        internal static string GetNoticePage()
        {
            return "<html><body><h3>JaldaVio</h3><p>The licence key is missing or was refused, so the map is not shown.</p><p>" + WebUtility.HtmlEncode(hostContent) + "</p></body></html>";
        }

        /// <summary>
        /// Tells the outcome of the last licence check.
        /// </summary>
        internal static string GetHostContent()
        {
            return hostContent;
        }

        private static void OnLicenseChecked(object sender)
        {
            EventHandler handler = LicenseChecked;
            if (handler != null)
                handler(sender, EventArgs.Empty);
        }
    }
}
