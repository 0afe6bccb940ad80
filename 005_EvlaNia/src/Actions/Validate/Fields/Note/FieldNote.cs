/*
 * A multi-line note field that edits a text block in a rich text box and colours each line by
 * whether the ValidateNote accepts it. The Value setter and Type push text in, and typing rebuilds
 * the stored Block from the box's lines, raising ValueChanged unless m_ValueDidntChange is set.
 * Focus changes, validity changes and resizing all recolour the text by rebuilding its RTF while
 * keeping selection and scroll. The caller is expected to set CompactView and FontSize before
 * GetHeight, which lays out the controls and returns the height the field needs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvlaNia.Document;
using EvlaNia.Text;

namespace EvlaNia.Actions.Validate.Fields.Note
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class FieldNote : DevExpress.XtraEditors.XtraUserControl, IValidateControlBase
    {
        /// <summary>
        /// Pixel height of one text line for each FontSize index 0 to 2, multiplied by m_LineCount
        /// in GetHeight.
        /// </summary>
        private readonly int[] m_LineHeight = new int[] { 13, 17, 19 };

        private readonly ValidateNote m_Validate;
        private readonly FieldCursorInfo m_CursorInfo;
        private bool m_HideIfNotFocused;
        /// <summary>
        /// These three arrays are indexed by view: 0 for the normal layout, 1 for the compact
        /// layout, each taken from the designer positions.
        /// </summary>
        private readonly int[] m_LabelTop;
        private readonly int[] m_ValueTop;
        private readonly int[] m_BottomMargin;
        private readonly int m_LineCount;

        /// <summary>
        /// Index matches FontSize: base size, 1.25 times and 1.5 times the control's font.
        /// </summary>
        private readonly Font[] m_Font;
        private readonly Font[] m_FontBold;

        /// <summary>
        /// Guards ShowInvalidLines against running inside itself.
        /// </summary>
        private bool m_Updating;
        /// <summary>
        /// Selection that PreSelect applies for SelectAll; FocusColor moves m_Start to the first
        /// invalid line with length 0, and the Valid setter resets it to the whole text.
        /// </summary>
        private int m_Start;
        private int m_Length;

        /// <summary>
        /// Default editor fore colour from SetColor, used for ordinary lines and to detect a colour
        /// override.
        /// </summary>
        private Color m_Color;
        /// <summary>
        /// Cached per-line invalid flags; FocusColor recomputes them only when the line count
        /// differs, so clearing the array forces revalidation.
        /// </summary>
        private bool[] m_Invalid = new bool[0];
        /// <summary>
        /// While true, TextChanged raised by layout or recolouring does not raise ValueChanged.
        /// </summary>
        private bool m_ValueDidntChange;

        /// <summary>
        /// Source info carried into each Block rebuilt from typed lines.
        /// </summary>
        private TextSourceInfo m_SourceInfo;

        public FieldNote()
        {
            InitializeComponent();

            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public FieldNote(ValidateNote validate, int tabIndex, string label, FieldCursorInfo cursorInfo, bool readOnly,
                         bool hideIfNotFocused, bool uppercase, int lineCount, FieldValue value, Validity validity)
            : this()
        {
            m_Validate = validate;
            TabIndex = tabIndex;
            m_CursorInfo = cursorInfo;
            m_HideIfNotFocused = hideIfNotFocused;

            // Any trailing colons are cut and exactly one added, so "Name::" and "Name" both show
            // "Name:".
            Tag = txtLabel.Text = label.TrimEnd(':') + ":";
            TabStop = txtValue.TabStop = !readOnly;

            txtBorder.Properties.CharacterCasing = uppercase ? CharacterCasing.Upper : CharacterCasing.Normal;

            m_LabelTop = new[] { txtLabel.Top, txtLabelCompact.Top };
            m_ValueTop = new[] { txtBorder.Top, txtValueCompact.Top };
            // Normal view keeps the gap below the border from the designer size, 61 - (26 + 33) =
            // 2; compact has none.
            m_BottomMargin = new[] { Height - txtBorder.Bottom, 0 };
            m_LineCount = lineCount;

            m_Font = new[]
            {
                new Font(Font.FontFamily, Font.Size),
                new Font(Font.FontFamily, Font.Size * 1.25f),
                new Font(Font.FontFamily, Font.Size * 1.5f)
            };
            m_FontBold = new[]
            {
                new Font(m_Font[0], FontStyle.Bold),
                new Font(m_Font[1], FontStyle.Bold),
                new Font(m_Font[2], FontStyle.Bold)
            };

            // Text is masked with '#' until the box is entered.
            if (m_HideIfNotFocused)
                txtValue.SetPasswordChar('#');

            // SetColor runs before Valid because Valid reads m_Color, and Value runs before Valid
            // so the lines exist to be coloured.
            SetColor();

            Value = value;
            Valid = validity;

            LookAndFeel.StyleChanged += lookAndFeel_StyleChanged;
        }

        private void lookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            // Notes whether the border fore colour matched the old default before the new skin
            // colours are read, and reapplies the new default only in that case.
            bool focused = m_Color == txtBorder.ForeColor;
            SetColor();
            if (focused)
            {
                txtBorder.ForeColor = m_Color;
            }
        }

        public bool CompactView { private get; set; }

        /// <summary>
        /// Index into m_Font, m_FontBold and m_LineHeight, so it must be 0, 1 or 2.
        /// </summary>
        public int FontSize { private get; set; }

        public int GetHeight(int labelHeight)
        {
            m_ValueDidntChange = true;
            int view = CompactView ? 1 : 0;

            // Read-only state follows the tab stop set by the constructor or ReadOnly.
            txtValue.ReadOnly = !txtValue.TabStop;

            // The chosen font is also kept in txtLabel.Tag so TextValueChanged can restore it
            // after text changes.
            txtLabel.Tag = txtValue.Font = m_Font[FontSize];
            txtLabel.Font = CompactView ? m_FontBold[FontSize] : m_Font[FontSize];
            txtLabel.Top = m_LabelTop[view];

            int ltop = txtBorder.Top;
            // The border moves down by how much the label is taller than the compact label (13 in
            // the designer); with labelHeight 13 in normal view it stays at 26.
            txtBorder.Top = m_ValueTop[view] + (labelHeight - txtLabelCompact.Height);
            txtBorder.Height -= txtBorder.Top - ltop;

            txtValue.Top = txtBorder.Top + 1;

            int lheight = m_LineHeight[FontSize];
            // Needed height, independent of the current Height: in normal view with FontSize 0 and
            // three lines, 27 + 13 * 3 + 2 + 2 = 70.
            int height = txtValue.Top + (lheight * m_LineCount) + 2 + m_BottomMargin[view];
            txtBorder.Height = Height - txtBorder.Top - m_BottomMargin[view];
            txtValue.Height = txtBorder.Height - 2;

            m_ValueDidntChange = false;

            return height;
        }

        private void FieldNote_SizeChanged(object sender, EventArgs e)
        {
            // The border stretches to the right edge, and the text box sits 5 pixels narrower
            // inside it.
            txtBorder.Width = Width - txtBorder.Left;
            txtValue.Width = txtBorder.Width - 5;
            txtValue.Height = txtBorder.Height - 2;

            RefreshFocusColor(Focused);
        }

        private void SetColor()
        {
            // A new TextEdit is created just to read the current skin's default colours.
            m_Color = txtValue.ForeColor = new DevExpress.XtraEditors.TextEdit().ForeColor;
            txtValue.BackColor = new DevExpress.XtraEditors.TextEdit().BackColor;
        }

        public bool ReadOnly
        {
            set
            {
                txtValue.ReadOnly = value;
                TabStop = txtValue.TabStop = !value;
            }
        }

        public Validity Valid
        {
            set
            {
                // Invalid draws red, NotChecked draws green, Valid falls back to the default
                // colour.
                txtBorder.Properties.Appearance.BorderColor = txtValue.ForeColor =
                    Validity.Invalid == value ? Color.Red :
                    Validity.NotChecked == value ? Color.Green : m_Color;
                txtBorder.BorderStyle = Validity.Valid == value ? DevExpress.XtraEditors.Controls.BorderStyles.Style3D
                                                                : DevExpress.XtraEditors.Controls.BorderStyles.Default;
                if (Validity.NotChecked == value || Validity.Invalid == value)
                    ShowInvalidLines();
                else
                {
                    // Valid clears per-line colouring: the text is copied into a fresh RichTextBox
                    // and its plain RTF replaces the content.
                    m_Invalid = new bool[0];

                    RichTextBox rtb = new RichTextBox();
                    rtb.Text = txtValue.Text;
                    m_Start = 0;
                    m_Length = txtValue.Text.Length;

                    // Assigning Rtf resets selection and scroll, so both are saved and restored
                    // around it.
                    int start = txtValue.SelectionStart;
                    int length = txtValue.SelectionLength;
                    int scroll = txtValue.GetVerticalScrollPosition();
                    // The Rtf assignment raises TextChanged, which must not count as an edit.
                    m_ValueDidntChange = true;
                    try
                    {
                        txtValue.Rtf = rtb.Rtf;
                    }
                    finally
                    {
                        m_ValueDidntChange = false;
                    }
                    txtValue.SelectionStart = start;
                    txtValue.SelectionLength = length;
                    txtValue.SetVerticalScrollPosition(scroll);
                }
                txtBorder.BorderStyle = Validity.Valid == value ? DevExpress.XtraEditors.Controls.BorderStyles.Style3D
                                                                : DevExpress.XtraEditors.Controls.BorderStyles.Default;
            }
        }

        private void ShowInvalidLines()
        {
            if (!m_Updating)
            {
                m_Updating = true;
                try
                {
                    // Emptying the cache makes FocusColor validate every line again.
                    m_Invalid = new bool[0];

                    RefreshFocusColor(txtValue.Focused);
                }
                finally
                {
                    m_Updating = false;
                }
            }
        }

        private void txtBorder_Enter(object sender, EventArgs e)
        {
            // Focus arriving on the border, which is not a tab stop, is passed on to the text box.
            txtValue.Focus();
        }

        private void txtValue_Enter(object sender, EventArgs e)
        {
            if (m_HideIfNotFocused)
                txtValue.SetPasswordChar('\0');

            if (FocusChanged != null)
                FocusChanged(this, new FocusChangedEventArgs(TabIndex, true));

            // The 1 ms timer defers PreSelect until after focus handling has finished; the tick
            // stops the timer so it runs once per entry.
            timerEnter.Start();
        }

        private void timerEnter_Tick(object sender, EventArgs e)
        {
            timerEnter.Stop();
            PreSelect(m_CursorInfo);
            RefreshFocusColor(true);
        }

        private void PreSelect(FieldCursorInfo cursorInfo)
        {
            switch (cursorInfo)
            {
                case FieldCursorInfo.SelectAll:
                    txtValue.SelectionStart = m_Start;
                    txtValue.SelectionLength = m_Length;
                    break;

                case FieldCursorInfo.InFront:
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = 0;
                    break;

                case FieldCursorInfo.AtEnd:
                    // Text joins lines with "\n", so its length is the end position of the box's
                    // text.
                    txtValue.SelectionStart = Text.Length;
                    txtValue.SelectionLength = 0;
                    break;
            }
        }

        private void txtValue_Leave(object sender, EventArgs e)
        {
            if (m_HideIfNotFocused)
                txtValue.SetPasswordChar('#');

            if (FocusChanged != null)
                FocusChanged(this, new FocusChangedEventArgs(TabIndex, false));

            RefreshFocusColor(false);
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            // The Block is rebuilt only when the line count or the joined text differ, so setting
            // Text from Value keeps the existing Block.
            if ((m_Value.Value.LineCount != txtValue.Lines.Length)
                || (m_Value.Value.Text("\n", "", " ", true) != Text))
            {
                m_Value.Value = new Block(txtValue.Lines, m_SourceInfo);
            }
            TextValueChanged();
        }

        public void Type(Block block)
        {
            string text = block.Text("\n", "", " ", true);
            // Source info is taken before Text is set so that the rebuild in TextChanged uses it.
            m_SourceInfo = block.SourceInfo(null);

            switch (m_CursorInfo)
            {
                case FieldCursorInfo.SelectAll:
                    Text = text;
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = Text.Length;
                    break;

                case FieldCursorInfo.InFront:
                    // A newline separates the new and old text only when both are non-empty:
                    // existing "abc" with typed "x" gives "x\nabc".
                    Text = text + ((string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(text)) ? "" : "\n")
                                + Text.TrimStart();
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = 0;
                    break;

                case FieldCursorInfo.AtEnd:
                    // Trailing whitespace of the old text is cut before appending: "abc " with "x"
                    // gives "abc\nx".
                    Text = Text.TrimEnd() + ((string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(text)) ? "" : "\n") + text;
                    txtValue.SelectionStart = Text.Length;
                    txtValue.SelectionLength = 0;
                    break;
            }

            TextValueChanged();
        }

        private void TextValueChanged()
        {
            // Restores the font stored by GetHeight.
            txtValue.Font = (Font)txtLabel.Tag;

            if (!m_ValueDidntChange)
                Changed();
        }

        private void Changed()
        {
            ValueChanged?.Invoke(this, new ValueChangedEventArgs(TabIndex));
        }

        private void txtBorder_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void txtValue_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Tab is swallowed instead of being inserted into the text.
            if (e.KeyChar == '\t')
            {
                e.Handled = true;
                return;
            }

            if (CharacterCasing.Upper == txtBorder.Properties.CharacterCasing)
                e.KeyChar = Char.ToUpper(e.KeyChar);
        }

        public FieldValue Value
        {
            get { return m_Value; }
            set
            {
                // The incoming value is wrapped in a new FieldValue and upper-cased when the field
                // is upper-case.
                m_Value = new FieldValue(value.Value);
                if (CharacterCasing.Upper == txtBorder.Properties.CharacterCasing)
                    m_Value.ToUpper();
                m_SourceInfo = m_Value.Value.SourceInfo(null);

                Text = m_Value.Value.Text("\n", "", " ", true);
            }
        }
        private FieldValue m_Value = new FieldValue();

        public override string Text
        {
            get
            {
                // In upper-case mode the text is reported upper-cased, matching the upper-cased
                // stored value.
                return CharacterCasing.Upper == txtBorder.Properties.CharacterCasing ?
                       String.Join("\n", txtValue.Lines).ToUpper() : String.Join("\n", txtValue.Lines);
            }
            set { txtValue.Lines = value.Split(new[] { '\n' }); }
        }

        public event EventHandler ValueChanged;
        public event EventHandler FocusChanged;

        /// <summary>
        /// Turns masking off for good, including on later leave.
        /// </summary>
        public void DontHide()
        {
            m_HideIfNotFocused = false;
            txtValue.SetPasswordChar('\0');
        }

        public void FocusForceTabStop()
        {
            // Tab stop is turned on just for the Focus call, then the previous setting is
            // restored.
            bool tabStop = TabStop;
            TabStop = txtValue.TabStop = true;
            Focus();
            TabStop = txtValue.TabStop = tabStop;
        }

        private void RefreshFocusColor(bool focused)
        {
            // Recolouring assigns Rtf, which raises TextChanged; the flag keeps that from raising
            // ValueChanged.
            try
            {
                m_ValueDidntChange = true;
                FocusColor(focused);
            }
            finally
            {
                m_ValueDidntChange = false;
            }
        }

        private void FocusColor(bool focused)
        {
            Color back = new DevExpress.XtraEditors.TextEdit().BackColor;
            if (focused)
                back = back.R + back.G + back.B >= 384 ? Color.Azure : Color.DarkTurquoise;
            txtValue.BackColor = back;

            RichTextBox rtb = new RichTextBox();
            string[] lines = txtValue.Lines;
            if (m_Invalid.Length != lines.Length)
            {
                m_Invalid = new bool[lines.Length];
                for (int i = 0; i < lines.Length; i++)
                    m_Invalid[i] = !m_Validate.IsValid(lines[i]);
            }

            bool selected = false;
            // A green border marks the NotChecked state: every line is drawn green and m_Start
            // ends at the last line's start.
            bool valid = Color.Green == txtBorder.Properties.Appearance.BorderColor;
            for (int i = 0; i < lines.Length; i++)
            {
                // For lines "ok" and "bad", the second is the first invalid line and m_Start
                // becomes 3, the length of "ok\n".
                if (valid || (m_Invalid[i] && !selected))
                    m_Start = rtb.TextLength;

                rtb.SelectionBackColor = back;
                rtb.SelectionColor = valid ? Color.Green : (m_Invalid[i] ? Color.Red : m_Color);
                rtb.AppendText(lines[i] + (i == lines.Length - 1 ? "" : "\n"));

                if (m_Invalid[i] && !selected)
                {
                    m_Length = 0;
                    selected = true;
                }
            }

            // Rtf is replaced only when the colouring changed, keeping selection and scroll across
            // the swap.
            if (txtValue.Rtf != rtb.Rtf)
            {
                int start = txtValue.SelectionStart;
                int length = txtValue.SelectionLength;
                int scroll = txtValue.GetVerticalScrollPosition();
                txtValue.Rtf = rtb.Rtf;
                txtValue.SelectionStart = start;
                txtValue.SelectionLength = length;
                txtValue.SetVerticalScrollPosition(scroll);
            }
        }
    }
}
