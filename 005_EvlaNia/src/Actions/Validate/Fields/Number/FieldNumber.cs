/*
 * A labelled single-line editor control that holds a FieldValue, shows its validity by colour and
 * can fill itself from a calculator that reads the other fields' values. Setting Value or calling
 * Type pushes text into the editor. Editing that text rebuilds the stored Block with the
 * remembered source info and raises ValueChanged. Entering or leaving the editor raises
 * FocusChanged, and a one-tick timer places the cursor once the Enter handling is done. GetHeight
 * lays out label and editor for normal or compact view at a font size index; it relies on layout
 * arrays and fonts that only the parameterised constructor builds.
 */
using DevExpress.XtraEditors.Controls;
using MiroNor;
using EvlaNia.Document;
using EvlaNia.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaNia.Actions.Validate.Fields.Number
{
    public partial class FieldNumber :
        DevExpress.XtraEditors.XtraUserControl,
        IValidateControlBase
    {
        /// <summary>
        /// Source info of the last block set through Value or Type; user edits reuse it, so typed
        /// changes keep that origin.
        /// </summary>
        private TextSourceInfo m_SourceInfo;
        /// <summary>
        /// Default foreground colour of a plain TextEdit under the current skin; Valid uses it as
        /// the colour of a valid field.
        /// </summary>
        private Color m_Color;
        private readonly FieldCursorInfo m_CursorInfo;
        private bool m_HideIfNotFocused;
        private readonly IDictionary<Guid, FieldValue> m_FieldValues;
        private readonly int m_MinDecimals;
        private readonly int m_MaxDecimals;
        private readonly string m_DecimalSeparator;
        /// <summary>
        /// Calculator behind editor button 1; it stays null when none is given, and the button is
        /// then hidden.
        /// </summary>
        public readonly ICalculateNumber m_CalculateNumber;
        /// <summary>
        /// Reads and writes the editor's text, not the caption of the user control itself.
        /// </summary>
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

        public event EventHandler FocusChanged;
        public event EventHandler ValueChanged;

        private FieldValue m_Value = new FieldValue();
        /// <summary>
        /// The setter collapses the value to a single line, stores a fresh FieldValue and captures
        /// its source info before showing the text. The change handler then compares that text with
        /// the stored value before it raises ValueChanged.
        /// </summary>
        public FieldValue Value
        {
            get => m_Value;
            set
            {
                m_Value = new FieldValue(value.Value.SingleLine());
                m_SourceInfo = m_Value.Value.SourceInfo();
                txtValue.Text = m_Value.Value.Text(false);
            }
        }

        /// <summary>
        /// Turns TabStop on for a moment so Focus succeeds even on a read-only field, then gives
        /// both the control and the editor the control's earlier TabStop value.
        /// </summary>
        public void FocusForceTabStop()
        {
            bool b = TabStop;
            TabStop = txtValue.TabStop = true;
            Focus();
            TabStop = txtValue.TabStop = b;
        }

        public FieldNumber()
        {
            InitializeComponent();
            Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
        }

        /// <summary>
        /// The layout arrays are indexed by style: 0 for normal, 1 for compact.
        /// </summary>
        private readonly int[] m_LabelTop;
        private readonly int[] m_ValueTop;
        private readonly int[] m_BottomMargin;
        /// <summary>
        /// Indexed by FontSize: 0, 1 and 2 give 1x, 1.25x and 1.5x the control font; any other
        /// index throws in GetHeight.
        /// </summary>
        private readonly System.Drawing.Font[] m_Font;
        private readonly System.Drawing.Font[] m_FontBold;
        public FieldNumber(
            int tabIndex,
            string label,
            FieldCursorInfo cursorInfo,
            bool readOnly,
            bool hideIfNotFocused,
            IDictionary<Guid, FieldValue> fieldValues,
            FieldValue value,
            Validity validity,
            int minDecimals,
            int maxDecimals,
            string decimalSeparator,
            ICalculateNumber calculateNumber
        ) : this()
        {
            TabIndex = tabIndex;
            m_CursorInfo = cursorInfo;
            m_HideIfNotFocused = hideIfNotFocused;
            m_FieldValues = fieldValues;
            m_MinDecimals = minDecimals;
            m_MaxDecimals = maxDecimals;
            m_DecimalSeparator = decimalSeparator;
            // With no calculator the button is always hidden; with one it shows only while the
            // field is editable.
            if (null == calculateNumber)
            {
                txtValue.Properties.Buttons[1].Enabled = 
                txtValue.Properties.Buttons[1].Visible = false;
            }
            else
            {
                m_CalculateNumber = calculateNumber;
                txtValue.Properties.Buttons[1].Enabled = 
                txtValue.Properties.Buttons[1].Visible = !readOnly;
                if (String.IsNullOrEmpty(m_CalculateNumber.Tooltip) == false)
                {
                    txtValue.Properties.Buttons[1].ToolTip = m_CalculateNumber.Tooltip;
                }
            }

            // Ensures exactly one trailing colon: "Total::" and "Total" both become "Total:". Tag
            // holds the same caption.
            Tag = txtLabel.Text = label.TrimEnd(':') + ":";
            txtValue.Properties.ReadOnly = readOnly;
            TabStop = txtValue.TabStop = !readOnly;

            m_LabelTop = new int[] { txtLabel.Top, txtLabelCompact.Top };
            m_ValueTop = new int[] { txtValue.Top, txtValueCompact.Top };
            // With designer sizes the normal margin is 48 - (26 + 20) = 2; compact view adds none.
            m_BottomMargin = new int[] { Height - txtValue.Bottom, 0 };
            m_Font = new System.Drawing.Font[]
            {
                new System.Drawing.Font(Font.FontFamily, Font.Size),
                new System.Drawing.Font(Font.FontFamily, Font.Size * 1.25F),
                new System.Drawing.Font(Font.FontFamily, Font.Size * 1.50F)
            };
            m_FontBold = new System.Drawing.Font[]
            {
                new System.Drawing.Font(m_Font[0], System.Drawing.FontStyle.Bold),
                new System.Drawing.Font(m_Font[1], System.Drawing.FontStyle.Bold),
                new System.Drawing.Font(m_Font[2], System.Drawing.FontStyle.Bold)
            };

            // Masks the value while hiding is on; DontHide removes the mask.
            if (m_HideIfNotFocused)
            {
                txtValue.Properties.PasswordChar = '#';
            }

            // SetColor must run before Valid, because Valid paints a valid field with m_Color.
            SetColor();
            Value = value;
            Valid = validity;
            LookAndFeel.StyleChanged += lookAndFeel_StyleChanged;
        }

        /// <summary>
        /// After a skin change, a field showing the old default colour moves to the new one; red or
        /// green validity colours are kept.
        /// </summary>
        private void lookAndFeel_StyleChanged(object sender, System.EventArgs e)
        {
            bool changeForeColor = m_Color == txtValue.ForeColor;
            SetColor();
            if (changeForeColor)
            {
                txtValue.ForeColor = m_Color;
            }
        }

        public Boolean CompactView { private get; set; }
        public int FontSize { private get; set; }

        /// <summary>
        /// Example: in compact view with labelHeight 13, the editor top is 13 + (13 - 13) = 13, so
        /// the result is 13 + 20 + 0 = 33. In normal view the top is 26 and the result is 46 + 2 =
        /// 48. The label height offset is measured against txtLabelCompact in both views.
        /// </summary>
        public int GetHeight(int labelHeight)
        {
            int style = CompactView ? 1 : 0;

            txtValue.Font = m_Font[FontSize];
            txtLabel.Font = CompactView ? m_FontBold[FontSize] : m_Font[FontSize];

            txtLabel.Top = m_LabelTop[style];
            txtValue.Top = m_ValueTop[style] + (labelHeight - txtLabelCompact.Height);

            return txtValue.Bottom + m_BottomMargin[style];
        }

        private void FieldNumber_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds a throwaway TextEdit only to read the skin's default foreground colour.
        /// </summary>
        private void SetColor()
        {
            m_Color = new DevExpress.XtraEditors.TextEdit().ForeColor;
        }

        /// <summary>
        /// Also removes a read-only field from tab order; it does not change the calculator
        /// button's visibility.
        /// </summary>
        public bool ReadOnly
        {
            set
            {
                txtValue.Properties.ReadOnly = value;
                TabStop = txtValue.TabStop = !value;
            }
        }
        /// <summary>
        /// Invalid paints red, NotChecked green and Valid the default colour. Border and text share
        /// that colour, and the border is simple unless the value is Valid.
        /// </summary>
        public Validity Valid
        {
            set
            {
                txtValue.Properties.Appearance.BorderColor = txtValue.ForeColor =
                    Validity.Invalid == value ? Color.Red :
                    Validity.NotChecked == value ? Color.Green : m_Color;
                txtValue.BorderStyle = Validity.Valid == value ? BorderStyles.Default : BorderStyles.Simple;
            }
        }

        /// <summary>
        /// Colour channel sum threshold 384: a white skin background (765) gives Azure, a dark one
        /// gives DarkTurquoise. The timer, with a 1 ms interval, delays cursor placement until this
        /// Enter processing has finished.
        /// </summary>
        private void txtValue_Enter(object sender, EventArgs e)
        {
            Color color = new DevExpress.XtraEditors.TextEdit().BackColor;
            txtValue.Properties.Appearance.Options.UseBackColor = true;
            txtValue.BackColor =
                (color.R + color.G + color.B) >= 384 ?
                    Color.Azure :
                    Color.DarkTurquoise;

            FocusChanged?.Invoke(this, new FocusChangedEventArgs(TabIndex, true));
            timerEnter.Start();
        }

        private void timerEnter_Tick(object sender, EventArgs e)
        {
            timerEnter.Stop();
            PreSelect(m_CursorInfo);
        }

        private void PreSelect(FieldCursorInfo cursorInfo)
        {
            switch (cursorInfo)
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

        /// <summary>
        /// Hands the background colour back to the skin.
        /// </summary>
        private void txtValue_Leave(object sender, EventArgs e)
        {
            txtValue.Properties.Appearance.Options.UseBackColor = false;
            FocusChanged?.Invoke(this, new FocusChangedEventArgs(TabIndex, false));
        }

        /// <summary>
        /// Rebuilds the stored Block only when the text really differs, mutating the current
        /// FieldValue and keeping m_SourceInfo; ValueChanged is raised in either case.
        /// </summary>
        private void txtValue_EditValueChanged(object sender, EventArgs e)
        {
            if (m_Value.Value.Text(false) != this.Text)
            {
                m_Value.Value = new Block(this.Text, m_SourceInfo);
            }
            TextValueChanged();
        }

        /// <summary>
        /// Merges the block's lines in place and joins them with spaces. Its source info is taken
        /// before Text is set, so the Block rebuilt by the change handler carries it. Example:
        /// AtEnd with "12 " and typed "5" gives "12 5"; InFront with " 12" gives "5 12". A space is
        /// added only when both parts are non-empty.
        /// </summary>
        public void Type(Block block)
        {
            block.MergeLines();
            string text = block.Text(" ", "", " ");
            m_SourceInfo = block.SourceInfo();
            switch (m_CursorInfo)
            {
                case FieldCursorInfo.SelectAll:
                    this.Text = text;

                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = this.Text.Length;
                    break;
                case FieldCursorInfo.InFront:
                    this.Text = text +
                        ((String.IsNullOrEmpty(this.Text) || String.IsNullOrEmpty(text)) ? "" : " ") +
                        this.Text.TrimStart();

                    txtValue.SelectionStart = 0;
                    txtValue.SelectionLength = 0;
                    break;
                case FieldCursorInfo.AtEnd:
                    this.Text = this.Text.TrimEnd() +
                        ((String.IsNullOrEmpty(this.Text) || String.IsNullOrEmpty(text)) ? "" : " ") +
                        text;

                    txtValue.SelectionStart = this.Text.Length;
                    txtValue.SelectionLength = 0;
                    break;
            }
            TextValueChanged();
        }

        private void TextValueChanged()
        {
            this.Changed();
        }

        /// <summary>
        /// The event carries this field's TabIndex so listeners can tell fields apart.
        /// </summary>
        private void Changed()
        {
            ValueChanged?.Invoke(this, new ValueChangedEventArgs(TabIndex));
        }
        
        private void txtValue_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Only button 1, the calculator, is handled; the combo button at index 0 is ignored. A
        /// successful result replaces the text and goes through the normal change handling, while
        /// any exception is shown in a message box.
        /// </summary>
        private void txtValue_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                DevExpress.XtraEditors.XtraMessageBoxArgs msgArgs;
                try
                {
                    this.Text = m_CalculateNumber.Calculate(m_FieldValues, m_DecimalSeparator, m_MaxDecimals);
                }
                catch (Exception ex)
                {
                    msgArgs = new DevExpress.XtraEditors.XtraMessageBoxArgs
                    {
                        Caption = "Column Total",
                        Text = ex.Message
                    };
                    msgArgs.Showing += MessageBox_Showing;
                    DevExpress.XtraEditors.XtraMessageBox.Show(msgArgs);
                }
            }
        }

        /// <summary>
        /// Keeps the box invisible until MessageBox_Shown has positioned it, so it never flashes at
        /// its default place.
        /// </summary>
        private void MessageBox_Showing(object sender, DevExpress.XtraEditors.XtraMessageShowingArgs args)
        {
            Form msgBox = (Form)args.MessageBoxForm;
            msgBox.Opacity = 0;
            msgBox.Shown += MessageBox_Shown;
        }

        /// <summary>
        /// Puts the box's left edge at the editor's screen position, vertically centred on the
        /// editor's top. It detaches itself so later showings of this form are not moved again.
        /// </summary>
        private void MessageBox_Shown(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.XtraForm msgBox = sender as DevExpress.XtraEditors.XtraForm;
            msgBox.StartPosition = FormStartPosition.Manual;
            var center = this.PointToScreen(txtValue.Location);
            msgBox.Location = new Point(center.X, center.Y - msgBox.Height / 2);
            msgBox.Shown -= MessageBox_Shown;
            msgBox.Opacity = 1;
        }

        /// <summary>
        /// Turns masking off permanently; nothing in this control turns it back on.
        /// </summary>
        public void DontHide()
        {
            m_HideIfNotFocused = false;
            txtValue.Properties.PasswordChar = '\0';
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions EditorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.txtLabel = new DevExpress.XtraEditors.LabelControl();
            this.timerEnter = new System.Windows.Forms.Timer(this.components);
            this.txtValue = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtValueCompact = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtLabelCompact = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueCompact.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(0, 8);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(29, 13);
            this.txtLabel.TabIndex = 0;
            this.txtLabel.Text = "Label:";
            // 
            // timerEnter
            // 
            this.timerEnter.Interval = 1;
            this.timerEnter.Tick += new System.EventHandler(this.timerEnter_Tick);
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) | System.Windows.Forms.AnchorStyles.Top)));
            this.txtValue.Location = new System.Drawing.Point(0, 26);
            this.txtValue.Name = "txtValue";
            editorButtonImageOptions2.Image = global::EvlaNia.Properties.Resources.EditCalculate_14;
            this.txtValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, false, false, false, EditorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtValue.Properties.DropDownRows = 15;
            this.txtValue.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtValue_Properties_ButtonClick);
            this.txtValue.Size = new System.Drawing.Size(150, 20);
            this.txtValue.TabIndex = 1;
            this.txtValue.EditValueChanged += new System.EventHandler(this.txtValue_EditValueChanged);
            this.txtValue.Enter += new System.EventHandler(this.txtValue_Enter);
            this.txtValue.Leave += new System.EventHandler(this.txtValue_Leave);
            this.txtValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtValue_MouseMove);
            // 
            // txtValueCompact
            // 
            this.txtValueCompact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) | System.Windows.Forms.AnchorStyles.Top)));
            this.txtValueCompact.Enabled = false;
            this.txtValueCompact.Location = new System.Drawing.Point(50, 13);
            this.txtValueCompact.Name = "txtValueCompact";
            this.txtValueCompact.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueCompact.Properties.Appearance.Options.UseFont = true;
            this.txtValueCompact.Properties.DropDownRows = 15;
            this.txtValueCompact.Size = new System.Drawing.Size(100, 20);
            this.txtValueCompact.TabIndex = 7;
            this.txtValueCompact.Visible = false;
            // 
            // txtLabelCompact
            // 
            this.txtLabelCompact.Enabled = false;
            this.txtLabelCompact.Location = new System.Drawing.Point(50, -1);
            this.txtLabelCompact.Name = "txtLabelCompact";
            this.txtLabelCompact.Size = new System.Drawing.Size(72, 13);
            this.txtLabelCompact.TabIndex = 6;
            this.txtLabelCompact.Text = "Label compact:";
            this.txtLabelCompact.Visible = false;
            // 
            // FieldNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtValueCompact);
            this.Controls.Add(this.txtLabelCompact);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtLabel);
            this.Name = "FieldNumber";
            this.Size = new System.Drawing.Size(150, 48);
            this.SizeChanged += new System.EventHandler(this.FieldNumber_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValueCompact.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The compact controls are hidden and disabled; only their positions and height are read
        /// for the compact layout.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl txtLabel;
        private System.Windows.Forms.Timer timerEnter;
        private DevExpress.XtraEditors.ComboBoxEdit txtValue;
        private DevExpress.XtraEditors.ComboBoxEdit txtValueCompact;
        private DevExpress.XtraEditors.LabelControl txtLabelCompact;
    }
}
