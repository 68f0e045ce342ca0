/*
 * Fetches a device's text reply over HTTP GET, retrying up to five times. The public
 * three-argument method builds the URL, and each attempt passes through GetDeviceResponse to the
 * private one-argument overload, which sends the request and reads the body through
 * ConvertStreamToString. Every layer swallows exceptions and returns an empty string, so an empty
 * result means all attempts failed or the device replied with nothing.
 */
using System;
using System.IO;
using System.Net;

namespace HomeControl.Communication.Network
{
    public class HcWebRequest
    {
        private const string cmUriHead = "http://";
        /// <summary>
        /// WebRequest.Timeout of each attempt: 5 seconds.
        /// </summary>
        private const int cmTimeOutInMilliseconds = 5000;

        public string GetResponseFromDevice(string IpAddress, int PortNumber, string CommandParameters)
        {
            string ResponseFromDevice = string.Empty;

            try
            {
                // An empty reply triggers another try; at 5000 ms per attempt an unreachable
                // device can block for about 25 seconds before an empty string comes back.
                for (int i = 0; i < 5; i++)
                {
                    string Uri = string.Format("{0}{1}:{2}{3}", cmUriHead, IpAddress, PortNumber, CommandParameters);
                    ResponseFromDevice = GetDeviceResponse(Uri);

                    if (!string.IsNullOrEmpty(ResponseFromDevice))
                        break;
                }
            }
            catch (System.Exception) { }

            return ResponseFromDevice;
        }

        private string GetDeviceResponse(string Uri)
        {
            string ResponseFromDevice = string.Empty;

            try
            {
                ResponseFromDevice = GetResponseFromDevice(Uri);
            }
            catch (System.Exception) { }

            return ResponseFromDevice;
        }

        private string GetResponseFromDevice(string Uri)
        {
            string ResponseFromDevice = string.Empty;

            try
            {
                WebRequest toDeviceWebRequest = WebRequest.Create(Uri);
                toDeviceWebRequest.Timeout = cmTimeOutInMilliseconds;

                // The body is read inside the using block, before the response is closed.
                using (WebResponse fromDeviceWebResponse = toDeviceWebRequest.GetResponse())
                    ResponseFromDevice = ConvertStreamToString(fromDeviceWebResponse.GetResponseStream());
            }
            catch (System.Exception) { }

            return ResponseFromDevice;
        }

        private string ConvertStreamToString(Stream ReceivedStream)
        {
            string ConvertedStreamToString = string.Empty;
            string Line = string.Empty;

            try
            {
                if (ReceivedStream != null)
                {
                    StreamReader myStreamReader = new StreamReader(ReceivedStream);
                    while (Line != null)
                    {
                        Line = myStreamReader.ReadLine();
                        if (Line != null)
                        {
                            // Being verbatim, the separator is four literal characters (backslash,
                            // r, backslash, n), not a line break; none precedes the first line.
                            if (ConvertedStreamToString.Length > 0)
                                ConvertedStreamToString += @"\r\n";

                            ConvertedStreamToString += Line;
                        }
                    }
                }
            }
            catch (System.Exception) { }

            return ConvertedStreamToString;
        }
    }
}
