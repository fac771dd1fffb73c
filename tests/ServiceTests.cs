/*
 * Tests FileService against the shipped setup.ini, and HttpService.Get against a local
 * HttpListener and against a loopback port where nothing listens.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using TaoMobile.Service;
using Xunit;

namespace TaoMobile.Tests
{
    public class ServiceTests
    {
        private static readonly String SetupIni = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setup.ini");

        private static int FreePort()
        {
            // Port 0 asks the OS for any free port, and stopping the listener releases it for the
            // test to use.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ProfileReadValueReadsTheShippedVersionAndEmptyForAMissingKey()
        {
            Assert.Equal("1.0", FileService.ProfileReadValue("系统版本", "version", SetupIni));
            // username is not a key in the 系统版本 section, so the lookup there gives empty.
            Assert.Equal(String.Empty, FileService.ProfileReadValue("系统版本", "username", SetupIni));
        }

        [Fact]
        public void GetReturnsTheBodyFromAListener()
        {
            String url = "http://127.0.0.1:" + FreePort() + "/taomobileversion.jsp";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url.Replace("taomobileversion.jsp", ""));
                listener.Start();
                // Registered before Get so that the single request it sends is answered with the
                // body 2.0.
                listener.BeginGetContext(ar =>
                {
                    HttpListenerResponse response = listener.EndGetContext(ar).Response;
                    byte[] body = Encoding.UTF8.GetBytes("2.0");
                    response.OutputStream.Write(body, 0, body.Length);
                    response.Close();
                }, null);

                String result, message;
                Assert.True(HttpService.Get(url, out result, out message));
                Assert.Equal("2.0", result);
                Assert.Equal(String.Empty, message);
            }
        }

        [Fact]
        public void GetFailsWithAMessageWhereNothingListens()
        {
            String result, message;
            // The port was just freed and nothing listens on it, so Get fails and reports the
            // error through message.
            Assert.False(HttpService.Get("http://127.0.0.1:" + FreePort() + "/", out result, out message));
            Assert.Equal(String.Empty, result);
            Assert.False(String.IsNullOrEmpty(message));
        }
    }
}
