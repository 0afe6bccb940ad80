namespace EvlaNia.OcrLib
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using EvlaNia.MetaServer;
    using RaltaVik;
    using RaltaVik.Extensions;

    /// <summary>
    /// Setup of a field's text extraction (ExtractTextSettings), edited in place on OK: brightness,
    /// colour drop-out, thickening, confidence, lexicon, font size filter, and the processing and
    /// text edit settings through their own dialogs.
    /// </summary>
    public class ExtractTextSetupDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        private readonly ExtractTextSettings m_Settings;
        private readonly ServerInfo m_ServerInfo;
        private readonly ProcessingSettings m_ProcessingSettings;
        private readonly EditTextSettings m_EditTextSettings;

        private readonly SpinEdit txtBrightness = new SpinEdit();
        private readonly ComboBoxEdit lstDropOut = new ComboBoxEdit();
        private readonly SpinEdit txtThickeningHorizontal = new SpinEdit();
        private readonly SpinEdit txtThickeningVertical = new SpinEdit();
        private readonly SpinEdit txtConfidence = new SpinEdit();
        private readonly CheckEdit chkLexicon = new CheckEdit();
        private readonly CheckEdit chkFontSize = new CheckEdit();
        private readonly SpinEdit txtFontSizeMinimum = new SpinEdit();
        private readonly SpinEdit txtFontSizeMaximum = new SpinEdit();
        private readonly CheckEdit chkEditText = new CheckEdit();

        public ExtractTextSetupDialog(AppSettings appSettings, ExtractTextSettings settings, ServerInfo serverInfo)
        {
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            // The sub-dialogs work on copies, so Cancel here also drops their changes.
            m_ProcessingSettings = settings.ProcessingSettings.DeepCopy();
            m_EditTextSettings = settings.EditTextSettings.DeepCopy();
            Name = "ExtractTextSetupDialog";
            Text = "Extract Text";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(368, 380);

            int top = 12;
            Row("Brightness:", Bounded(txtBrightness, 0, 255), ref top);
            lstDropOut.Properties.Items.AddRange(Enum.GetNames(typeof(ExtractTextSettings.ColorDropOut)));
            Row("Colour drop-out:", lstDropOut, ref top);
            Row("Thickening horizontal:", Bounded(txtThickeningHorizontal, 0, 10), ref top);
            Row("Thickening vertical:", Bounded(txtThickeningVertical, 0, 10), ref top);
            Row("Minimum confidence (%):", Bounded(txtConfidence, 0, 100), ref top);
            chkLexicon.Properties.Caption = "Use the lexicon";
            Row("", chkLexicon, ref top);
            chkFontSize.Properties.Caption = "Only text of these font sizes";
            Row("", chkFontSize, ref top);
            Row("Font size from (pt):", Bounded(txtFontSizeMinimum, 1, 100), ref top);
            Row("Font size to (pt):", Bounded(txtFontSizeMaximum, 1, 100), ref top);
            chkEditText.Properties.Caption = "Edit the text";
            Row("", chkEditText, ref top);

            Button("Processing...", 12, top, (sender, e) => { using (var dialog = new ProcessingSettingsSetupDialog(m_AppSettings, m_ProcessingSettings)) dialog.ShowDialog(this); });
            Button("Text edit...", 100, top, (sender, e) => { using (var dialog = new EditTextSetupDialog(m_AppSettings, m_EditTextSettings, m_ServerInfo)) dialog.ShowDialog(this); });
            AcceptButton = Button("OK", 188, top, (sender, e) => { Save(m_Settings); DialogResult = DialogResult.OK; });
            CancelButton = Button("Cancel", 276, top, (sender, e) => DialogResult = DialogResult.Cancel);

            Display(m_Settings);
        }

        private void Display(ExtractTextSettings settings)
        {
            txtBrightness.Value = settings.Brightness;
            lstDropOut.SelectedIndex = (int)settings.DropOut;
            txtThickeningHorizontal.Value = settings.ThickeningHorizontal;
            txtThickeningVertical.Value = settings.ThickeningVertical;
            txtConfidence.Value = settings.ConfidenceLevel;
            chkLexicon.Checked = ExtractTextSettings.Lex.Off != settings.LexType;
            chkFontSize.Checked = settings.FontSize;
            txtFontSizeMinimum.Value = settings.FontSizeMinimum;
            txtFontSizeMaximum.Value = settings.FontSizeMaximum;
            chkEditText.Checked = settings.EditText;
        }

        private void Save(ExtractTextSettings settings)
        {
            settings.Brightness = (int)txtBrightness.Value;
            settings.DropOut = (ExtractTextSettings.ColorDropOut)Math.Max(0, lstDropOut.SelectedIndex);
            settings.ThickeningHorizontal = (int)txtThickeningHorizontal.Value;
            settings.ThickeningVertical = (int)txtThickeningVertical.Value;
            settings.ConfidenceLevel = (int)txtConfidence.Value;
            // A lexicon turned on keeps the mode it had (Auto or On).
            if (!chkLexicon.Checked) settings.LexType = ExtractTextSettings.Lex.Off;
            else if (ExtractTextSettings.Lex.Off == settings.LexType) settings.LexType = ExtractTextSettings.Lex.On;
            settings.FontSize = chkFontSize.Checked;
            settings.FontSizeMinimum = (int)txtFontSizeMinimum.Value;
            settings.FontSizeMaximum = (int)txtFontSizeMaximum.Value;
            settings.EditText = chkEditText.Checked;
            settings.ProcessingSettings = m_ProcessingSettings;
            settings.EditTextSettings = m_EditTextSettings;
        }

        private static SpinEdit Bounded(SpinEdit edit, int minimum, int maximum)
        {
            edit.Properties.MinValue = minimum;
            edit.Properties.MaxValue = maximum;
            return edit;
        }

        private void Row(string label, Control edit, ref int top)
        {
            if (!string.IsNullOrEmpty(label))
            {
                Controls.Add(new LabelControl { Text = label, Location = new Point(12, top + 3), AutoSize = true });
            }
            edit.Location = new Point(string.IsNullOrEmpty(label) ? 12 : 170, top);
            edit.Width = edit is CheckEdit ? 330 : 80;
            Controls.Add(edit);
            top += 28;
        }

        private SimpleButton Button(string text, int left, int top, EventHandler click)
        {
            var button = new SimpleButton { Text = text, Location = new Point(left, top + 8), Size = new Size(80, 25) };
            button.Click += click;
            Controls.Add(button);
            return button;
        }
    }
}
