using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;

using DevExpress.XtraEditors;
using DevExpress.Pdf;

using EvlaNia.Text;
using EvlaNia.Document;

namespace EvlaNia.Actions.Validate.Fields.Date
{
    public partial class FieldDate : DevExpress.XtraEditors.XtraUserControl, IValidateControlBase
    {
        //This class shows a date field in the Validate form.
        #region Event handlers

        public event EventHandler FocusChanged;
        //Define events for changes in focus and value.

        public event EventHandler ValueChanged;

        #endregion

        readonly private string[] m_Format;

        readonly private CalculateDateSettings m_CalculateDate;

        readonly private IDictionary<Guid, FieldValue> m_FieldValues;

        private Color m_Color;

        #region Properties

        public override String Text
        {
            get
            {
                return txtValue.Text;
            }
            set
            {
                txtValue.Text = value;
            }
        }

        public FieldValue Value
        { //This property is used whenever a value is needed.
            get { return m_Value; }
            set
            {
                // The incoming value is flattened to one line; the source info is kept so edits
                // typed later in the box are recorded with the same source.
                m_Value = new EvlaNia.Document.FieldValue(value.Value.SingleLine());

                m_SourceInfo = m_Value.Value.SourceInfo(null);

                txtValue.Text = m_Value.Value.Text(false);
            }
        }

        public void FocusForceTabStop()
        { //Focus the control even if it is not a tab stop, then restore the tab stop setting.
            bool oldTabStop = TabStop;

            // Focus is refused on a non-tab-stop control, so tab stop is turned on just for the
            // Focus call.
            TabStop = txtValue.TabStop = true;

            Focus();

            TabStop = txtValue.TabStop = oldTabStop;
        }

        private FieldValue m_Value = new EvlaNia.Document.FieldValue();

        private EvlaNia.Text.TextSourceInfo m_SourceInfo = null;

        public bool CompactView { private get; set; }

        public int FontSize { private get; set; }

        #endregion

        #region Methods

        #region Constructors

        public FieldDate()
        {
            InitializeComponent();

            Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
        }

        public FieldDate(int tabIndex, String label, FieldCursorInfo cursorInfo, bool readOnly, bool hideIfNotFocused, IDictionary<Guid, FieldValue> fieldValues, FieldValue value, Validity validity, CalculateDateSettings calculateDate, string[] format) //Constructor for Validate form
            : this()
        {
            TabIndex = tabIndex;

            m_CursorInfo = cursorInfo;

            m_HideIfNotFocused = hideIfNotFocused;

            m_FieldValues = fieldValues;

            if(null == calculateDate)
            {
                // Button 1 is the calculate button; without settings it is hidden and disabled so
                // ButtonClick never reaches Calculate with a null m_CalculateDate.
                txtValue.Properties.Buttons[1].Enabled = txtValue.Properties.Buttons[1].Visible = false;
            }
            else
            {
                m_CalculateDate = calculateDate;

                m_Format = format;

                // A read-only field must not overwrite its value through calculation, so the
                // button is shown only when editable.
                txtValue.Properties.Buttons[1].Enabled = txtValue.Properties.Buttons[1].Visible = !readOnly;

                if(!string.IsNullOrEmpty(m_CalculateDate.Tooltip))
                {
                    txtValue.Properties.Buttons[1].ToolTip = m_CalculateDate.Tooltip;
                }
            }

            // Trimming then appending makes the label end in exactly one colon, whether or not the
            // caller passed one.
            Tag = txtLabel.Text = label.TrimEnd(':') + ":";

            txtValue.Properties.ReadOnly = readOnly;

            TabStop = txtValue.TabStop = !readOnly;

            // Index 0 holds the normal layout and index 1 the compact layout, taken from the
            // hidden compact controls' designer positions.
            m_LabelTop = new int[] { txtLabel.Top, txtLabelCompact.Top };

            m_ValueTop = new int[] { txtValue.Top, txtValueCompact.Top };

            // Captured before any resize, so it keeps the designer gap below the value box.
            m_BottomMargin = new int[] { Height - txtValue.Bottom, 0 };

            // Three sizes, 1x, 1.25x and 1.5x the base font, selected by FontSize; e.g. an 8.25 pt
            // base gives 8.25, about 10.3 and about 12.4.
            m_Font = new Font[] { new Font(Font.FontFamily, Font.Size), new Font(Font.FontFamily, Font.Size * 1.25f), new Font(Font.FontFamily, Font.Size * 1.5f) };

            m_FontBold = new Font[] { new Font(m_Font[0], FontStyle.Bold), new Font(m_Font[1], FontStyle.Bold), new Font(m_Font[2], FontStyle.Bold) };

            if(m_HideIfNotFocused)
            {
                // Masks the content; DontHide clears it again by setting PasswordChar to '\0'.
                txtValue.Properties.PasswordChar = '#';
            }

            // m_Color must be set before Valid, which falls back to it for the Valid state.
            SetColor();

            Value = value;

            Valid = validity;

            //Re-set font color upon style change
            this.LookAndFeel.StyleChanged += new EventHandler(lookAndFeel_StyleChanged);
        }

        #endregion

        private readonly int[] m_LabelTop;

        private readonly int[] m_ValueTop;

        private readonly int[] m_BottomMargin;

        private readonly Font[] m_Font;

        private readonly Font[] m_FontBold;

        /// <summary>
        /// Applies the current CompactView and FontSize, then returns the height this field needs.
        /// FontSize indexes the three font sizes, so it must be 0, 1 or 2.
        /// </summary>
        public int GetHeight(int labelHeight)
        {
            int iTextModeIndex = CompactView ? 1 : 0;

            txtValue.Font = m_Font[FontSize];

            txtLabel.Font = CompactView ? m_FontBold[FontSize] : m_Font[FontSize];

            txtLabel.Top = m_LabelTop[iTextModeIndex];

            // The value is shifted by how far the caller's label height exceeds the compact label
            // height, so labels of different heights line up.
            txtValue.Top = m_ValueTop[iTextModeIndex] + labelHeight - txtLabelCompact.Height;

            // Bottom margin is the designer gap below the value in normal view and zero in compact
            // view.
            return txtValue.Bottom + m_BottomMargin[iTextModeIndex];
        }

        private void FieldDate_SizeChanged(object sender, EventArgs e)
        {
        }

        private void lookAndFeel_StyleChanged(object sender, EventArgs e)
        { //User has chosen a different DevExpress Control Style, so the colors may have changed. We'll save the current color, regenerate, and
          //restore the old color if possible.
            bool oldColorSameAsFieldColor = m_Color == txtValue.ForeColor;

            SetColor();

            if (oldColorSameAsFieldColor)
            {
                txtValue.ForeColor = m_Color;
            }
        }

        private void SetColor()
        { //Control color may have changed, and may have changed since the class was constructed,
          //so we'll read m_Color fresh each time it's needed.
            TextEdit te = new TextEdit();

            m_Color = te.ForeColor;
        }

        public bool ReadOnly //Set or reset Readonly mode (for changing authorization in the rights file).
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
            { //This property controls the colors of the "correct" and "incorrect" indicators (green and red).
                // Border and text share one color: Invalid gives red, NotChecked gives green, and
                // Valid falls back to m_Color, the skin's default editor color.
                txtValue.Properties.Appearance.BorderColor = txtValue.ForeColor =
                    Validity.Invalid == value ? Color.Red
                    : Validity.NotChecked == value ? Color.Green : m_Color;

                // Only Valid keeps the default border; Invalid and NotChecked switch to a simple
                // border so the colored BorderColor shows.
                txtValue.BorderStyle =
                    (Validity.Valid == value ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.Simple);
            }
        }

        private readonly FieldCursorInfo m_CursorInfo;

        private bool m_HideIfNotFocused;

        private void txtValue_Enter(object sender, EventArgs e)
        {
            Color backColorBase = new DevExpress.XtraEditors.TextEdit().BackColor;

            txtValue.Properties.Appearance.Options.UseBackColor = true; //Show a turquoise highlight to show user where focus is.

            // Azure on a light skin, DarkTurquoise on a dark one; the cutoff is an average channel
            // of 128, e.g. a white base sums to 765 >= 384 and gets Azure.
            txtValue.BackColor = backColorBase.R + backColorBase.G + backColorBase.B >= 3 * 128 ? Color.Azure : Color.DarkTurquoise;

            FocusChanged?.Invoke(this, new FocusChangedEventArgs(TabIndex, true));

            timerEnter.Start();
        }

        /// <summary>
        /// Stopping first makes the Interval=1 timer a one-shot, so PreSelect runs once per Enter
        /// and cannot later override a selection the user has made.
        /// </summary>
        private void timerEnter_Tick(object sender, EventArgs e)
        { //With a DevExpress TextEdit, there is no "selectAll" property to take effect when the control receives focus;
          //the PreSelect method below does this work. However, the PreSelect method must be called in the Tick event of
          //a Timer with interval 1. If it is called directly when the textbox receives focus, it has no effect;
          //the effect is overridden by some other part of the code.
            timerEnter.Stop();

            PreSelect(m_CursorInfo);
        }

        private void PreSelect(FieldCursorInfo cursorInfo)
        { //Set the cursor where ordered in the Validate settings (field by field)
            switch(cursorInfo)
            {
                case FieldCursorInfo.SelectAll:
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = this.Text.Length;
                    break;

                case FieldCursorInfo.InFront:
                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = 0;
                    break;

                case FieldCursorInfo.AtEnd:
                    txtValue.SelectionStart = this.Text.Length;
                    txtValue.SelectionLength = 0;
                    break;
            }
        }

        private void txtValue_Leave(object sender, EventArgs e)
        { //Resume normal appearance.
            txtValue.Properties.Appearance.Options.UseBackColor = false; //Remove highlight.

            FocusChanged?.Invoke(this, new FocusChangedEventArgs(TabIndex, false));
        }

        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            // Rebuilds the block only when the text really differs, so setting Value does not
            // replace its block and its source info.
            if (m_Value.Value.Text(false) != txtValue.Text)
                m_Value.Value = new EvlaNia.Text.Block(txtValue.Text, m_SourceInfo);

            TextValueChanged();
        }

        public void Type(EvlaNia.Text.Block block)
        { //Used by Evaluate for a one-field Validate form.
            block.MergeLines();

            string newContent = block.Text(" ", "", " ", true);

            m_SourceInfo = block.SourceInfo(null);

            switch (m_CursorInfo)
            {
                case FieldCursorInfo.SelectAll:
                    Text = newContent;

                    txtValue.SelectionStart = 0;

                    txtValue.SelectionLength = Text.Length;

                    break;

                case FieldCursorInfo.InFront:
                    // A single space joins old and new text only when both are non-empty, so no
                    // leading, trailing or double space appears.
                    Text = newContent + (string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(newContent) ? "" : " ") + Text.TrimStart();

                    txtValue.SelectionStart = 0;

                    txtValue.SelectionLength = 0;
                    break;

                case FieldCursorInfo.AtEnd:
                    Text = Text.TrimEnd() + (string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(newContent) ? "" : " ") + newContent;

                    txtValue.SelectionStart = Text.Length;

                    txtValue.SelectionLength = 0;
                    break;
            }

            TextValueChanged();
        }

        private void TextValueChanged()
        {
            Changed(); //Pass the event to the top level.
        }

        private void Changed()
        { //This function forwards the "ValueChanged" event to the higher levels

            ValueChanged?.Invoke(this, new ValueChangedEventArgs(TabIndex));
        }

        private void txtValue_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void txtValue_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if(1 == e.Button.Index)
            {
                try
                {
                    // Any failure while calculating leaves the current text unchanged.
                    Text = CalculateDateSettings.Calculate(m_FieldValues, m_CalculateDate.FieldId1, m_CalculateDate.Operation, m_CalculateDate.Field2, m_CalculateDate.InputFormat, m_Format);
                }
                catch
                {
                }
            }
        }

        public void DontHide()
        {
            m_HideIfNotFocused = false;

            txtValue.Properties.PasswordChar = '\0';
        }

        #endregion
    }
}
