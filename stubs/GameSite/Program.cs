// Stand-in for the game's site, which is not part of this source. It listens on the launcher's SiteUrl
// setting (read from the launcher's App.config), answers GET of its root with a plain page, and at
// .../register keeps the accounts that are registered, in memory, refusing a user name that is taken.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace GameSite
{
    internal static class Program
    {
        private static readonly Dictionary<string, NameValueCollection> Accounts = new Dictionary<string, NameValueCollection>();

        private static void Main()
        {
            ClientSettingsSection settings = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/Launcher.Properties.Settings");
            string siteUrl = settings.Settings.Get("SiteUrl").Value.ValueXml.InnerText;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(siteUrl);
            listener.Start();
            Console.WriteLine("Game site stand-in listening on " + siteUrl);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Answer(context.Request, context.Response);
            }
        }

        private static void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string text;
            if (request.HttpMethod == "GET" && request.Url.AbsolutePath == "/")
            {
                response.ContentType = "text/html; charset=utf-8";
                text = "<html><body><h1>Game site</h1><p>" + Accounts.Count + " accounts registered.</p></body></html>";
            }
            else if (request.HttpMethod == "POST" && request.Url.AbsolutePath.EndsWith("/register"))
            {
                NameValueCollection form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
                string username = form["UserName"];
                if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(form["Password"]) || string.IsNullOrEmpty(form["Email"]) || string.IsNullOrEmpty(form["Phone"]))
                {
                    response.StatusCode = 400;
                    text = "User name, password, e-mail and phone are all needed.";
                }
                else if (Accounts.ContainsKey(username))
                {
                    response.StatusCode = 409;
                    text = "The user name " + username + " is taken.";
                }
                else
                {
                    Accounts.Add(username, form);
                    text = "Account " + username + " registered.";
                }
            }
            else
            {
                response.StatusCode = 404;
                text = "Not found: " + request.Url.AbsolutePath;
            }

            Console.WriteLine(request.HttpMethod + " " + request.Url.AbsolutePath + " " + response.StatusCode + " " + text);
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
