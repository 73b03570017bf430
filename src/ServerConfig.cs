/*
 * A WinForms login launcher. On load it builds the API base from SiteUrl, fetches the server list
 * by HTTP POST to fill the server picker, and loads remembered accounts from a per-site file in
 * the temp folder. A login starts from the button, the Enter key or a saved-account pick. It
 * authenticates against the API and may save the account. When an account record reports Cache
 * false it may wipe caches and restart. It then requests a session key for the chosen server and
 * starts the client executable with arguments built from that key, waiting for the client to exit
 * before closing. Static fields carry credentials, token and servers between these calls, so
 * InitializeApi and LoadServers must run before any login step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using App.Registration;
using Guna.UI2.WinForms;
using Launcher.Models;
using Newtonsoft.Json;
using RALVOTO_Class;
using Launcher.Properties;

namespace Launcher
{
    /// <summary>
    /// Holds both the login window and the static API helpers; because the helpers share the static
    /// fields below, a form created later by Restart sees the same credentials, token and server
    /// list.
    /// </summary>
    public class ServerConfig : Form
    {
        private string tempFilePath;

        /// <summary>
        /// The client started by a login path; static, so it outlives a restarted form, and
        /// GameProcess_Exited sets it back to null.
        /// </summary>
        private static Process gameProcess;

        /// <summary>
        /// Executable that the login paths start as the client: the user temp folder followed by a
        /// fixed name from StringDecoder.
        /// </summary>
        private string clientPath;

        /// <summary>
        /// Process that KillChildProcess terminates when this is set.
        /// </summary>
        public Process ChildProcess;

        /// <summary>
        /// Win32 GWL_STYLE index, for use with GetWindowLong and SetWindowLong.
        /// </summary>
        public static int GwlStyle = -16;

        /// <summary>
        /// Win32 WS_CHILD style bit, 0x40000000.
        /// </summary>
        public static int WsChild = 1073741824;

        /// <summary>
        /// Shared generator from which BuildLaunchArguments draws one number per launch.
        /// </summary>
        public static Random RandomGenerator = new Random();

        /// <summary>
        /// Posted as a form field by GetAccounts, GetServers, SendCacheCheck and Authenticate.
        /// </summary>
        public static int ClientVersion = 1114;

        /// <summary>
        /// Set in lower case by Authenticate and again by both login paths; GetServers posts it and
        /// BuildLaunchArguments embeds it.
        /// </summary>
        public static string Username = "";

        private string appDataPath;

        private Thread uiThread;

        public static string Reserved = "";

        /// <summary>
        /// Set by Authenticate; GetServers posts it, and at Form_Load time it still holds its
        /// initial value.
        /// </summary>
        public static string Password = "";

        /// <summary>
        /// Read from application settings; ApiBase is built from it, the accounts file name hashes
        /// it, and the window title and website button use it.
        /// </summary>
        public static string SiteUrl = Settings.Default.SiteUrl;

        /// <summary>
        /// Assigned by InitializeApi; every POST method prefixes its URL with it.
        /// </summary>
        public static string ApiBase = "";

        /// <summary>
        /// First field of a successful Authenticate reply; RequestSessionKey sends it as a request
        /// header.
        /// </summary>
        public static string SessionToken = "";

        private string roamingPath;

        /// <summary>
        /// Second field of a successful Authenticate reply, read with int.Parse, so a non-numeric
        /// field throws inside Authenticate.
        /// </summary>
        public static int AccountId = 0;

        /// <summary>
        /// Path segment placed between ApiBase and the endpoint name in each POST URL.
        /// </summary>
        public static string ApiFolder = "";

        /// <summary>
        /// Filled by LoadServers in reply order; Form_Load adds names to serverComboBox in the same
        /// order, so the combo's SelectedIndex indexes this list directly.
        /// </summary>
        public static List<Models.ServerConfig> Servers = new List<Models.ServerConfig>();

        /// <summary>
        /// Appended to SiteUrl and opened when Authenticate receives the reply that ends the
        /// application.
        /// </summary>
        public static string DownloadPage = "";
        /// <summary>
        /// In-memory text of the accounts file; LoadSavedAccounts fills it and SaveAccount splits
        /// it to find existing entries.
        /// </summary>
        public string savedAccounts;
        /// <summary>
        /// File that SaveAccount writes: the temp folder, an MD5 string, a decoded separator and
        /// the MD5 string of SiteUrl.
        /// </summary>
        private string accountsFile;

        private IContainer components;

        private Guna2Button clearCacheButton;

        private Guna2ComboBox serverComboBox;

        private Guna2TextBox usernameTextBox;

        private Guna2Button loginButton;

        private Guna2TextBox passwordTextBox;

        private Panel mainPanel;

        private Guna2Button websiteButton;

        private Guna2Button registerButton;

        private Guna2ComboBox savedAccountsComboBox;

        private Label rememberLabel;

        /// <summary>
        /// SaveAccount writes to the accounts file only while this toggle is checked.
        /// </summary>
        public Guna2ToggleSwitch rememberToggle;

        private Guna2PictureBox clearAccountsPictureBox;

        /// <summary>
        /// Used after launch to give the client's main window its title.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowText")]
        private static extern bool SetWindowText(IntPtr hWnd, string text);

        [DllImport("user32.dll", EntryPoint = "SetParent")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern int SetWindowLong(IntPtr hWnd, int index, int newLong);

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(IntPtr hWnd, int index);

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error read the failure code after a false return.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "MoveWindow", SetLastError = true)]
        internal static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int command);

        /// <summary>
        /// ReleaseCapture and SendMessage together let the mouse-down handlers hand a window drag
        /// to Windows.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int message, int wParam, IntPtr lParam);

        /// <summary>
        /// Builds ApiBase from SiteUrl plus a decoded suffix and returns true; it must run before
        /// any method that prefixes its URL with ApiBase.
        /// </summary>
        public static bool InitializeApi()
        {
            ApiBase = SiteUrl + StringDecoder.Decode(".");
            return true;
        }

        /// <summary>
        /// Only computes paths; no file is touched until Form_Load. accountsFile hashes SiteUrl, or
        /// a decoded fallback when SiteUrl is null.
        /// </summary>
        public ServerConfig()
        {
            tempFilePath = Path.GetTempPath() + StringDecoder.Decode(@"Ó0tÙdÏ1LíQ&ðDò}jgy&[Łq!~ѶD""ÿ>Q");
            clientPath = Path.GetTempPath() + StringDecoder.Decode(@"Ó0tÙdÏ1LíQ&ðDò}jgy&[Łq!~ѶD");
            appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            roamingPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            savedAccounts = StringDecoder.Decode("");
            accountsFile = Path.GetTempPath() + ComputeMd5(StringDecoder.Decode("ÊÅÈÿÌ")) + StringDecoder.Decode("]") + ComputeMd5(SiteUrl ?? StringDecoder.Decode(""));
            components = null;
            // InitializeComponent creates the controls and subscribes Load, so Form_Load can rely
            // on every control field existing.
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: ApiBase must exist before LoadServers posts to it, and the combo
        /// must hold items before SelectedIndex is set to 0. With no servers the form stays open
        /// after the message. Any later login then fails when it indexes Servers, and its outer
        /// catch shows the generic error.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            InitializeApi();
            LoadServers();
            if (Servers.Count == 0)
            {
                MessageBox.Show(StringDecoder.Decode("üɌÜíƆƍŌƍīțȇŌ"));
                return;
            }

            serverComboBox.Visible = true;
            serverComboBox.Items.Clear();
            foreach (Models.ServerConfig server in Servers)
            {
                serverComboBox.Items.Add(server.Name);
            }

            serverComboBox.SelectedIndex = 0;

            // Failures from AppHelper.Initialize or LoadSavedAccounts are swallowed, so the form
            // still opens and the next line still runs.
            try
            {
                AppHelper.Initialize(2000);
                LoadSavedAccounts();
            }
            catch
            {
            }

            // Alpha 135 over black gives the panel a translucent dark backdrop over the form's
            // background image.
            mainPanel.BackColor = Color.FromArgb(135, Color.Black);
        }

        /// <summary>
        /// Enter submits just like the login button; KeyData must equal Return exactly, so
        /// Shift+Enter or Ctrl+Enter does not submit.
        /// </summary>
        private void UsernameTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Login();
            }
        }

        /// <summary>
        /// Focusing a box that holds text turns it DarkOrange; the other branch compares against
        /// and assigns decoded values.
        /// </summary>
        private void UsernameTextBox_Enter(object sender, EventArgs e)
        {
            if (usernameTextBox.Text != StringDecoder.Decode(""))
                usernameTextBox.ForeColor = Color.DarkOrange;
            else if (usernameTextBox.Text == StringDecoder.Decode(""))
            {
                usernameTextBox.Text = StringDecoder.Decode("");
            }
        }

        /// <summary>
        /// After focus leaves, a box that holds text turns Blue; a box matching the decoded value
        /// is reset and turns DarkOrange.
        /// </summary>
        private void UsernameTextBox_Leave(object sender, EventArgs e)
        {
            if (usernameTextBox.Text == StringDecoder.Decode(""))
            {
                usernameTextBox.Text = StringDecoder.Decode("");
                usernameTextBox.ForeColor = Color.DarkOrange;
                return;
            }

            usernameTextBox.ForeColor = Color.Blue;
        }

        /// <summary>
        /// Leaving the box with the mouse turns it Blue whatever its focus or content; MouseMove
        /// below turns it DarkOrange again.
        /// </summary>
        private void UsernameTextBox_MouseLeave(object sender, EventArgs e)
        {
            usernameTextBox.ForeColor = Color.Blue;
        }

        private void UsernameTextBox_MouseMove(object sender, MouseEventArgs e)
        {
            usernameTextBox.ForeColor = Color.DarkOrange;
        }

        /// <summary>
        /// When the box matches the decoded value, masking is switched on before the text is set,
        /// so whatever is typed next is hidden.
        /// </summary>
        private void PasswordTextBox_Enter(object sender, EventArgs e)
        {
            if (passwordTextBox.Text != StringDecoder.Decode(""))
            {
                passwordTextBox.ForeColor = Color.DarkOrange;
                return;
            }

            if (passwordTextBox.Text == StringDecoder.Decode(""))
            {
                passwordTextBox.UseSystemPasswordChar = true;
                passwordTextBox.Text = StringDecoder.Decode("");
            }
        }

        /// <summary>
        /// Masking is switched off again when the box matches the decoded value, so the reset text
        /// shows unmasked.
        /// </summary>
        private void PasswordTextBox_Leave(object sender, EventArgs e)
        {
            if (passwordTextBox.Text == StringDecoder.Decode(""))
            {
                passwordTextBox.UseSystemPasswordChar = false;
                passwordTextBox.Text = StringDecoder.Decode("");
                passwordTextBox.ForeColor = Color.DarkOrange;
                return;
            }

            passwordTextBox.ForeColor = Color.Blue;
        }

        private void PasswordTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Login();
            }
        }

        private void PasswordTextBox_MouseLeave(object sender, EventArgs e)
        {
            passwordTextBox.ForeColor = Color.Blue;
        }

        private void PasswordTextBox_MouseMove(object sender, MouseEventArgs e)
        {
            passwordTextBox.ForeColor = Color.DarkOrange;
        }

        private void LoginButton_Click(object sender, EventArgs e)
        {
            Login();
        }

        /// <summary>
        /// Runs on the form's thread because the login paths set SynchronizingObject to the form.
        /// The handler is removed before Close so the Process object drops its reference to the
        /// form. The static is then nulled so a later launch creates a new Process. Every exception
        /// is ignored.
        /// </summary>
        private void GameProcess_Exited(object sender, EventArgs e)
        {
            try
            {
                Show();
                if (gameProcess != null)
                {
                    gameProcess.Exited -= new EventHandler(GameProcess_Exited);
                    gameProcess.Close();
                    gameProcess = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Process.Kill throws if the process has already exited or cannot be ended; those
        /// exceptions are ignored here.
        /// </summary>
        private void KillChildProcess()
        {
            if (ChildProcess == null)
            {
                return;
            }

            try
            {
                ChildProcess.Kill();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The first check tests both the sanitized, lower-cased name and the raw box text; both
        /// messages use the same decoded string. After a successful Authenticate the order is: save
        /// the account if remembered, run the cache check, set Username, then check the server. An
        /// Offline server stops the flow before any session request. Any exception that escapes
        /// shows the generic error, including one from Authenticate's network call or from an index
        /// outside Servers.
        /// </summary>
        private void Login()
        {
            string username = SanitizeInput(usernameTextBox.Text).ToLower();
            if (username == StringDecoder.Decode("") || usernameTextBox.Text == StringDecoder.Decode(""))
            {
                MessageBox.Show(StringDecoder.Decode("鯩萹徟滲ë峒淶玌愠覱攠{"));
                return;
            }

            if (passwordTextBox.Text == StringDecoder.Decode(""))
            {
                MessageBox.Show(StringDecoder.Decode("鯩萹徟滲ë峒淶玌愠覱攠{"));
                return;
            }

            try
            {
                string message = StringDecoder.Decode("");
                // Authenticate also stores the Username and Password statics; when it returns
                // false, message holds the text shown at the end.
                if (Authenticate(username, passwordTextBox.Text, ref message))
                {
                    SaveAccount(username, passwordTextBox.Text);
                    // When an account record has Cache false and SendCacheCheck succeeds,
                    // CheckAccountCache wipes folders and starts a replacement form on a new
                    // thread, then returns here, and this flow continues.
                    CheckAccountCache(username, passwordTextBox.Text);
                    Username = username;
                    if (Servers[serverComboBox.SelectedIndex].Offline)
                    {
                        MessageBox.Show(Servers[serverComboBox.SelectedIndex].MaintenanceNotice);
                        return;
                    }

                    string sessionKey = StringDecoder.Decode("");
                    // When it returns false, RequestSessionKey puts the user-facing message into
                    // sessionKey, so the same variable is shown.
                    if (!RequestSessionKey(ref sessionKey, Servers[serverComboBox.SelectedIndex].ServerId, Servers[serverComboBox.SelectedIndex].RequestLink))
                    {
                        MessageBox.Show(sessionKey);
                        return;
                    }

                    try
                    {
                        // The launcher is hidden while the client runs; both the success path and
                        // the catch call Show again.
                        Hide();
                        byte[] icon = Resources.ico;
                        BinaryWriter binaryWriter = null;
                        // Writes the embedded icon resource into the temp folder; any write
                        // failure is ignored and the launch goes on.
                        try
                        {
                            binaryWriter = new BinaryWriter(File.OpenWrite(Path.GetTempPath() + StringDecoder.Decode(":tÀz2P:Ű{")));
                            binaryWriter.Write(icon);
                            binaryWriter.Flush();
                            binaryWriter.Close();
                        }
                        catch
                        {
                        }

                        // Arguments are wrapped in a decoded delimiter on both sides before being
                        // handed to the client.
                        string arguments = BuildLaunchArguments(sessionKey, Servers[serverComboBox.SelectedIndex].LinkFlash, Servers[serverComboBox.SelectedIndex].Configxml);
                        ProcessStartInfo startInfo = new ProcessStartInfo(clientPath, StringDecoder.Decode("#") + arguments + StringDecoder.Decode("#"));
                        gameProcess = new Process();
                        gameProcess.StartInfo = startInfo;
                        // Exited fires only with EnableRaisingEvents set; SynchronizingObject
                        // marshals that event onto this form's thread.
                        gameProcess.EnableRaisingEvents = true;
                        gameProcess.SynchronizingObject = this;
                        gameProcess.Exited += new EventHandler(GameProcess_Exited);
                        gameProcess.Start();
                        // When WaitForInputIdle reports the client idle, DoEvents keeps the form's
                        // messages pumping while the loop polls until the client's main window
                        // handle is non-zero.
                        if (gameProcess.WaitForInputIdle())
                        {
                            while (gameProcess.MainWindowHandle == IntPtr.Zero)
                                Application.DoEvents();
                        }

                        // The title is a decoded prefix, then SiteUrl, a decoded separator and the
                        // server name.
                        SetWindowText(gameProcess.MainWindowHandle, StringDecoder.Decode("") + SiteUrl + StringDecoder.Decode("Ęŀ") + Servers[serverComboBox.SelectedIndex].Name);
                        // WaitForExit blocks this thread until the client quits, so the hidden
                        // form does nothing meanwhile.
                        gameProcess.WaitForExit();
                        Show();
                        passwordTextBox.UseSystemPasswordChar = false;
                        usernameTextBox.Text = StringDecoder.Decode("");
                        passwordTextBox.Text = StringDecoder.Decode("");
                    }
                    catch
                    {
                        // A failure anywhere in the launch brings the form back with an error,
                        // then falls through to the same reset and Close as a successful run.
                        Show();
                        usernameTextBox.Focus();
                        MessageBox.Show(StringDecoder.Decode("{Ťɣ͘СծڌۑۓўԦŹȫʶϺ"));
                    }

                    // Reached after both a finished client and a failed launch: the fields are
                    // cleared and the form is closed.
                    Show();
                    passwordTextBox.UseSystemPasswordChar = false;
                    usernameTextBox.Text = StringDecoder.Decode("");
                    passwordTextBox.Text = StringDecoder.Decode("");
                    Close();
                    return;
                }

                // Reached only when Authenticate returned false.
                MessageBox.Show(message);
            }
            catch
            {
                MessageBox.Show(StringDecoder.Decode("¶âþD B¯!3`-"));
            }
        }

        /// <summary>
        /// Concatenates the flash link, the static Username, the session key, a random number and
        /// the config value, with decoded separators between them. Random.Next(8312, 9000) excludes
        /// the upper bound, so the number lies between 8312 and 8999. Username must be set before
        /// this is called.
        /// </summary>
        public static string BuildLaunchArguments(string sessionKey, string flashLink, string config)
        {
            return flashLink + StringDecoder.Decode("1") + Username + StringDecoder.Decode(@"F~w!') l#5鯋s֢Eyҋ톴z") + sessionKey + StringDecoder.Decode(@"w") + RandomGenerator.Next(8312, 9000).ToString() + StringDecoder.Decode(@"óS㮀䐴碏") + config;
        }

        /// <summary>
        /// Trims the input, then removes every occurrence of nine decoded substrings, one after
        /// another. Because the removals run in sequence, one removal can join text that a later
        /// pattern then matches. A null input throws at Trim.
        /// </summary>
        public static string SanitizeInput(string input)
        {
            input = input.Trim();
            input = input.Replace(StringDecoder.Decode("&"), StringDecoder.Decode(""));
            input = input.Replace(StringDecoder.Decode("/"), StringDecoder.Decode(""));
            input = input.Replace(StringDecoder.Decode("."), StringDecoder.Decode(""));
            input = input.Replace(StringDecoder.Decode("]"), StringDecoder.Decode(""));
            input = input.Replace(StringDecoder.Decode("!"), StringDecoder.Decode(""));
            input = input.Replace(StringDecoder.Decode("<"), StringDecoder.Decode(""));
            input = input.Replace(StringDecoder.Decode("?"), StringDecoder.Decode(""));
            input = input.Replace(StringDecoder.Decode("="), StringDecoder.Decode(""));
            input = input.Replace(StringDecoder.Decode(" "), StringDecoder.Decode(""));
            return input;
        }

        /// <summary>
        /// POSTs the request link and the server id, with SessionToken as a header, to ApiBase plus
        /// ApiFolder plus an endpoint. After a decoded character is stripped from the reply, three
        /// fixed replies map to failure messages. Any other reply is returned through message as
        /// the session key, with true. Every exception is caught and also gives false with a
        /// message, so callers need no try.
        /// </summary>
        public static bool RequestSessionKey(ref string message, int serverId, string requestLink)
        {
            bool result;
            try
            {
                WebClient webClient = new WebClient();
                // Each WebClient method in this class starts with this same set of four headers,
                // though some values differ from method to method.
                webClient.Headers[StringDecoder.Decode("ĻñĝāËń뼖ü")] = StringDecoder.Decode("DŇɕ");
                webClient.Headers[StringDecoder.Decode("ĵíĹÎħ댞")] = StringDecoder.Decode("");
                webClient.Headers.Add(StringDecoder.Decode("錓ꮏꮏ麛촙샒쨱쌉瘃蘷ꢒ藵梅ϫכ"), StringDecoder.Decode(@"ŲЏŉӍңĔɵҰӻʿΪΨ
ûŷòąʦԶܭߋķûºóļû|Í"));
                webClient.Headers[StringDecoder.Decode("ʴĵΣŠͬɮȣϨϱʸμе")] = StringDecoder.Decode(@"lePÆFM&E9l°ùGÈL@é¦OÆKå£Xìlð1·¢ÌýÇO}{F7{¥Eul0F¸®FM&{ÆDè²I<«®}«Õ");
                NameValueCollection nameValueCollection = new NameValueCollection();
                nameValueCollection.Add(StringDecoder.Decode("¢µȀ顨顚耩蓐ꎫꎢ轭"), requestLink);
                nameValueCollection.Add(StringDecoder.Decode("燷Ꙩﳒ믅꺨ﳃةݞ®čê"), serverId.ToString());
                webClient.Headers.Add(StringDecoder.Decode("뗇넑麎셹엊긔같땓緜섍븪캵Ŀ"), SessionToken);
                // UploadValues sends the fields form-encoded by POST and throws WebException on an
                // HTTP error status; the catch below handles that.
                byte[] bytes = webClient.UploadValues(ApiBase + StringDecoder.Decode(".") + ApiFolder + StringDecoder.Decode("Åĵ~ì"), nameValueCollection);
                string response = Encoding.UTF8.GetString(bytes);
                // The decoded character is removed wherever it occurs, so the three replies match
                // even if the server pads them with it.
                response = response.Replace(StringDecoder.Decode("#"), string.Empty);
                if (response == StringDecoder.Decode("1"))
                {
                    message = StringDecoder.Decode("þ¶©LB¨®¡");
                    result = false;
                }
                else if (response == StringDecoder.Decode("0"))
                {
                    message = StringDecoder.Decode("鋓韵靸ꆅ딸雈뚯雈륅舮簋鞳膔곶鋓");
                    result = false;
                }
                else if (response == StringDecoder.Decode("3"))
                {
                    message = StringDecoder.Decode("´âÍâïB@`â|¶a[h¨¾Bcµ");
                    result = false;
                }
                else
                {
                    // Every reply that matches none of the three codes is taken as the key,
                    // whatever its content.
                    message = response;
                    result = true;
                }
            }
            catch (Exception)
            {
                message = StringDecoder.Decode("I¬÷ÚðG¤~ÐjÐ\">Y]s");
                result = false;
            }

            return result;
        }

        /// <summary>
        /// GETs baseUrl plus a decoded path plus value, and returns true only when the stripped
        /// reply equals the decoded success code; any exception gives false.
        /// </summary>
        public static bool QueryFlag(string value, string baseUrl)
        {
            bool result;
            try
            {
                WebClient webClient = new WebClient();
                webClient.Headers[StringDecoder.Decode("ĻñĝāËń뼖ü")] = StringDecoder.Decode("DŇɕ");
                webClient.Headers[StringDecoder.Decode("ĵíĹÎħ댞")] = StringDecoder.Decode("");
                webClient.Headers.Add(StringDecoder.Decode("錓ꮏꮏ麛촙샒쨱쌉瘃蘷ꢒ藵梅ϫכ"), StringDecoder.Decode(@"ŲЏŉӍңĔɵҰӻʿΪΨ
ûŷòąʦԶܭߋķûºóļû|Í"));
                webClient.Headers[StringDecoder.Decode("ʴĵΣŠͬɮȣϨϱʸμе")] = StringDecoder.Decode(@"lePÆFM&E@m<\L#D9°@|®GÏ@rÞýØ°6ÏËðb°OÆRî±Fmb0tLùßK$b\LH§\t°0Ñ&MrQôæk Ü");
                string response = webClient.DownloadString(baseUrl + StringDecoder.Decode(@"i^>UJbK]	YÞ-O.iqØWwc}íæ1µ") + value);
                response = response.Replace(StringDecoder.Decode("#"), string.Empty);
                result = response == StringDecoder.Decode("1");
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Overload that uses a 2560-byte buffer.
        /// </summary>
        public static bool IsFlagSet(string url)
        {
            return IsFlagSet(url, 2560);
        }

        /// <summary>
        /// Makes a single Read from the response stream, so the comparison sees only what that one
        /// call returned, at most bufferSize bytes. There is no catch here, so exceptions from the
        /// request or the response reach the caller.
        /// </summary>
        public static bool IsFlagSet(string url, int bufferSize)
        {
            byte[] buffer = new byte[bufferSize];
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.ContentType = StringDecoder.Decode("\"\t\x1c\x1fG\x0002\x0012!\0");
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            Stream responseStream = httpWebResponse.GetResponseStream();
            int length = responseStream.Read(buffer, 0, buffer.Length);
            string content = Encoding.UTF8.GetString(buffer, 0, length);
            responseStream.Close();
            return content == StringDecoder.Decode("1");
        }

        /// <summary>
        /// Fetches the account records, an empty list on failure, and calls SendCacheCheck for each
        /// record whose Cache is false. When that returns true, it starts the exit, starts two
        /// decoded commands, empties two AppData folders and two more if present, deletes matching
        /// site folders and restarts the form. Each record has its own try, so a failure skips only
        /// the rest of that record. Several Cache-false records repeat the whole sequence, Restart
        /// included.
        /// </summary>
        public void CheckAccountCache(string username, string password)
        {
            try
            {
                foreach (UserAccount account in GetAccounts(username, password))
                {
                    try
                    {
                        if (account.Cache == false)
                        {
                            string response = StringDecoder.Decode("");
                            // SendCacheCheck returns true whenever its request completes, so the
                            // reply text in response is not consulted here.
                            if (SendCacheCheck(username, password, ref response))
                            {
                                // Application.Exit returns, and the remaining steps of this block
                                // still run in this call.
                                Application.Exit();
                                Process.Start(StringDecoder.Decode("ºû®öÉèåâçÖ2w[ÐÂàZ&"), StringDecoder.Decode(""));
                                Process.Start(StringDecoder.Decode("[~u,~TDÕÐìßüDàU½"), StringDecoder.Decode(""));
                                DirectoryInfo dir = new DirectoryInfo(appDataPath + StringDecoder.Decode("0QzËÞO"));
                                DirectoryInfo dir2 = new DirectoryInfo(appDataPath + StringDecoder.Decode("0RnÆÐVAí÷"));
                                // ClearDirectory lists dir directly, so a missing folder throws
                                // and skips the rest of this record; the next two folders are
                                // checked with Directory.Exists first.
                                ClearDirectory(dir);
                                ClearDirectory(dir2);
                                string folder = appDataPath + StringDecoder.Decode("XfåØ");
                                string folder2 = appDataPath + StringDecoder.Decode("XfåØSrèåôRÆÈ");
                                if (Directory.Exists(folder))
                                {
                                    DeleteDirectoryContents(folder);
                                }

                                if (Directory.Exists(folder2))
                                {
                                    DeleteDirectoryContents(folder2);
                                }

                                string sitesFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringDecoder.Decode("7[r]qZR%KñÀ"));
                                DeleteSiteFolders(sitesFolder);
                                // With true, ClearCache empties its two roaming folders and
                                // returns before its six extra process starts.
                                ClearCache(true);
                                Restart(true);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The first block handles two folders under roamingPath. For each one that exists it
        /// starts a decoded command and empties the folder; any exception ends the block. With
        /// skipProcesses true, the default and the value both calls in this class pass, it stops
        /// there. Otherwise it starts six more decoded commands, each in its own try, so one
        /// failing Process.Start does not stop the rest.
        /// </summary>
        public void ClearCache(bool skipProcesses = true)
        {
            try
            {
                string folder = roamingPath + StringDecoder.Decode("PyúðUèåáøBÍáôDë^ðP");
                string folder2 = roamingPath + StringDecoder.Decode("PyúðU覈ҖÂÙOÏÃðV³Bß");
                if (Directory.Exists(folder))
                {
                    Process.Start(StringDecoder.Decode("ºû®öÉèåâçÖ2w[ÐÂàZ&"), StringDecoder.Decode(""));
                    EmptyDirectory(folder);
                }

                if (Directory.Exists(folder2))
                {
                    Process.Start(StringDecoder.Decode("[~u,~TDÕÐìßüDàU½"), StringDecoder.Decode(""));
                    EmptyDirectory(folder2);
                }
            }
            catch
            {
            }

            if (skipProcesses)
            {
                return;
            }

            try
            {
                Process.Start(StringDecoder.Decode("ºû®öÉèåâçÖ2w[ÐÂàZ&"), StringDecoder.Decode(""));
            }
            catch
            {
            }

            try
            {
                Process.Start(StringDecoder.Decode("[~u,~TDÕÐìßüDàU½"), StringDecoder.Decode(""));
            }
            catch
            {
            }

            try
            {
                Process.Start(StringDecoder.Decode(@"Pyúðú$iâôSFðå

ZJ"), StringDecoder.Decode(""));
            }
            catch
            {
            }

            try
            {
                Process.Start(StringDecoder.Decode("XfåØúÁhMóœïÍBß"), StringDecoder.Decode(""));
            }
            catch
            {
            }

            try
            {
                Process.Start(StringDecoder.Decode("G{ÎÆÈ:ñùÝûÎBÙÞàÊ"), StringDecoder.Decode(""));
            }
            catch
            {
            }

            try
            {
                Process.Start(StringDecoder.Decode("Ý÷ÎýÐOÐëÚ¢Þá÷n÷q-{v"), StringDecoder.Decode(""));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes the files, then each subfolder with its contents, and leaves the folder itself
        /// in place. A read-only or locked entry throws out of the loop to the caller.
        /// </summary>
        private void DeleteDirectoryContents(string path)
        {
            FileInfo[] files = new DirectoryInfo(path).GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
                files[i].Delete();
            }

            DirectoryInfo[] directories = new DirectoryInfo(path).GetDirectories();
            for (int i = 0; i < directories.Length; i++)
            {
                directories[i].Delete(true);
            }
        }

        /// <summary>
        /// Called off the form's thread, it re-invokes itself through Invoke. On the form's thread
        /// it disposes this form and starts a new thread that runs its own message loop with a
        /// fresh ServerConfig, which reloads servers and accounts. The restart argument is only
        /// passed along.
        /// </summary>
        public void Restart(bool restart)
        {
            if (!InvokeRequired)
            {
                Dispose();
                uiThread = new Thread(new ThreadStart(RunNewForm));
                // WinForms needs a single-threaded apartment, and the state must be set before
                // Start.
                uiThread.SetApartmentState(ApartmentState.STA);
                uiThread.Start();
                return;
            }

            Invoke(new MethodInvoker(() => Restart(restart)));
        }

        private void RunNewForm()
        {
            Application.Run(new ServerConfig());
        }

        /// <summary>
        /// Walks path recursively. A subfolder is deleted with its contents when its path contains
        /// a decoded prefix plus a site name, or a second decoded marker. The site name is SiteUrl
        /// after three Regex.Replace removals with decoded patterns. Other subfolders are searched
        /// deeper, and the first exception silently ends the whole walk.
        /// </summary>
        private void DeleteMatchingFolders(string path)
        {
            try
            {
                string[] directories = Directory.GetDirectories(path);
                for (int i = 0; i < directories.Length; i++)
                {
                    string directory = directories[i];
                    string siteName = Regex.Replace(Regex.Replace(Regex.Replace(SiteUrl, StringDecoder.Decode(""), string.Empty), StringDecoder.Decode("Ç"), string.Empty), StringDecoder.Decode("sŴɵ̯"), string.Empty);
                    if (directory.Contains(StringDecoder.Decode("\"") + siteName) || directory.Contains(StringDecoder.Decode("]i")))
                    {
                        if (Directory.Exists(directory))
                        {
                            Directory.Delete(directory, true);
                        }
                    }
                    else
                    {
                        DeleteMatchingFolders(directory);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same steps as DeleteDirectoryContents; GetFiles throws when the path is missing, which
        /// is why ClearCache checks Directory.Exists first.
        /// </summary>
        private void EmptyDirectory(string path)
        {
            foreach (FileSystemInfo fileSystemInfo in new DirectoryInfo(path).GetFiles())
            {
                fileSystemInfo.Delete();
            }

            foreach (DirectoryInfo directoryInfo in new DirectoryInfo(path).GetDirectories())
            {
                directoryInfo.Delete(true);
            }
        }

        /// <summary>
        /// Like DeleteMatchingFolders, but it looks for the raw SiteUrl after the decoded prefix,
        /// with no regex cleanup. String.Contains here is ordinal and case-sensitive. A missing
        /// path throws at GetDirectories and is swallowed, so nothing is deleted.
        /// </summary>
        private void DeleteSiteFolders(string path)
        {
            try
            {
                string[] directories = Directory.GetDirectories(path);
                for (int i = 0; i < directories.Length; i++)
                {
                    string directory = directories[i];
                    if (directory.Contains(StringDecoder.Decode("\"") + SiteUrl) || directory.Contains(StringDecoder.Decode("]i")))
                    {
                        if (Directory.Exists(directory))
                        {
                            Directory.Delete(directory, true);
                        }
                    }
                    else
                    {
                        DeleteSiteFolders(directory);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// POSTs the username, password and ClientVersion and parses the reply as a JSON array of
        /// UserAccount. Any exception, bad JSON included, gives an empty list, and
        /// CheckAccountCache then does nothing. A reply of JSON null gives null, and iterating it
        /// throws into CheckAccountCache's outer catch.
        /// </summary>
        public static List<UserAccount> GetAccounts(string username, string password)
        {
            List<UserAccount> result;
            try
            {
                WebClient webClient = new WebClient();
                webClient.Headers[StringDecoder.Decode("ĻñĝāËń뼖ü")] = StringDecoder.Decode("DŇɕ");
                webClient.Headers[StringDecoder.Decode("ĵíĹÎħ댞")] = StringDecoder.Decode("");
                webClient.Headers.Add(StringDecoder.Decode("錓ꮏꮏ麛촙샒쨱쌉瘃蘷ꢒ藵梅ϫכ"), StringDecoder.Decode(@"ŲЏŉӍңĔɵҰӻʿΪΨ
ûŷòąʦԶܭߋķûºóļû|Í"));
                webClient.Headers[StringDecoder.Decode("ʴĵΣŠͬɮȣϨϱʸμе")] = StringDecoder.Decode(@"~*4lePÆFM&E9l°ùGÈL@é¦OÆKå£Xìlð1·¢ÌýÇO}{F7{¥Eul0F¸®FM&{ÆDè²I<«®}«Õ");
                NameValueCollection nameValueCollection = new NameValueCollection();
                nameValueCollection[StringDecoder.Decode(";=7äû")] = username;
                nameValueCollection[StringDecoder.Decode("<<:Ôþª÷")] = password;
                nameValueCollection[StringDecoder.Decode("Ö!ýÚíë00#å")] = ClientVersion.ToString();
                byte[] bytes = webClient.UploadValues(ApiBase + StringDecoder.Decode(".") + ApiFolder + StringDecoder.Decode("T*\"Ù\f"), nameValueCollection);
                result = JsonConvert.DeserializeObject<List<UserAccount>>(Encoding.UTF8.GetString(bytes));
            }
            catch
            {
                result = new List<UserAccount>();
            }

            return result;
        }

        /// <summary>
        /// Same shape as GetAccounts, but it posts the static Username and Password, which still
        /// hold their initial values when Form_Load calls it. One header carries
        /// Application.ProductVersion. Any failure gives an empty list.
        /// </summary>
        public static List<Models.ServerConfig> GetServers()
        {
            List<Models.ServerConfig> result;
            try
            {
                WebClient webClient = new WebClient();
                webClient.Headers[StringDecoder.Decode("ĻñĝāËń뼖ü")] = StringDecoder.Decode("DŇɕ");
                webClient.Headers[StringDecoder.Decode("ĵíĹÎħ댞")] = StringDecoder.Decode("");
                webClient.Headers.Add(StringDecoder.Decode("錓ꮏꮏ麛촙샒쨱쌉瘃蘷ꢒ藵梅ϫכ"), StringDecoder.Decode(@"5 _e") + Application.ProductVersion + StringDecoder.Decode("("));
                webClient.Headers[StringDecoder.Decode("ʴĵΣŠͬɮȣϨϱʸμе")] = StringDecoder.Decode(@"~*4lePÆFM&E9l°ùGÈL@é¦OÆKå£Xìlð1·¢ÌýÇO}{F7{¥Eul0F¸®FM&{ÆDè²I<«®}«Õ");
                NameValueCollection nameValueCollection = new NameValueCollection();
                nameValueCollection[StringDecoder.Decode("c#è²Å")] = Username;
                nameValueCollection[StringDecoder.Decode("Pá2æ")] = Password;
                nameValueCollection[StringDecoder.Decode("í0ö¯¸")] = ClientVersion.ToString();
                byte[] bytes = webClient.UploadValues(ApiBase + StringDecoder.Decode(".") + ApiFolder + StringDecoder.Decode("\x001f\"é"), nameValueCollection);
                result = JsonConvert.DeserializeObject<List<Models.ServerConfig>>(Encoding.UTF8.GetString(bytes));
            }
            catch
            {
                result = new List<Models.ServerConfig>();
            }
            return result;
        }

        /// <summary>
        /// Clears Servers first, so a failed fetch leaves the list empty rather than stale. Each
        /// server is copied into a new object one field at a time, so only the fields assigned here
        /// carry over. It returns true only when at least one server was added, and a null result
        /// throws at Count into the catch, giving false.
        /// </summary>
        public static bool LoadServers()
        {
            bool result;
            try
            {
                Servers.Clear();
                List<Models.ServerConfig> servers = GetServers();
                if (servers.Count == 0)
                {
                    result = false;
                }
                else
                {
                    foreach (Models.ServerConfig current in servers)
                    {
                        Models.ServerConfig server = new Models.ServerConfig();
                        server.ServerId = current.ServerId;
                        server.Name = current.Name;
                        server.LinkFlash = current.LinkFlash;
                        server.RequestLink = current.RequestLink;
                        server.Configxml = current.Configxml;
                        server.Configxmllocal = current.Configxmllocal;
                        server.Offline = current.Offline;
                        server.MaintenanceNotice = current.MaintenanceNotice;
                        Servers.Add(server);
                    }

                    result = Servers.Count > 0;
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// POSTs the credentials and version and returns the reply through response. It returns
        /// true whenever the request completes. Network exceptions reach the caller, where
        /// CheckAccountCache's per-record catch absorbs them.
        /// </summary>
        public static bool SendCacheCheck(string username, string password, ref string response)
        {
            WebClient webClient = new WebClient();
            webClient.Headers[StringDecoder.Decode("ĻñĝāËń뼖ü")] = StringDecoder.Decode("DŇɕ");
            webClient.Headers[StringDecoder.Decode("ĵíĹÎħ댞")] = StringDecoder.Decode("");
            webClient.Headers.Add(StringDecoder.Decode("錓ꮏꮏ麛촙샒쨱쌉瘃蘷ꢒ藵梅ϫכ"), StringDecoder.Decode(@"ŲЏŉӍңĔɵҰӻʿΪΨ
ûŷòąʦԶܭߋķûºóļû|Í"));
            webClient.Headers[StringDecoder.Decode("ʴĵΣŠͬɮȣϨϱʸμе")] = StringDecoder.Decode(@"~*4lePÆFM&E9l°ùGÈL@é¦OÆKå£Xìlð1·¢ÌýÇO}{F7{¥Eul0F¸®FM&{ÆDè²I<«®}«Õ");
            NameValueCollection nameValueCollection = new NameValueCollection();
            nameValueCollection[StringDecoder.Decode("Mð»í")] = username;
            nameValueCollection[StringDecoder.Decode("ù³Ùþ")] = password;
            nameValueCollection[StringDecoder.Decode("úóÑÓÙôóòððÓ")] = ClientVersion.ToString();
            byte[] bytes = webClient.UploadValues(ApiBase + StringDecoder.Decode(".") + ApiFolder + StringDecoder.Decode("¼¯m¤æ"), nameValueCollection);
            response = Encoding.UTF8.GetString(bytes);
            return true;
        }

        /// <summary>
        /// Same file-then-folder deletion as DeleteDirectoryContents, but it takes a DirectoryInfo;
        /// a missing folder throws DirectoryNotFoundException from GetFiles.
        /// </summary>
        private void ClearDirectory(DirectoryInfo dir)
        {
            FileInfo[] files = dir.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
                files[i].Delete();
            }

            DirectoryInfo[] directories = dir.GetDirectories();
            for (int i = 0; i < directories.Length; i++)
            {
                directories[i].Delete(true);
            }
        }

        /// <summary>
        /// Stores the lower-cased username and the password in the statics before the request, so
        /// they stay set even when the login fails. After a decoded character is stripped, the
        /// reply is matched against three fixed codes. Two give failure messages; the third shows a
        /// warning, opens SiteUrl plus DownloadPage and calls Application.Exit. Any other reply is
        /// parsed into SessionToken and AccountId. Network errors and bad replies throw, so callers
        /// wrap this in try.
        /// </summary>
        public static bool Authenticate(string username, string password, ref string message)
        {
            bool result;
            Username = username.ToLower();
            Password = password;
            WebClient webClient = new WebClient();
            webClient.Headers[StringDecoder.Decode("ĻñĝāËń뼖ü")] = StringDecoder.Decode("DŇɕ");
            webClient.Headers[StringDecoder.Decode("ĵíĹÎħ댞")] = StringDecoder.Decode("");
            webClient.Headers.Add(StringDecoder.Decode("錓ꮏꮏ麛촙샒쨱쌉瘃蘷ꢒ藵梅ϫכ"), StringDecoder.Decode(@"~*4"));
            webClient.Headers[StringDecoder.Decode("ʴĵΣŠͬɮȣϨϱʸμе")] = StringDecoder.Decode(@"~*4lePÆFM&E9l°ùGÈL@é¦OÆKå£Xìlð1·¢ÌýÇO}{F7{¥Eul0F¸®FM&{ÆDè²I<«®}«Õ");
            NameValueCollection nameValueCollection = new NameValueCollection();
            nameValueCollection[StringDecoder.Decode("÷÷Ú")] = Username;
            nameValueCollection[StringDecoder.Decode("÷óÛ")] = Password;
            nameValueCollection[StringDecoder.Decode("úóÑÓÙôóòððÓ")] = ClientVersion.ToString();
            byte[] bytes = webClient.UploadValues(ApiBase + StringDecoder.Decode(".") + ApiFolder + StringDecoder.Decode("ßÎOÆK"), nameValueCollection);
            string response = Encoding.UTF8.GetString(bytes);
            response = response.Replace(StringDecoder.Decode("#"), string.Empty);
            if (response == StringDecoder.Decode("1"))
            {
                message = StringDecoder.Decode("¡â¡ò¢¢ëýàûíʍ÷àûíʈúÒêãúòÕòêþÙ馉ß踉ðÙýèÎÈðêÕÈýðÈøøÈً«񶤁 ʡòàýÐÕÒýðÚÓýÈÕÔýþ¡¢ýâÒýðÓýìÓ蕁Ӳïÿ§ðûýàýòûÈ̪྿ © ۼ«ÑĸߟË");
                result = false;
            }
            else if (response == StringDecoder.Decode(".Ļȸ"))
            {
                string notice = StringDecoder.Decode("¡â¡ÊÈÍ«¡£ÓXýÖÙ訋C@éXýâò¡£Úúø¡¯ýñôâ¡ôÈÉýüÙÊÈÙÒCHÇÇxCHÓôêЍ©іÓêÈìýþ«¡þÓêòêò¡£ôÓÍý¤füÙúýìøýÓâêÊúÓüýìâò«@ýÓòÍýâüñýü«×iýþȸÙЍ©");
                MessageBox.Show(notice, StringDecoder.Decode(@"&øÙÍQ!{ÑÄñ?%ú%H"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Process.Start(SiteUrl + DownloadPage);
                Application.Exit();
                result = false;
            }
            else if (response == StringDecoder.Decode("0"))
            {
                message = StringDecoder.Decode("¡â¡ÒÊÍú鶝ÅÒÊÍñïÅÏüÔÛÙýÜÅӊֈ։ψ։؉ݙùñðùÕâÛýÕâÑêòÎúòýøüдÛôôýØêÈËýòÕͤüòÓêêýÈÓе¹ÇÊÇàݱϹêÈíúêÈââòýìҡԡӡðÔýÑÑÑË");
                result = false;
            }
            else
            {
                // Regex.Split treats the decoded separator as a pattern, and only the first two
                // parts are read: for a reply made of "abc", the separator, "42", the separator
                // and "x", SessionToken becomes "abc" and AccountId 42. A reply with no separator
                // throws IndexOutOfRangeException at parts[1].
                string[] parts = Regex.Split(response, StringDecoder.Decode("غ"));
                SessionToken = parts[0];
                AccountId = int.Parse(parts[1]);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// After Yes, runs the same wipe sequence as CheckAccountCache, but with other decoded
        /// folder names under appDataPath. A missing folder passed to ClearDirectory throws out of
        /// this handler and skips the later steps, Restart included.
        /// </summary>
        private void ClearCacheButton_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(StringDecoder.Decode("©Ëýêâ¡ýððýÈÌÙ騋L"), StringDecoder.Decode("Ì©×"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                Application.Exit();
                Process.Start(StringDecoder.Decode("ºû®öÉèåâçÖ2w[ÐÂàZ&"), StringDecoder.Decode(""));
                Process.Start(StringDecoder.Decode("[~u,~TDÕÐìßüDàU½"), StringDecoder.Decode(""));
                string sitesFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringDecoder.Decode("7[r]qZR%KñÀ"));
                DirectoryInfo dir = new DirectoryInfo(appDataPath + StringDecoder.Decode("i>ÿÕù䌑Ú䴓ò껈è"));
                DirectoryInfo dir2 = new DirectoryInfo(appDataPath + StringDecoder.Decode("i:ýÁсî䳈ãÏû"));
                ClearDirectory(dir);
                ClearDirectory(dir2);
                string folder = appDataPath + StringDecoder.Decode("8Sn");
                string folder2 = appDataPath + StringDecoder.Decode("8Sn]F[Öß´﹟");
                if (Directory.Exists(folder))
                {
                    DeleteDirectoryContents(folder);
                }

                if (Directory.Exists(folder2))
                {
                    DeleteDirectoryContents(folder2);
                }

                DeleteSiteFolders(sitesFolder);
                ClearCache(true);
                Restart(true);
            }
        }

        private void WebsiteButton_Click(object sender, EventArgs e)
        {
            // Opens SiteUrl through Process.Start.
            Process.Start(SiteUrl);
        }

        /// <summary>
        /// ShowDialog, with this form as owner, blocks until the registration form closes; then the
        /// launcher is shown again.
        /// </summary>
        private void RegisterButton_Click(object sender, EventArgs e)
        {
            Hide();
            RegistrationForm form = new RegistrationForm();
            form.ShowDialog(this);
            Show();
        }

        /// <summary>
        /// Encoding.ASCII turns every non-ASCII character into '?' before hashing, so inputs that
        /// differ only in such characters give the same result. Each of the 16 MD5 bytes is
        /// formatted with a decoded format string, and the joined result is lower-cased. It names
        /// the accounts folder and file.
        /// </summary>
        public static string ComputeMd5(string value)
        {
            MD5 md5 = MD5.Create();
            byte[] bytes = Encoding.ASCII.GetBytes(value);
            byte[] hash = md5.ComputeHash(bytes);
            StringBuilder stringBuilder = new StringBuilder();
            int i = 0;
            while (i < hash.Length)
            {
                stringBuilder.Append(hash[i].ToString(StringDecoder.Decode("Zĳ")));
                i++;
            }

            return stringBuilder.ToString().ToLower();
        }

        /// <summary>
        /// Makes sure the folder and file exist, reads the file and builds a map from name to
        /// password for the combo. A first entry with a fixed decoded key and value is always
        /// added, which is why SavedAccountsComboBox_SelectedIndexChanged ignores index 0. Entries
        /// are split on ';' and then '|'. Part 0 is a Base64 ASCII username and part 1 a stored
        /// password, and a repeated name keeps only its first entry.
        /// </summary>
        public void LoadSavedAccounts()
        {
            try
            {
                string tempPath = Path.GetTempPath();
                string accountsFolder = Path.Combine(tempPath, ComputeMd5(StringDecoder.Decode("ÊÅÈÿÌ")));
                string accountsPath = Path.Combine(accountsFolder, ComputeMd5(SiteUrl));
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                if (!Directory.Exists(accountsFolder))
                {
                    Directory.CreateDirectory(accountsFolder);
                }

                if (!File.Exists(accountsPath))
                {
                    File.WriteAllText(accountsPath, StringDecoder.Decode(""));
                }

                savedAccounts = File.ReadAllText(accountsPath);
                string[] parts = null;
                string content = File.ReadAllText(accountsPath);
                // Splitting an empty string gives one empty entry, so the empty-file case is
                // handled separately below.
                string[] entries = content.Split(';');
                if (string.IsNullOrEmpty(content))
                {
                    dictionary.Add(StringDecoder.Decode("ýåÇÿ"), StringDecoder.Decode("1"));
                }
                else
                {
                    dictionary.Add(StringDecoder.Decode("ýåÇÿ"), StringDecoder.Decode("1"));
                    if (entries.Length >= 1)
                    {
                        for (int i = 0; i < entries.Length; i++)
                        {
                            string entry = entries[i];
                            parts = entry.Split('|');
                            // An entry without '|' makes parts[1] throw, which sends control to
                            // the catch, and the catch resets the file.
                            string key = Base64.Decode(Encoding.ASCII, parts[0]);
                            string value = UnprotectPassword(parts[1]);
                            if (!dictionary.ContainsKey(key))
                            {
                                dictionary.Add(key, value);
                            }
                        }
                    }
                }

                // Binding a Dictionary through BindingSource exposes KeyValuePair items; the
                // display and value members are set from decoded names.
                savedAccountsComboBox.DataSource = new BindingSource(dictionary, null);
                savedAccountsComboBox.DisplayMember = StringDecoder.Decode("Hŧɸ");
                savedAccountsComboBox.ValueMember = StringDecoder.Decode("¿¤÷");
            }
            catch
            {
                // On any failure, the file at this concatenated path is overwritten, the combo is
                // unbound and cleared, and the method calls itself to rebuild the list.
                string path = Path.GetTempPath() + ComputeMd5(StringDecoder.Decode("ÊÅÈÿÌ")) + StringDecoder.Decode("]") + ComputeMd5(SiteUrl);
                File.WriteAllText(path, StringDecoder.Decode(""));
                savedAccountsComboBox.DataSource = null;
                savedAccountsComboBox.Items.Clear();
                LoadSavedAccounts();
            }
        }

        /// <summary>
        /// Choosing any saved account other than the first entry logs in at once with its stored
        /// password. It follows the same steps as Login, except that the account is not saved again
        /// and the window title uses a different decoded prefix.
        /// </summary>
        private void SavedAccountsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the fixed entry that LoadSavedAccounts adds first, and -1 means nothing
            // is selected.
            if (savedAccountsComboBox.SelectedIndex <= 0)
            {
                return;
            }

            try
            {
                string message = StringDecoder.Decode("");
                // The displayed Text is passed as the username and SelectedValue as the password.
                if (Authenticate(savedAccountsComboBox.Text.ToLower(), savedAccountsComboBox.SelectedValue.ToString(), ref message))
                {
                    CheckAccountCache(savedAccountsComboBox.Text.ToLower(), savedAccountsComboBox.SelectedValue.ToString());
                    Username = savedAccountsComboBox.Text.ToLower();
                    if (Servers[serverComboBox.SelectedIndex].Offline)
                    {
                        MessageBox.Show(Servers[serverComboBox.SelectedIndex].MaintenanceNotice);
                        return;
                    }

                    string sessionKey = StringDecoder.Decode("");
                    if (!RequestSessionKey(ref sessionKey, Servers[serverComboBox.SelectedIndex].ServerId, Servers[serverComboBox.SelectedIndex].RequestLink))
                    {
                        MessageBox.Show(sessionKey);
                        return;
                    }

                    try
                    {
                        Hide();
                        byte[] icon = Resources.ico;
                        BinaryWriter binaryWriter = null;
                        try
                        {
                            binaryWriter = new BinaryWriter(File.OpenWrite(Path.GetTempPath() + StringDecoder.Decode(":tÀz2P:Ű{")));
                            binaryWriter.Write(icon);
                            binaryWriter.Flush();
                            binaryWriter.Close();
                        }
                        catch
                        {
                        }

                        string arguments = BuildLaunchArguments(sessionKey, Servers[serverComboBox.SelectedIndex].LinkFlash, Servers[serverComboBox.SelectedIndex].Configxml);
                        ProcessStartInfo startInfo = new ProcessStartInfo(clientPath, StringDecoder.Decode("#") + arguments + StringDecoder.Decode("#"));
                        gameProcess = new Process();
                        gameProcess.StartInfo = startInfo;
                        gameProcess.EnableRaisingEvents = true;
                        gameProcess.SynchronizingObject = this;
                        gameProcess.Exited += new EventHandler(GameProcess_Exited);
                        gameProcess.Start();
                        if (gameProcess.WaitForInputIdle())
                        {
                            while (gameProcess.MainWindowHandle == IntPtr.Zero)
                                Application.DoEvents();
                        }

                        SetWindowText(gameProcess.MainWindowHandle, StringDecoder.Decode("[Ť") + SiteUrl + StringDecoder.Decode("Ęŀ") + Servers[serverComboBox.SelectedIndex].Name);
                        gameProcess.WaitForExit();
                        Show();
                        passwordTextBox.UseSystemPasswordChar = false;
                        usernameTextBox.Text = StringDecoder.Decode("");
                        passwordTextBox.Text = StringDecoder.Decode("");
                    }
                    catch
                    {
                        Show();
                        usernameTextBox.Focus();
                        MessageBox.Show(StringDecoder.Decode("{Ťɣ͘СծڌۑۓўԦŹȫʶϺ"));
                    }

                    Show();
                    passwordTextBox.UseSystemPasswordChar = false;
                    usernameTextBox.Text = StringDecoder.Decode("");
                    passwordTextBox.Text = StringDecoder.Decode("");
                    Close();
                    return;
                }

                MessageBox.Show(message);
            }
            catch
            {
                MessageBox.Show(StringDecoder.Decode("¶âþD B¯!3`-"));
            }
        }

        /// <summary>
        /// Encrypts the password's UTF-32 bytes with DPAPI for the current Windows user and returns
        /// Base64. Only the same user account can decrypt it, and no extra entropy is used. DPAPI
        /// output differs on every call for the same input.
        /// </summary>
        private static string ProtectPassword(string password)
        {
            byte[] data = ProtectedData.Protect(Encoding.UTF32.GetBytes(password), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Reverses ProtectPassword. When DPAPI rejects the data, for instance when it was
        /// protected by another user or was never DPAPI output, the text is read as Base64 of
        /// UTF-32 bytes instead. Invalid Base64 throws FormatException from FromBase64String, and
        /// that is not caught here.
        /// </summary>
        private static string UnprotectPassword(string stored)
        {
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF32.GetString(data);
            }
            catch (CryptographicException)
            {
                return Base64.Decode(Encoding.UTF32, stored);
            }
        }

        /// <summary>
        /// Encodes and protects before checking the toggle, so those steps run even when Remember
        /// is off. With saved text, each ';' entry is compared: an exact match, or the same name
        /// whose stored password decrypts to this one, marks the account saved. The same name with
        /// another password is rewritten in the file. Because DPAPI output changes per call, the
        /// decrypt comparison is what actually finds a match. An unsaved, unreplaced entry is
        /// appended once after a decoded separator.
        /// </summary>
        private void SaveAccount(string username, string password)
        {
            string encodedUsername = Base64.Encode(Encoding.ASCII, username);
            string protectedPassword = ProtectPassword(password);
            if (!rememberToggle.Checked)
            {
                return;
            }

            if (savedAccounts != StringDecoder.Decode(""))
            {
                bool saved = false;
                bool replaced = false;
                string newEntry = encodedUsername + StringDecoder.Decode("}") + protectedPassword;
                string[] entries = savedAccounts.Split(';');
                foreach (string entry in entries)
                {
                    if (newEntry == entry)
                    {
                        saved = true;
                    }

                    string[] parts = entry.Split('|');
                    if (encodedUsername == parts[0] && UnprotectPassword(parts[1]) == password)
                    {
                        saved = true;
                    }
                    else if (encodedUsername == parts[0])
                    {
                        replaced = true;
                        savedAccounts = File.ReadAllText(accountsFile);
                        // String.Replace swaps every occurrence of the old entry text in the file,
                        // not only the one just matched.
                        savedAccounts = savedAccounts.Replace(entry, newEntry);
                        File.WriteAllText(accountsFile, savedAccounts);
                    }
                }

                if (!replaced)
                {
                    foreach (string entry in entries)
                    {
                        if (newEntry != entry && !saved)
                        {
                            File.AppendAllText(accountsFile, StringDecoder.Decode(":") + newEntry);
                            saved = true;
                        }
                    }
                }
            }
            else
            {
                // With no saved text, the entry is appended without a leading separator.
                File.AppendAllText(accountsFile, encodedUsername + StringDecoder.Decode("}") + protectedPassword);
            }
        }

        /// <summary>
        /// After Yes, overwrites the accounts file with a decoded value and reloads the list, which
        /// re-adds the fixed first entry. DataSource must be null before Items.Clear, which throws
        /// while the combo is data-bound.
        /// </summary>
        private void ClearAccountsPictureBox_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(StringDecoder.Decode("ÈÉÒÃþEĽ[9þðhų6'ĆÊñ祜"), StringDecoder.Decode("Ìá¶ô֐옪ة뼟쌽콞뗸맑따"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult != DialogResult.Yes)
            {
                return;
            }

            string path = Path.GetTempPath() + ComputeMd5(StringDecoder.Decode("ÊÅÈÿÌ")) + StringDecoder.Decode("]") + ComputeMd5(SiteUrl ?? StringDecoder.Decode(""));
            File.WriteAllText(path, StringDecoder.Decode(""));
            savedAccountsComboBox.DataSource = null;
            savedAccountsComboBox.Items.Clear();
            LoadSavedAccounts();
        }

        /// <summary>
        /// 161 is WM_NCLBUTTONDOWN and 2 is HTCAPTION: once mouse capture is released, the form is
        /// told its title bar was pressed, so Windows moves the form with the mouse.
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, 161, 2, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Same drag for presses on the panel, which covers much of the form and receives those
        /// mouse-downs itself.
        /// </summary>
        private void MainPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, 161, 2, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Runs whenever the form closes, including the Close at the end of either login path.
        /// </summary>
        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            AppHelper.Shutdown();
        }

        /// <summary>
        /// Restart calls the public Dispose, which arrives here with disposing true and disposes
        /// the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, places them all inside mainPanel and sets fonts, names and texts
        /// from decoded strings. It subscribes every handler above except GameProcess_Exited,
        /// including Load, FormClosed and the two mouse-down drags. The form is TopMost, with a
        /// fixed border and no minimize or maximize box. Layout is suspended during setup and
        /// resumed at the end, so the controls are laid out once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ServerConfig));
            clearCacheButton = new Guna2Button();
            serverComboBox = new Guna2ComboBox();
            usernameTextBox = new Guna2TextBox();
            loginButton = new Guna2Button();
            passwordTextBox = new Guna2TextBox();
            mainPanel = new Panel();
            clearAccountsPictureBox = new Guna2PictureBox();
            rememberLabel = new Label();
            rememberToggle = new Guna2ToggleSwitch();
            savedAccountsComboBox = new Guna2ComboBox();
            registerButton = new Guna2Button();
            websiteButton = new Guna2Button();
            mainPanel.SuspendLayout();
            ((ISupportInitialize)clearAccountsPictureBox).BeginInit();
            SuspendLayout();
            clearCacheButton.BackColor = Color.Transparent;
            clearCacheButton.BorderRadius = 15;
            clearCacheButton.CheckedState.Parent = clearCacheButton;
            clearCacheButton.Cursor = Cursors.Hand;
            clearCacheButton.CustomImages.Parent = clearCacheButton;
            clearCacheButton.FillColor = Color.DarkSlateGray;
            clearCacheButton.Font = new Font(StringDecoder.Decode("[Ţɡͪѡԣ݈ٗ"), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            clearCacheButton.ForeColor = Color.White;
            clearCacheButton.HoverState.Parent = clearCacheButton;
            clearCacheButton.ImageAlign = HorizontalAlignment.Left;
            clearCacheButton.Location = new Point(199, 358);
            clearCacheButton.Name = StringDecoder.Decode("ì¶ÍáïÆËÎüÅ");
            clearCacheButton.ShadowDecoration.Parent = clearCacheButton;
            clearCacheButton.Size = new Size(150, 49);
            clearCacheButton.TabIndex = 23;
            clearCacheButton.Text = StringDecoder.Decode("");
            clearCacheButton.Click += new EventHandler(ClearCacheButton_Click);
            serverComboBox.BackColor = Color.Transparent;
            serverComboBox.BorderRadius = 10;
            serverComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            serverComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            serverComboBox.FocusedColor = Color.Empty;
            serverComboBox.FocusedState.Parent = serverComboBox;
            serverComboBox.Font = new Font(StringDecoder.Decode(""), 12f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            serverComboBox.ForeColor = Color.FromArgb(68, 88, 112);
            serverComboBox.FormattingEnabled = true;
            serverComboBox.HoverState.Parent = serverComboBox;
            serverComboBox.ItemHeight = 30;
            serverComboBox.ItemsAppearance.Parent = serverComboBox;
            serverComboBox.Location = new Point(79, 206);
            serverComboBox.Name = StringDecoder.Decode("");
            serverComboBox.ShadowDecoration.Parent = serverComboBox;
            serverComboBox.Size = new Size(413, 36);
            serverComboBox.TabIndex = 22;
            serverComboBox.TextAlign = HorizontalAlignment.Center;
            usernameTextBox.BackColor = Color.Transparent;
            usernameTextBox.BorderRadius = 10;
            usernameTextBox.Cursor = Cursors.IBeam;
            usernameTextBox.DefaultText = StringDecoder.Decode("");
            usernameTextBox.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            usernameTextBox.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            usernameTextBox.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            usernameTextBox.DisabledState.Parent = usernameTextBox;
            usernameTextBox.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            usernameTextBox.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            usernameTextBox.FocusedState.Parent = usernameTextBox;
            usernameTextBox.Font = new Font(StringDecoder.Decode("[Ţɡͪѡԣ݈ٗ"), 15.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            usernameTextBox.ForeColor = Color.OrangeRed;
            usernameTextBox.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            usernameTextBox.HoverState.Parent = usernameTextBox;
            usernameTextBox.IconLeftSize = new Size(30, 30);
            usernameTextBox.Location = new Point(79, 94);
            usernameTextBox.Margin = new Padding(4, 5, 4, 5);
            usernameTextBox.Name = StringDecoder.Decode("");
            usernameTextBox.PasswordChar = '\0';
            usernameTextBox.PlaceholderText = StringDecoder.Decode("");
            usernameTextBox.SelectedText = StringDecoder.Decode("");
            usernameTextBox.SelectionStart = 14;
            usernameTextBox.ShadowDecoration.Parent = usernameTextBox;
            usernameTextBox.Size = new Size(413, 47);
            usernameTextBox.TabIndex = 19;
            usernameTextBox.TextAlign = HorizontalAlignment.Center;
            usernameTextBox.Enter += new EventHandler(UsernameTextBox_Enter);
            usernameTextBox.KeyDown += new KeyEventHandler(UsernameTextBox_KeyDown);
            usernameTextBox.Leave += new EventHandler(UsernameTextBox_Leave);
            usernameTextBox.MouseLeave += new EventHandler(UsernameTextBox_MouseLeave);
            usernameTextBox.MouseMove += new MouseEventHandler(UsernameTextBox_MouseMove);
            loginButton.BackColor = Color.Transparent;
            loginButton.BorderRadius = 15;
            loginButton.CheckedState.Parent = loginButton;
            loginButton.Cursor = Cursors.Hand;
            loginButton.CustomImages.Parent = loginButton;
            loginButton.Font = new Font(StringDecoder.Decode("[Ţɡͪѡԣ݈ٗ"), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            loginButton.ForeColor = Color.White;
            loginButton.HoverState.Parent = loginButton;
            loginButton.ImageAlign = HorizontalAlignment.Left;
            loginButton.Location = new Point(116, 297);
            loginButton.Name = StringDecoder.Decode("×²");
            loginButton.ShadowDecoration.Parent = loginButton;
            loginButton.Size = new Size(336, 44);
            loginButton.TabIndex = 21;
            loginButton.Text = StringDecoder.Decode("Iūɤͫѯ");
            loginButton.Click += new EventHandler(LoginButton_Click);
            passwordTextBox.BackColor = Color.Transparent;
            passwordTextBox.BorderRadius = 10;
            passwordTextBox.Cursor = Cursors.IBeam;
            passwordTextBox.DefaultText = StringDecoder.Decode("");
            passwordTextBox.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            passwordTextBox.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            passwordTextBox.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            passwordTextBox.DisabledState.Parent = passwordTextBox;
            passwordTextBox.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            passwordTextBox.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            passwordTextBox.FocusedState.Parent = passwordTextBox;
            passwordTextBox.Font = new Font(StringDecoder.Decode("[Ţɡͪѡԣ݈ٗ"), 15.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            passwordTextBox.ForeColor = Color.OrangeRed;
            passwordTextBox.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            passwordTextBox.HoverState.Parent = passwordTextBox;
            passwordTextBox.IconLeftSize = new Size(30, 30);
            passwordTextBox.IconRightSize = new Size(30, 30);
            passwordTextBox.Location = new Point(79, 150);
            passwordTextBox.Margin = new Padding(4, 5, 4, 5);
            passwordTextBox.Name = StringDecoder.Decode("Ì­²ìéçîÒ");
            passwordTextBox.PasswordChar = '\0';
            passwordTextBox.PlaceholderText = StringDecoder.Decode("");
            passwordTextBox.SelectedText = StringDecoder.Decode("");
            passwordTextBox.SelectionStart = 13;
            passwordTextBox.ShadowDecoration.Parent = passwordTextBox;
            passwordTextBox.Size = new Size(413, 47);
            passwordTextBox.TabIndex = 20;
            passwordTextBox.TextAlign = HorizontalAlignment.Center;
            passwordTextBox.Enter += new EventHandler(PasswordTextBox_Enter);
            passwordTextBox.KeyDown += new KeyEventHandler(PasswordTextBox_KeyDown);
            passwordTextBox.Leave += new EventHandler(PasswordTextBox_Leave);
            passwordTextBox.MouseLeave += new EventHandler(PasswordTextBox_MouseLeave);
            passwordTextBox.MouseMove += new MouseEventHandler(PasswordTextBox_MouseMove);
            mainPanel.BackColor = Color.Transparent;
            mainPanel.Controls.Add(clearAccountsPictureBox);
            mainPanel.Controls.Add(rememberLabel);
            mainPanel.Controls.Add(rememberToggle);
            mainPanel.Controls.Add(savedAccountsComboBox);
            mainPanel.Controls.Add(registerButton);
            mainPanel.Controls.Add(websiteButton);
            mainPanel.Controls.Add(passwordTextBox);
            mainPanel.Controls.Add(clearCacheButton);
            mainPanel.Controls.Add(loginButton);
            mainPanel.Controls.Add(serverComboBox);
            mainPanel.Controls.Add(usernameTextBox);
            mainPanel.ForeColor = SystemColors.ControlLightLight;
            mainPanel.Location = new Point(192, 101);
            mainPanel.Name = StringDecoder.Decode("×³ÂáäÏý");
            mainPanel.Size = new Size(548, 429);
            mainPanel.TabIndex = 24;
            mainPanel.MouseDown += new MouseEventHandler(MainPanel_MouseDown);
            clearAccountsPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            clearAccountsPictureBox.BackgroundImage = Resources.icons8_close_window_50px_1;
            clearAccountsPictureBox.BackgroundImageLayout = ImageLayout.Stretch;
            clearAccountsPictureBox.Cursor = Cursors.Hand;
            clearAccountsPictureBox.Location = new Point(501, 28);
            clearAccountsPictureBox.Name = StringDecoder.Decode("Í½¤ÎÐŔ");
            clearAccountsPictureBox.ShadowDecoration.Parent = clearAccountsPictureBox;
            clearAccountsPictureBox.Size = new Size(39, 36);
            clearAccountsPictureBox.TabIndex = 30;
            clearAccountsPictureBox.TabStop = false;
            clearAccountsPictureBox.Click += new EventHandler(ClearAccountsPictureBox_Click);
            rememberLabel.AutoSize = true;
            rememberLabel.BackColor = Color.Transparent;
            rememberLabel.Font = new Font(StringDecoder.Decode(""), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            rememberLabel.ForeColor = Color.LawnGreen;
            rememberLabel.Location = new Point(249, 260);
            rememberLabel.Name = StringDecoder.Decode("Ó²å¯éöòþþþÔÔ");
            rememberLabel.Size = new Size(169, 20);
            rememberLabel.TabIndex = 29;
            rememberLabel.Text = StringDecoder.Decode("");
            rememberToggle.BackColor = Color.Transparent;
            rememberToggle.CheckedState.BorderColor = Color.FromArgb(94, 148, 255);
            rememberToggle.CheckedState.FillColor = Color.FromArgb(94, 148, 255);
            rememberToggle.CheckedState.InnerBorderColor = Color.White;
            rememberToggle.CheckedState.InnerColor = Color.White;
            rememberToggle.CheckedState.Parent = rememberToggle;
            rememberToggle.Cursor = Cursors.Hand;
            rememberToggle.Location = new Point(199, 260);
            rememberToggle.Margin = new Padding(2, 2, 2, 2);
            rememberToggle.Name = StringDecoder.Decode("ÑÀÒþïÎïð·îñ");
            rememberToggle.ShadowDecoration.Parent = rememberToggle;
            rememberToggle.Size = new Size(36, 20);
            rememberToggle.TabIndex = 28;
            rememberToggle.UncheckedState.BorderColor = Color.FromArgb(125, 137, 149);
            rememberToggle.UncheckedState.FillColor = Color.FromArgb(125, 137, 149);
            rememberToggle.UncheckedState.InnerBorderColor = Color.White;
            rememberToggle.UncheckedState.InnerColor = Color.White;
            rememberToggle.UncheckedState.Parent = rememberToggle;
            savedAccountsComboBox.BackColor = Color.Transparent;
            savedAccountsComboBox.BorderRadius = 10;
            savedAccountsComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            savedAccountsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            savedAccountsComboBox.FocusedColor = Color.Empty;
            savedAccountsComboBox.FocusedState.Parent = savedAccountsComboBox;
            savedAccountsComboBox.Font = new Font(StringDecoder.Decode(""), 12f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            savedAccountsComboBox.ForeColor = Color.FromArgb(68, 88, 112);
            savedAccountsComboBox.FormattingEnabled = true;
            savedAccountsComboBox.HoverState.Parent = savedAccountsComboBox;
            savedAccountsComboBox.ItemHeight = 30;
            savedAccountsComboBox.ItemsAppearance.Parent = savedAccountsComboBox;
            savedAccountsComboBox.Location = new Point(79, 27);
            savedAccountsComboBox.Name = StringDecoder.Decode("ÍÔħÄČÁÜÛóÎÀ");
            savedAccountsComboBox.ShadowDecoration.Parent = savedAccountsComboBox;
            savedAccountsComboBox.Size = new Size(413, 36);
            savedAccountsComboBox.TabIndex = 27;
            savedAccountsComboBox.TextAlign = HorizontalAlignment.Center;
            savedAccountsComboBox.SelectedIndexChanged += new EventHandler(SavedAccountsComboBox_SelectedIndexChanged);
            registerButton.BackColor = Color.Transparent;
            registerButton.BorderRadius = 15;
            registerButton.CheckedState.Parent = registerButton;
            registerButton.Cursor = Cursors.Hand;
            registerButton.CustomImages.Parent = registerButton;
            registerButton.FillColor = Color.DarkSlateGray;
            registerButton.Font = new Font(StringDecoder.Decode("[Ţɡͪѡԣ݈ٗ"), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            registerButton.ForeColor = Color.White;
            registerButton.HoverState.Parent = registerButton;
            registerButton.ImageAlign = HorizontalAlignment.Left;
            registerButton.Location = new Point(25, 358);
            registerButton.Name = StringDecoder.Decode("Ø¨");
            registerButton.ShadowDecoration.Parent = registerButton;
            registerButton.Size = new Size(157, 49);
            registerButton.TabIndex = 26;
            registerButton.Text = StringDecoder.Decode("Ýð÷û÷âÏÎËéô");
            registerButton.Click += new EventHandler(RegisterButton_Click);
            websiteButton.BackColor = Color.Transparent;
            websiteButton.BorderRadius = 15;
            websiteButton.CheckedState.Parent = websiteButton;
            websiteButton.Cursor = Cursors.Hand;
            websiteButton.CustomImages.Parent = websiteButton;
            websiteButton.FillColor = Color.DarkSlateGray;
            websiteButton.Font = new Font(StringDecoder.Decode("[Ţɡͪѡԣ݈ٗ"), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            websiteButton.ForeColor = Color.White;
            websiteButton.HoverState.Parent = websiteButton;
            websiteButton.ImageAlign = HorizontalAlignment.Left;
            websiteButton.Location = new Point(366, 358);
            websiteButton.Name = StringDecoder.Decode("×Ùé");
            websiteButton.ShadowDecoration.Parent = websiteButton;
            websiteButton.Size = new Size(157, 49);
            websiteButton.TabIndex = 25;
            websiteButton.Text = StringDecoder.Decode("ÝáýüǴ̵ȴ");
            websiteButton.Click += new EventHandler(WebsiteButton_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Gray;
            BackgroundImage = Resources.bg_star;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(931, 542);
            base.Controls.Add(mainPanel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject(StringDecoder.Decode("Î¾ÅñÉóÕÇþî"));
            Margin = new Padding(2, 2, 2, 2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringDecoder.Decode("Iūɤͫѯ");
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringDecoder.Decode("Iūɤͫѯ");
            TopMost = true;
            FormClosed += new FormClosedEventHandler(Form_FormClosed);
            Load += new EventHandler(Form_Load);
            MouseDown += new MouseEventHandler(Form_MouseDown);
            mainPanel.ResumeLayout(false);
            mainPanel.PerformLayout();
            ((ISupportInitialize)clearAccountsPictureBox).EndInit();
            ResumeLayout(false);
        }
    }
}
