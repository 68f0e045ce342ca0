/*
 * Tests the network and serial-port helpers against what is really present on the machine. A small
 * HttpListener stands in for a device and answers every request with the request path followed by
 * two key=value lines. The HcWebRequest replies are then parsed by CsvParser. One test queries a
 * port with nothing listening, and the serial-port test checks that the count, the list and the
 * existence check agree.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using HomeControl.Communication;
using HomeControl.Communication.Network;
using HomeControl.DataItems.IoT;
using Xunit;

namespace HomeControl.Tests
{
    public class CommunicationTests
    {
        /// <summary>
        /// Port 0 makes the system pick a free port. The listener is stopped straight away so the
        /// port can be bound again by the test device or left empty.
        /// </summary>
        private static int FreeLoopbackPort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void DeviceReplyIsParsedIntoNameAndFields()
        {
            int port = FreeLoopbackPort();
            HttpListener device = new HttpListener();
            device.Prefixes.Add($"http://127.0.0.1:{port}/");
            device.Start();
            // The loop serves requests until device.Stop makes GetContext throw, which ends the
            // background task.
            Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext context = device.GetContext();
                    // For the path "/sendcurrentvalues" the reply is
                    // "sendcurrentvalues\r\nt=21.5\r\nrh=40\r\n", so the first line becomes the
                    // name.
                    byte[] reply = Encoding.ASCII.GetBytes(context.Request.Url.AbsolutePath.Trim('/') + "\r\nt=21.5\r\nrh=40\r\n");
                    // The length is set before writing so the client knows where the body ends
                    // without waiting for the connection to close.
                    context.Response.ContentLength64 = reply.Length;
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                }
            });

            // Three queries in a row: each must give its connection back for the next one.
            string[] responses = Enumerable.Range(0, 3).Select(i => new HcWebRequest().GetResponseFromDevice("127.0.0.1", port, "/sendcurrentvalues")).ToArray();
            device.Stop();

            Assert.All(responses, response =>
            {
                CsvDataItem item = new CsvParser().GetCsvDataFromString(response);
                Assert.Equal("sendcurrentvalues", item.Name);
                // The empty text after the final line break yields no field, so exactly two fields
                // are expected.
                Assert.Equal(new[] { "t=21.5", "rh=40" }, item.Data.Select(f => f.FieldName + "=" + f.Value));
            });
        }

        [Fact]
        public void NoDeviceGivesEmptyReply()
        {
            // A freshly freed port has no listener, and the call is expected to return an empty
            // string rather than throw.
            Assert.Equal(string.Empty, new HcWebRequest().GetResponseFromDevice("127.0.0.1", FreeLoopbackPort(), "/ts"));
        }

        [Fact]
        public void SerialPortsAreCountedAndFound()
        {
            SerialPortHelper helper = new SerialPortHelper();
            string[] names = helper.SerialPortList().Select(p => p.PortName).ToArray();

            Assert.Equal(names.Length, helper.SerialPortCount);
            Assert.All(names, name => Assert.True(helper.ExistSerialPort(name)));
            // An unknown path must not be reported as an existing port.
            Assert.False(helper.ExistSerialPort("/dev/no-such-port"));
        }
    }
}
