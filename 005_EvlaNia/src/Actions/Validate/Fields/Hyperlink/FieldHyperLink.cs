/*
 * A read-only combo box shows a hyperlink value on one line, opens it from the second editor
 * button, and reports focus and edits through FocusChanged and ValueChanged. Setting Value
 * flattens the block, keeps its source info and shows its text. EditValueChanged writes any
 * differing text back with that source info. Only the parameterized constructor fills the layout
 * and font tables that GetHeight indexes by CompactView and FontSize. Validity shows as text and
 * border color, and the skin's default color is kept so it can be restored on style changes.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using EvlaNia;
using EvlaNia.Document;
using EvlaNia.Text;

namespace EvlaNia.Actions.Validate.Fields.Hyperlink
{
    public partial class FieldHyperlink : XtraUserControl, IValidateControlBase
    {
        #region Private variables

        /// <summary>
        /// Source info from the last value or typed block, reused when user edits rebuild the
        /// stored block.
        /// </summary>
        private TextSourceInfo m_SourceInfo;
        /// <summary>
        /// Default editor foreground for the current skin, used as the color for the valid state.
        /// </summary>
        private System.Drawing.Color m_Color;

        /// <summary>
        /// Index 0 is the normal layout and 1 is the compact layout, captured from the designer
        /// positions in the parameterized constructor.
        /// </summary>
        private readonly int[] m_LabelTop;
        private readonly int[] m_ValueTop;
        private readonly int[] m_BottomMargin;
        /// <summary>
        /// Sizes of 1x, 1.25x and 1.5x the control font, indexed by FontSize, so FontSize must be
        /// 0, 1 or 2 when GetHeight runs.
        /// </summary>
        private readonly System.Drawing.Font[] m_Font;
        private readonly System.Drawing.Font[] m_FontBold;

        #endregion

        public override string Text
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        public event EventHandler FocusChanged;
        public event EventHandler ValueChanged;

        public FieldValue Value
        {
            get { return m_Value; }
            set
            {
                // A new FieldValue wraps the single-line form of the incoming block.
                m_Value = new FieldValue(value.Value.SingleLine());
                m_SourceInfo = m_Value.Value.SourceInfo(null);
                // Setting text can raise EditValueChanged, but since the text equals m_Value's
                // text, only ValueChanged results.
                txtValue.Text = m_Value.Value.Text(false);
            }
        }

        /// <summary>
        /// Makes the control and its editor tab stops so Focus works after ReadOnly cleared them,
        /// then gives both the control's previous setting.
        /// </summary>
        public void FocusForceTabStop()
        {
            bool tabStop = this.TabStop;
            TabStop = txtValue.TabStop = true;
            Focus();
            TabStop = txtValue.TabStop = tabStop;
        }

        public FieldHyperlink()
        {
            InitializeComponent();
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        private FieldValue m_Value = new FieldValue();

        public FieldHyperlink(int tabIndex, string label, string tooltip, FieldValue value, Validity validity) : this()
        {
            this.TabIndex = tabIndex;
            // All trailing colons are trimmed and one is added, so "Url::" and "Url" both become
            // "Url:".
            this.Tag = txtLabel.Text = label.TrimEnd(':') + ":";
            txtValue.Properties.ReadOnly = true;
            TabStop = txtValue.TabStop = true;
            this.Value = value;
            // Buttons[1] is the open-file glyph button, the one whose click opens the link.
            txtValue.Properties.Buttons[1].ToolTip = tooltip;
            m_LabelTop = new int[] {txtLabel.Top, txtLabelCompact.Top};
            m_ValueTop = new int[] {txtValue.Top, txtValueCompact.Top};
            // With the designer sizes, the normal view keeps 48 - (26 + 20) = 2 pixels below the
            // editor, and the compact view keeps none.
            m_BottomMargin = new int[] {Height - txtValue.Bottom, 0};
            m_Font = new System.Drawing.Font[] {
                new System.Drawing.Font(Font.FontFamily, Font.Size),
                new System.Drawing.Font(Font.FontFamily, Font.Size * 1.25f),
                new System.Drawing.Font(Font.FontFamily, Font.Size * 1.50f)};
            m_FontBold = new System.Drawing.Font[] {
                new System.Drawing.Font(m_Font[0], System.Drawing.FontStyle.Bold),
                new System.Drawing.Font(m_Font[1], System.Drawing.FontStyle.Bold),
                new System.Drawing.Font(m_Font[2], System.Drawing.FontStyle.Bold) };
            SetColor();
            // Must follow SetColor, because the valid state paints with m_Color.
            Valid = validity;
            LookAndFeel.StyleChanged += new EventHandler(lookAndFeel_StyleChanged);
        }

        #region Public interface

        private void lookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            // Only an editor still showing the old default color gets the new one, so red or green
            // validity colors survive a theme change.
            bool reset = m_Color == txtValue.ForeColor;
            SetColor();
            if(reset)
            {
                txtValue.ForeColor = m_Color;
            }
        }

        public bool CompactView
        {
            private get;
            set;
        }

        public int FontSize
        {
            private get;
            set;
        }

        /// <summary>
        /// Applies fonts and positions for the view, then returns the needed height. With the
        /// normal view, labelHeight 13 and the designer values, Top is 26 + 13 - 13 = 26 and the
        /// result is 46 + 2 = 48.
        /// </summary>
        public int GetHeight(int labelHeight)
        {
            int index = CompactView ? 1: 0;
            txtValue.Font = m_Font[FontSize];
            txtLabel.Font = CompactView ? m_FontBold[FontSize] : m_Font[FontSize];
            txtLabel.Top = m_LabelTop[index];
            txtValue.Top = m_ValueTop[index] + labelHeight - txtLabelCompact.Height;
            return txtValue.Bottom + m_BottomMargin[index];
        }

        #endregion

        private void FieldHyperlink_SizeChanged(object sender, EventArgs e)
        {
        }

        private void SetColor()
        {
            m_Color = (new TextEdit()).ForeColor;
        }

        public bool ReadOnly
        {
            set
            {
                txtValue.Properties.ReadOnly = value;
                TabStop = txtValue.TabStop = !value;
            }
        }

        public Validity Valid
        {
            set
            {
                // Invalid shows red, NotChecked shows green, and anything else uses the default
                // color. Only Valid keeps the default border.
                txtValue.Properties.Appearance.BorderColor = txtValue.ForeColor =
                    (Validity.Invalid == value ? System.Drawing.Color.Red : Validity.NotChecked == value ? System.Drawing.Color.Green : m_Color);

                txtValue.BorderStyle = Validity.Valid == value ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            }
        }

        private void txtValue_Enter(object sender, EventArgs e)
        {
            var color = (new TextEdit()).BackColor;
            txtValue.Properties.Appearance.Options.UseBackColor = true;
            // A skin background whose channels sum below 384, such as (30,30,30) = 90, gets
            // DarkTurquoise. White, at 765, gets Azure.
            txtValue.BackColor = ((color.R + color.G + color.B) < 384 ? System.Drawing.Color.DarkTurquoise : System.Drawing.Color.Azure);

            FocusChanged?.Invoke(this, new FocusChangedEventArgs(TabIndex, true));
        }

        private void txtValue_Leave(object sender, EventArgs e)
        {
            txtValue.Properties.Appearance.Options.UseBackColor = false;
            FocusChanged?.Invoke(this, new FocusChangedEventArgs(TabIndex, false));
        }

        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            // Rebuilds the stored block only when the text differs, keeping the remembered source
            // info.
            if(m_Value.Value.Text(false) != Text)
            {
                m_Value.Value = new Block(Text, m_SourceInfo);
            }
            TextValueChanged();
        }

        public void Type(Block block)
        {
            block.MergeLines();
            block.Text(" ", "", " ", true);
            m_SourceInfo = block.SourceInfo(null);
            TextValueChanged();
        }

        private void TextValueChanged()
        {
            Changed();
        }

        private void Changed()
        {
            ValueChanged?.Invoke(this, new ValueChangedEventArgs(TabIndex));
        }

        private void txtValue_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void txtValue_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the glyph button opens the link. The value is joined with spaces and started as
            // a process, and any failure shows a message naming the path.
            if(1 == e.Button.Index)
            {
                string path = Value.Value.Text(" ", "", " ", true);
                try
                {
                    System.Diagnostics.Process.Start(path);
                }
                catch
                {
                    XtraMessageBox.Show(this, string.Format(Properties.Resources.Error_InvalidLink, path), Properties.Resources.Message_HyperLinkError);
                }
            }
        }

    }
}
