/*
 * Tests RegistrationForm.Register against a local HTTP listener that each test starts on a free
 * loopback port. SetUp points ServerConfig.SiteUrl at that listener, and TearDown closes it and
 * restores the previous SiteUrl. A background thread records each posted form and answers with the
 * status and body that the test set beforehand.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using App.Registration;
using NUnit.Framework;

namespace Launcher.Tests
{
    [TestFixture]
    public class RegistrationFormTests
    {
        /// <summary>
        /// The serving thread adds each form before it answers, so a test sees the entry once
        /// Register has returned.
        /// </summary>
        private readonly List<NameValueCollection> received = new List<NameValueCollection>();

        private HttpListener listener;

        private string siteUrl;

        private int status;

        private string answer;

        [SetUp]
        public void StartSite()
        {
            // Binding port 0 lets the system pick a free port, which is read and then released so
            // the HttpListener can claim it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            received.Clear();
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            siteUrl = ServerConfig.SiteUrl;
            ServerConfig.SiteUrl = "http://127.0.0.1:" + port + "/";
            // InitializeApi has to run after SiteUrl changes, because Register builds its address
            // from ApiBase and ApiFolder, not from SiteUrl.
            ServerConfig.InitializeApi();
        }

        [TearDown]
        public void StopSite()
        {
            // Closing the listener makes the blocked GetContext throw, which ends the serving
            // thread through its empty catch.
            listener.Close();
            ServerConfig.SiteUrl = siteUrl;
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    received.Add(HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd()));
                    // Only /register gets the test's status. Any other path gets 404, which
                    // WebClient turns into a failed Register.
                    context.Response.StatusCode = context.Request.Url.AbsolutePath == "/register" ? status : 404;
                    byte[] bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        [Test]
        public void RegisterPostsTheAccountToTheSite()
        {
            status = 200;
            answer = "Account registered.";
            string message = "";
            // The name "Alice" must arrive as "alice", because Register lower-cases it before
            // posting.
            Assert.That(RegistrationForm.Register("Alice", "secret", "alice@example.org", "555 0100", ref message), Is.True);
            Assert.That(message, Is.EqualTo("Account registered."));
            Assert.That(received[0]["UserName"], Is.EqualTo("alice"));
            Assert.That(received[0]["Password"], Is.EqualTo("secret"));
            Assert.That(received[0]["Email"], Is.EqualTo("alice@example.org"));
            Assert.That(received[0]["Phone"], Is.EqualTo("555 0100"));
        }

        [Test]
        public void RegisterRefusesAnEmptyFieldAndReportsTheSitesRefusal()
        {
            status = 409;
            answer = "The user name alice is taken.";
            string message = "";
            // The empty e-mail is refused before any request is made, so nothing is received. The
            // second call reaches the listener, and its 409 body becomes the message.
            Assert.That(RegistrationForm.Register("alice", "secret", "", "555 0100", ref message), Is.False);
            Assert.That(received, Is.Empty);
            Assert.That(RegistrationForm.Register("alice", "secret", "alice@example.org", "555 0100", ref message), Is.False);
            Assert.That(message, Is.EqualTo("The user name alice is taken."));
        }
    }
}
