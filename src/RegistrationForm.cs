using System.Drawing;
using System.Windows.Forms;
using Guna.UI2.WinForms;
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
            registerButton = new Guna2Button();
            registerButton.BorderRadius = 15;
            registerButton.Cursor = Cursors.Hand;
            registerButton.FillColor = Color.DarkSlateGray;
            registerButton.ForeColor = Color.White;
            registerButton.Location = new Point(60, 260);
            registerButton.Size = new Size(157, 49);
            registerButton.TabIndex = 4;
            registerButton.Text = "Register";
            closeButton = new Guna2Button();
            closeButton.BorderRadius = 15;
            closeButton.Cursor = Cursors.Hand;
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.FillColor = Color.DarkSlateGray;
            closeButton.ForeColor = Color.White;
            closeButton.Location = new Point(240, 260);
            closeButton.Size = new Size(157, 49);
            closeButton.TabIndex = 5;
            closeButton.Text = "Close";
            mainPanel.Controls.Add(registerButton);
            mainPanel.Controls.Add(closeButton);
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
