/*
 * Shows one document field as a labelled DevExpress combo box and keeps its FieldValue in step
 * with the editor text. Setting Value flattens the block and writes it into the editor. Edits in
 * the editor rebuild the block with the last saved source info and raise ValueChanged. Type
 * inserts a block according to the cursor mode. Entering the field tints it and raises
 * FocusChanged, and a one-shot timer then places the selection. The duplicate button fills the
 * text from the other fields' values, and GetHeight positions the controls for the normal or
 * compact view.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EvlaNia.Document;
using EvlaNia.Text;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaNia.Actions.Validate.Fields.Text
{
    public partial class FieldText : XtraUserControl, IValidateControlBase
    {
        /// <summary>
        /// Source info of the last block set through Value or Type; txtValue_EditValueChanged
        /// attaches it to any text the user edits.
        /// </summary>
        private TextSourceInfo m_SourceInfo = null;
        /// <summary>
        /// Default fore colour of the current skin, captured by SetColor and used whenever validity
        /// calls for no highlight colour.
        /// </summary>
        private Color m_Color;
        private readonly FieldCursorInfo m_CursorInfo;
        private bool m_HideIfNotFocused;
        private readonly IDictionary<Guid, FieldValue> m_FieldValues;
        private readonly Guid m_DuplicateFieldFieldId;
        public readonly DuplicateFieldSettings m_DuplicateFieldSettings;
        public event EventHandler FocusChanged;
        public event EventHandler ValueChanged;
        /// <summary>
        /// Read back upper-cased when the editor enforces upper casing, so the text comparisons in
        /// txtValue_EditValueChanged and Type use the casing the field shows.
        /// </summary>
        public override string Text
        {
            get
            {
                return txtValue.Properties.CharacterCasing == CharacterCasing.Upper ? txtValue.Text.ToUpper() : txtValue.Text;
            }
            set
            {
                txtValue.Text = value;
            }
        }
        private FieldValue m_Value = new FieldValue();
        public FieldValue Value
        {
            get
            {
                ValidateText.WriteTempLog("FT.Value.Get:" + m_Value.Value.Text(" ", "", " ", true) + "\r\n");
                return m_Value;
            }
            set
            {
                // The incoming value is reduced to a single line before it is stored and shown.
                m_Value = new FieldValue(value.Value.SingleLine());
                ValidateText.WriteTempLog("FT.Value.Set:" + m_Value.Value.Text(" ", "", " ", true) + "\r\n");

                if (txtValue.Properties.CharacterCasing == CharacterCasing.Upper)
                {
                    m_Value.ToUpper();
                }
                m_SourceInfo = m_Value.Value.SourceInfo();
                // This assignment can raise EditValueChanged; that handler then finds both texts
                // equal, so it keeps this block instead of rebuilding it.
                txtValue.Text = m_Value.Value.Text(false);
            }
        }
        /// <summary>
        /// Turns TabStop on for the control and the editor so Focus also works on a read-only
        /// field, then gives both the control's previous TabStop value.
        /// </summary>
        public void FocusForceTabStop()
        {
            bool tabStop = TabStop;
            TabStop = txtValue.TabStop = true;
            Focus();
            TabStop = txtValue.TabStop = tabStop;
        }
        public FieldText()
        {
            InitializeComponent();
            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }
        /// <summary>
        /// Each of these three arrays holds the normal-view value at index 0 and the compact-view
        /// value at index 1; the full constructor overwrites them from the designer positions.
        /// </summary>
        private readonly int[] m_LabelTop = [8, -1];
        private readonly int[] m_ValueTop = [26, 13];
        private readonly int[] m_BottomMargin = [2, 0];
        /// <summary>
        /// Order matters: casing is set before Value so the setter can upper-case, and SetColor
        /// runs before Valid so m_Color is ready.
        /// </summary>
        public FieldText(int tabIndex, string label, FieldCursorInfo cursorInfo, bool readOnly, bool hideIfNotFocused, bool uppercase, IDictionary<Guid, FieldValue> fieldValues, FieldValue value, Validity validity, bool duplicateField, Guid duplicateFieldFieldId, DuplicateFieldSettings duplicateFieldSettings)
            : this()
        {
            TabIndex = tabIndex;
            m_CursorInfo = cursorInfo;
            m_HideIfNotFocused = hideIfNotFocused;
            m_FieldValues = fieldValues;
            if (!duplicateField)
            {
                // Index 1 is the second designer button, the one carrying the duplicate image.
                txtValue.Properties.Buttons[1].Enabled = txtValue.Properties.Buttons[1].Visible = false;
            }
            else
            {
                m_DuplicateFieldFieldId = duplicateFieldFieldId;
                m_DuplicateFieldSettings = duplicateFieldSettings;
                txtValue.Properties.Buttons[1].Enabled = txtValue.Properties.Buttons[1].Visible = !readOnly;
                if (!string.IsNullOrEmpty(m_DuplicateFieldSettings.Tooltip)) txtValue.Properties.Buttons[1].ToolTip = m_DuplicateFieldSettings.Tooltip;
            }
            // Ensures exactly one trailing colon, so "Name" and "Name::" both become "Name:", and
            // stores the same text in Tag.
            Tag = txtLabel.Text = label.TrimEnd(':') + ":";
            txtValue.Properties.ReadOnly = readOnly;
            TabStop = txtValue.TabStop = !readOnly;
            txtValue.Properties.CharacterCasing = uppercase == true ? CharacterCasing.Upper : CharacterCasing.Normal;
            m_LabelTop = [txtLabel.Top, txtLabelCompact.Top];
            m_ValueTop = [txtValue.Top, txtValueCompact.Top];
            // With the designer layout this is 48 - (26 + 20) = 2 pixels below the editor.
            m_BottomMargin = [Height - txtValue.Bottom, 0];
            // Three sizes, 100%, 125% and 150%, selected by FontSize 0 to 2 in GetHeight.
            m_Font = [new Font(Font.FontFamily, Font.Size), new Font(Font.FontFamily, Font.Size * 1.25f), new Font(Font.FontFamily, Font.Size * 1.50f)];
            m_FontBold = [new Font(m_Font[0], FontStyle.Bold), new Font(m_Font[1], FontStyle.Bold), new Font(m_Font[2], FontStyle.Bold)];
            if (m_HideIfNotFocused) txtValue.Properties.PasswordChar = '#';
            SetColor();
            Value = value;
            Valid = validity;
            LookAndFeel.StyleChanged += new System.EventHandler(lookAndFeel_StyleChanged);
        }
        /// <summary>
        /// Reapplies the new default colour only when the editor was showing the old default, so a
        /// red or green validity colour survives a skin change.
        /// </summary>
        private void lookAndFeel_StyleChanged(object? sender, EventArgs? e)
        {
            bool styleActual = m_Color == txtValue.ForeColor;
            SetColor();
            if (styleActual) txtValue.ForeColor = m_Color;
        }
        public bool CompactView { private get; set; }
        public int FontSize { private get; set; }
        private readonly Font[] m_Font;
        private readonly Font[] m_FontBold;
        /// <summary>
        /// Example: normal view, labelHeight 20 and txtLabelCompact.Height 13 give an editor top of
        /// 26 + 7 = 33, a bottom of 53, and a result of 55; in compact view the top is 13 + 7 = 20
        /// and the margin is 0.
        /// </summary>
        public int GetHeight(int labelHeight)
        {
            int i = CompactView ? 1 : 0;
            // m_Font is null when only the parameterless constructor ran, and the fonts are then
            // left unchanged.
            if (m_Font != null)
            {
                txtValue.Font = m_Font[FontSize];
                txtLabel.Font = CompactView ? m_FontBold[FontSize] : m_Font[FontSize];
            }
            txtLabel.Top = m_LabelTop[i];
            txtValue.Top = m_ValueTop[i] + labelHeight - txtLabelCompact.Height;
            return txtValue.Bottom + m_BottomMargin[i];
        }
        private void FieldText_SizeChanged(object sender, EventArgs e)
        {
        }
        private void SetColor()
        {
            // A throwaway TextEdit reports the fore colour the current skin gives an editor.
            m_Color = new TextEdit().ForeColor;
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
                ValidateText.WriteTempLog("FT.Valid.Set Color\r\n");
                // Invalid shows red and NotChecked shows green. Any other validity uses the
                // skin's default colour, and only Valid keeps the default border.
                txtValue.Properties.Appearance.BorderColor = txtValue.ForeColor = value == Validity.Invalid ? Color.Red : (value == Validity.NotChecked ? Color.Green : m_Color);
                txtValue.BorderStyle = value == Validity.Valid ? BorderStyles.Default : BorderStyles.Simple;
            }
        }
        private void txtValue_Enter(object sender, EventArgs e)
        {
            ValidateText.WriteTempLog("\r\n");
            ValidateText.WriteTempLog("FT.Enter\r\n");
            if (m_HideIfNotFocused) txtValue.Properties.PasswordChar = '\0';
            Color color = new TextEdit().BackColor;
            txtValue.Properties.Appearance.Options.UseBackColor = true;
            // A channel sum of 384 or more means an average of at least 128, so a white skin (765)
            // gets Azure and a dark skin gets DarkTurquoise.
            txtValue.BackColor = (int)color.R + (int)color.G + (int)color.B >= 384 ? Color.Azure : Color.DarkTurquoise;
            FocusChanged?.Invoke(this, new FocusChangedEventArgs(TabIndex, true));
            // The selection is placed on the next timer tick, after the focus change has been
            // processed.
            timerEnter.Start();
        }
        private void timerEnter_Tick(object? sender, EventArgs? e)
        {
            // Stopping the timer first makes each Enter produce a single tick.
            timerEnter.Stop();
            PreSelect(m_CursorInfo);
        }
        /// <summary>
        /// A cursor mode not listed below leaves the selection as it is.
        /// </summary>
        private void PreSelect(FieldCursorInfo cursorInfo)
        {
            switch (cursorInfo)
            {
                case FieldCursorInfo.SelectAll:
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = Text.Length;
                    break;
                case FieldCursorInfo.InFront:
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = 0;
                    break;
                case FieldCursorInfo.AtEnd:
                    txtValue.SelectionStart = Text.Length;
                    txtValue.SelectionLength = 0;
                    break;
            }
        }
        private void txtValue_Leave(object sender, EventArgs e)
        {
            ValidateText.WriteTempLog("\r\n");
            ValidateText.WriteTempLog("FT.Leave\r\n");
            if (m_HideIfNotFocused) txtValue.Properties.PasswordChar = '#';
            txtValue.Properties.Appearance.Options.UseBackColor = false;
            FocusChanged?.Invoke(this, new FocusChangedEventArgs(TabIndex, false));
        }
        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            ValidateText.WriteTempLog("\r\n");
            ValidateText.WriteTempLog("FT.EditValue changed\r\n");
            // The block is rebuilt only when the texts differ, and it keeps the saved source info.
            if (m_Value.Value.Text(false) != Text) m_Value.Value = new Block(Text, m_SourceInfo);
            TextValueChanged();
        }
        /// <summary>
        /// Example for InFront: existing "World" and incoming "Hello" give "Hello World"; when
        /// either side is empty, no space is added. m_SourceInfo is set before Text because that
        /// assignment runs txtValue_EditValueChanged, which reads it.
        /// </summary>
        public void Type(Block block)
        {
            block.MergeLines();
            string text = block.Text(" ", "", " ", true);
            m_SourceInfo = block.SourceInfo();
            switch (m_CursorInfo)
            {
                case FieldCursorInfo.SelectAll:
                    Text = text;
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = Text.Length;
                    break;
                case FieldCursorInfo.InFront:
                    Text = text + (string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(text) ? "" : " ") + Text.TrimStart([]);
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = 0;
                    break;
                case FieldCursorInfo.AtEnd:
                    Text = Text.TrimEnd([]) + (string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(text) ? "" : " ") + text;
                    txtValue.SelectionStart = Text.Length;
                    txtValue.SelectionLength = 0;
                    break;
            }
            // Raised here as well, so listeners hear of the change even when the text did not
            // differ.
            TextValueChanged();
        }
        private void TextValueChanged()
        {
            Changed();
        }
        private void Changed()
        {
            ValidateText.WriteTempLog("FT.Changed\r\n");
            ValueChanged?.Invoke(this, new ValueChangedEventArgs(TabIndex));
        }
        private void txtValue_MouseMove(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// An exception from Duplicate is ignored, and the text stays as it was.
        /// </summary>
        private void txtValue_Properties_ButtonClick(object? sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                try
                {
                    Text = m_DuplicateFieldSettings.Duplicate(m_FieldValues, m_DuplicateFieldFieldId);
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// After this, Enter and Leave no longer switch the mask, because m_HideIfNotFocused stays
        /// false.
        /// </summary>
        public void DontHide()
        {
            m_HideIfNotFocused = false;
            txtValue.Properties.PasswordChar = '\0';
        }
    }
}
