using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaNia.Controls
{
    /// <summary>
    /// A usage bar from 0 to 100 with its image and caption: green below LevelOrange, orange below
    /// LevelRed, red from LevelRed on; Vertical fills from the bottom instead of from the left.
    /// </summary>
    public class Gauge : Control
    {
        private int m_Value;
        private Image m_Image;
        private bool m_Vertical;

        public Gauge()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        [DefaultValue(0)]
        public int Value
        {
            get { return m_Value; }
            set { m_Value = value < 0 ? 0 : value > 100 ? 100 : value; Invalidate(); }
        }

        public int LevelOrange { get; set; } = 80;
        public int LevelRed { get; set; } = 90;

        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; Invalidate(); }
        }

        public bool Vertical
        {
            get { return m_Vertical; }
            set { m_Vertical = value; Invalidate(); }
        }

        public Color LevelColor => m_Value >= LevelRed ? Color.Red : m_Value >= LevelOrange ? Color.Orange : Color.LimeGreen;

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int left = 0;
            if (null != m_Image)
            {
                g.DrawImage(m_Image, 0, 0, m_Image.Width, m_Image.Height);
                left = m_Image.Width + 4;
            }
            Rectangle bar = new Rectangle(left, 0, Width - left - 1, Height - 1);
            if (!string.IsNullOrEmpty(Text))
                bar.Height = Height - Font.Height - 3;
            Rectangle fill = m_Vertical
                ? new Rectangle(bar.Left, bar.Bottom - bar.Height * m_Value / 100, bar.Width, bar.Height * m_Value / 100)
                : new Rectangle(bar.Left, bar.Top, bar.Width * m_Value / 100, bar.Height);
            using (Brush brush = new SolidBrush(LevelColor))
                g.FillRectangle(brush, fill);
            g.DrawRectangle(Pens.Gray, bar);
            TextRenderer.DrawText(g, m_Value + " %", Font, bar, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(g, Text, Font, new Point(left, bar.Bottom + 2), ForeColor);
        }
    }
}
