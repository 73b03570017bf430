// Stand-in for the Guna.UI2.WinForms control library, a commercial package that no registry here serves.
// Each control is the matching Windows Forms control with the few members that the launcher sets;
// the state objects only hold what is set on them.
using System.Drawing;
using System.Windows.Forms;

namespace Guna.UI2.WinForms
{
    public class ControlState
    {
        public Control Parent { get; set; }

        public Color BorderColor { get; set; }

        public Color FillColor { get; set; }

        public Color ForeColor { get; set; }

        public Color PlaceholderForeColor { get; set; }

        public Color InnerBorderColor { get; set; }

        public Color InnerColor { get; set; }
    }

    public class Guna2Button : Button
    {
        /// <summary>
        /// BorderRadius is only stored, and OnPaint fills a plain rectangle, unlike Guna, whose
        /// button rounds its corners by this radius.
        /// </summary>
        public int BorderRadius { get; set; }

        public Color FillColor { get; set; } = Color.FromArgb(94, 148, 255);

        public new HorizontalAlignment ImageAlign { get; set; }

        public ControlState CheckedState { get; } = new ControlState();

        public ControlState HoverState { get; } = new ControlState();

        public ControlState CustomImages { get; } = new ControlState();

        public ControlState ShadowDecoration { get; } = new ControlState();

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(FillColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }

            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class Guna2ComboBox : ComboBox
    {
        // The box draws no rounded corners for a transparent colour to show through, so it keeps its own.
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                if (value != Color.Transparent)
                {
                    base.BackColor = value;
                }
            }
        }

        public int BorderRadius { get; set; }

        public Color FocusedColor { get; set; }

        public HorizontalAlignment TextAlign { get; set; }

        public ControlState FocusedState { get; } = new ControlState();

        public ControlState HoverState { get; } = new ControlState();

        public ControlState ItemsAppearance { get; } = new ControlState();

        public ControlState ShadowDecoration { get; } = new ControlState();

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            base.OnDrawItem(e);
        }
    }

    public class Guna2TextBox : TextBox
    {
        public Guna2TextBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// BorderRadius and PlaceholderText are only stored, so this box keeps square corners and
        /// shows no hint when empty. Guna's text box, by contrast, draws both.
        /// </summary>
        public int BorderRadius { get; set; }

        public string DefaultText
        {
            get { return Text; }
            set { Text = value; }
        }

        public string PlaceholderText { get; set; }

        public Size IconLeftSize { get; set; }

        public Size IconRightSize { get; set; }

        public ControlState DisabledState { get; } = new ControlState();

        public ControlState FocusedState { get; } = new ControlState();

        public ControlState HoverState { get; } = new ControlState();

        public ControlState ShadowDecoration { get; } = new ControlState();
    }

    public class Guna2PictureBox : PictureBox
    {
        public ControlState ShadowDecoration { get; } = new ControlState();
    }

    public class Guna2ToggleSwitch : CheckBox
    {
        public ControlState CheckedState { get; } = new ControlState();

        public ControlState UncheckedState { get; } = new ControlState();

        public ControlState ShadowDecoration { get; } = new ControlState();
    }
}
