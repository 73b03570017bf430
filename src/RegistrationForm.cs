/*
 * Builds a fixed-size registration window in code, with four labelled boxes and two buttons on a
 * semi-transparent panel. The static Register posts the four values to the site's register
 * address. It returns success, with the reply or the error text in its ref message. The Register
 * click shows that message and closes the window only on success.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Guna.UI2.WinForms;
using Launcher;
using Launcher.Properties;

namespace App.Registration
{
    public class RegistrationForm : Form
    {
        private Panel mainPanel;

        private Guna2TextBox usernameTextBox;

        private Guna2TextBox passwordTextBox;

        private Guna2TextBox emailTextBox;

        private Guna2TextBox phoneTextBox;

        private Guna2Button registerButton;

        private Guna2Button closeButton;

        public RegistrationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the user name is sanitized and lower-cased, and this happens before the empty
        /// check, so a name made only of characters that SanitizeInput removes is refused. The
        /// other three fields are just compared with "".
        /// </summary>
        public static bool Register(string username, string password, string email, string phone, ref string message)
        {
            username = ServerConfig.SanitizeInput(username).ToLower();
            if (username == "" || password == "" || email == "" || phone == "")
            {
                message = "Fill in the user name, password, e-mail and phone.";
                return false;
            }

            bool result;
            try
            {
                WebClient webClient = new WebClient();
                NameValueCollection nameValueCollection = new NameValueCollection();
                nameValueCollection["UserName"] = username;
                nameValueCollection["Password"] = password;
                nameValueCollection["Email"] = email;
                nameValueCollection["Phone"] = phone;
                // UploadValues sends a form-encoded POST; with the tests' setup this address ends
                // in /register.
                byte[] bytes = webClient.UploadValues(ServerConfig.ApiBase + "/" + ServerConfig.ApiFolder + "register", nameValueCollection);
                message = Encoding.UTF8.GetString(bytes);
                result = true;
            }
            catch (WebException ex)
            {
                // WebClient throws on an error status such as 409, so the site's refusal is read
                // from the error body. With no response, as on a refused connection, the
                // exception's own text is used instead. Exception types other than WebException
                // pass to the caller.
                message = ex.Response == null ? ex.Message : new StreamReader(ex.Response.GetResponseStream()).ReadToEnd();
                result = false;
            }

            return result;
        }

        private void RegisterButton_Click(object sender, EventArgs e)
        {
            string message = "";
            bool registered = Register(usernameTextBox.Text, passwordTextBox.Text, emailTextBox.Text, phoneTextBox.Text, ref message);
            MessageBox.Show(message);
            if (registered)
            {
                Close();
            }
        }

        /// <summary>
        /// Rows are 56 pixels apart: row 2 puts the box at y 132 and its label 8 lower, at 140.
        /// TabIndex equals the row, so tabbing runs top to bottom.
        /// </summary>
        private Guna2TextBox AddField(string caption, int row)
        {
            Label label = new Label();
            label.BackColor = Color.Transparent;
            label.ForeColor = Color.LawnGreen;
            label.Location = new Point(20, 28 + row * 56);
            label.Size = new Size(110, 30);
            label.Text = caption;
            Guna2TextBox textBox = new Guna2TextBox();
            textBox.BorderRadius = 10;
            textBox.ForeColor = Color.OrangeRed;
            textBox.Location = new Point(135, 20 + row * 56);
            textBox.Size = new Size(280, 47);
            textBox.TabIndex = row;
            mainPanel.Controls.Add(label);
            mainPanel.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// Column 1 lands at x 240. TabIndex 4 and 5 follow the fields' 0 to 3.
        /// </summary>
        private Guna2Button AddButton(string text, int column)
        {
            Guna2Button button = new Guna2Button();
            button.BorderRadius = 15;
            button.Cursor = Cursors.Hand;
            button.FillColor = Color.DarkSlateGray;
            button.ForeColor = Color.White;
            button.Location = new Point(60 + column * 180, 260);
            button.Size = new Size(157, 49);
            button.TabIndex = 4 + column;
            button.Text = text;
            mainPanel.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// mainPanel must exist before AddField and AddButton run, since both add to it. The Close
        /// button has no click handler. Its DialogResult, together with CancelButton for Escape,
        /// ends the window when it is shown as a dialog.
        /// </summary>
        private void InitializeComponent()
        {
            mainPanel = new Panel();
            mainPanel.SuspendLayout();
            SuspendLayout();
            mainPanel.BackColor = Color.FromArgb(135, Color.Black);
            mainPanel.Location = new Point(20, 20);
            mainPanel.Size = new Size(440, 330);
            usernameTextBox = AddField("User name", 0);
            passwordTextBox = AddField("Password", 1);
            passwordTextBox.UseSystemPasswordChar = true;
            emailTextBox = AddField("E-mail", 2);
            phoneTextBox = AddField("Phone", 3);
            registerButton = AddButton("Register", 0);
            registerButton.Click += new EventHandler(RegisterButton_Click);
            closeButton = AddButton("Close", 1);
            closeButton.DialogResult = DialogResult.Cancel;
            BackColor = Color.Gray;
            BackgroundImage = Resources.bg_star;
            BackgroundImageLayout = ImageLayout.Stretch;
            CancelButton = closeButton;
            ClientSize = new Size(480, 370);
            Controls.Add(mainPanel);
            Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Register";
            TopMost = true;
            mainPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
