/*
 * Tests the ServerConfig form and its static helpers. They check that the form builds its panel
 * and colour handlers, loads saved accounts from a file under the temp folder, sanitizes input and
 * builds launch arguments. Two reflection helpers reach private fields and raise protected Control
 * events, so handlers run without the window being shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Guna.UI2.WinForms;
using NUnit.Framework;

namespace Launcher.Tests
{
    [TestFixture]
    public class ServerConfigTests
    {
        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null and the
        /// call throw.
        /// </summary>
        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Invokes a protected On... method of Control, such as OnLeave, which raises the matching
        /// event as if the user had acted.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs args)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        [Test]
        public void LoginWindowBuildsWithItsControlsAndHandlers()
        {
            using (ServerConfig form = new ServerConfig())
            {
                Panel panel = form.Controls.OfType<Panel>().Single();
                Assert.That(panel.Controls.Count, Is.EqualTo(11));
                Assert.That(form.BackgroundImage, Is.Not.Null);
                Guna2TextBox username = Field<Guna2TextBox>(form, "usernameTextBox");
                // The two events set different colours, so each one is checked right after it is
                // raised.
                Raise(username, "OnMouseLeave", EventArgs.Empty);
                Assert.That(username.ForeColor, Is.EqualTo(Color.Blue));
                Raise(username, "OnLeave", EventArgs.Empty);
                Assert.That(username.ForeColor, Is.EqualTo(Color.DarkOrange));
            }
        }

        [Test]
        public void SavedAccountsLoadFromTheAccountsFile()
        {
            // The folder is named by ComputeMd5 of a decoded string and the file by ComputeMd5 of
            // SiteUrl, so each site URL has its own accounts file. Any existing file is restored
            // in finally.
            string folder = Path.Combine(Path.GetTempPath(), ServerConfig.ComputeMd5(StringDecoder.Decode("ÊÅÈÿÌ")));
            string file = Path.Combine(folder, ServerConfig.ComputeMd5(ServerConfig.SiteUrl));
            Directory.CreateDirectory(folder);
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                string protectedPassword = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF32.GetBytes("secret"), null, DataProtectionScope.CurrentUser));
                string oldPassword = Convert.ToBase64String(Encoding.UTF32.GetBytes("old"));
                // Entries are split by ";", and each is the Base64 of an ASCII name, then "|",
                // then a password. alice's UTF-32 bytes are DPAPI-protected for the current user,
                // while bob's are bare; both must load back as plain text.
                File.WriteAllText(file, Convert.ToBase64String(Encoding.ASCII.GetBytes("alice")) + "|" + protectedPassword + ";" + Convert.ToBase64String(Encoding.ASCII.GetBytes("bob")) + "|" + oldPassword);
                using (ServerConfig form = new ServerConfig())
                {
                    form.LoadSavedAccounts();
                    Guna2ComboBox accounts = Field<Guna2ComboBox>(form, "savedAccountsComboBox");
                    List<KeyValuePair<string, string>> items = accounts.Items.Cast<KeyValuePair<string, string>>().ToList();
                    // The combo's first item is passed over; the saved accounts follow it in file
                    // order.
                    Assert.That(items.Skip(1).Select(item => item.Key), Is.EqualTo(new[] { "alice", "bob" }));
                    Assert.That(items.Skip(1).Select(item => item.Value), Is.EqualTo(new[] { "secret", "old" }));
                }
            }
            finally
            {
                if (kept == null)
                {
                    File.Delete(file);
                }
                else
                {
                    File.WriteAllText(file, kept);
                }
            }
        }

        [Test]
        public void SanitizeInputTrimsAndDropsMarks()
        {
            // Inner spaces, "&", "/" and "." are removed too, not only the spaces at the ends.
            Assert.That(ServerConfig.SanitizeInput(" a b&c/d.e "), Is.EqualTo("abcde"));
        }

        [Test]
        public void LaunchArgumentsCarryUserSessionPortAndConfig()
        {
            ServerConfig.Username = "alice";
            // The port is not fixed, so the test strips the known head (path, user name, session
            // key) and tail (config file) and parses what lies between them.
            string arguments = ServerConfig.BuildLaunchArguments("key42", "flash/", "config.xml");
            string head = "flash/" + StringDecoder.Decode("1") + "alice" + StringDecoder.Decode(@"F~w!') l#5鯋s֢Eyҋ톴z") + "key42" + StringDecoder.Decode(@"w");
            string tail = StringDecoder.Decode(@"óS㮀䐴碏") + "config.xml";
            Assert.That(arguments, Does.StartWith(head).And.EndWith(tail));
            int port = int.Parse(arguments.Substring(head.Length, arguments.Length - head.Length - tail.Length));
            Assert.That(port, Is.InRange(8312, 8999));
        }
    }
}
