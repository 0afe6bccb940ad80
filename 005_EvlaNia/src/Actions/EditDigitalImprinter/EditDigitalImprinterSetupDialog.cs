// The setup screen EditDigitalImprinterSettings.Setup opens, in its plainest working form: the controls for
// what the settings class reads and writes, with OK and Cancel. The imprint and QR texts are edited one
// formula item a line; colours as HTML names or #RRGGBB; locations and font style by their enum names.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.EditDigitalImprinter
{
    public class EditDigitalImprinterSetupDialog : XtraForm
    {
        private readonly EditDigitalImprinterSettings m_Settings;
        private readonly TextEdit txtDescription = new TextEdit();
        private readonly TextEdit txtPages = new TextEdit();
        private readonly CheckEdit chkTopEdge = new CheckEdit();
        private readonly TextEdit txtTopEdgeCm = new TextEdit();
        private readonly TextEdit txtTopEdgeColor = new TextEdit();
        private readonly CheckEdit chkBottomEdge = new CheckEdit();
        private readonly TextEdit txtBottomEdgeCm = new TextEdit();
        private readonly TextEdit txtBottomEdgeColor = new TextEdit();
        private readonly MemoEdit txtImprintText = new MemoEdit();
        private readonly TextEdit txtTextLocation = new TextEdit();
        private readonly TextEdit txtTextTopMargin = new TextEdit();
        private readonly TextEdit txtTextLeftMargin = new TextEdit();
        private readonly TextEdit txtTextBottomMargin = new TextEdit();
        private readonly TextEdit txtTextRightMargin = new TextEdit();
        private readonly TextEdit txtTextFontFamily = new TextEdit();
        private readonly TextEdit txtTextFontSize = new TextEdit();
        private readonly TextEdit txtTextFontStyle = new TextEdit();
        private readonly TextEdit txtTextColor = new TextEdit();
        private readonly CheckEdit chkOutline = new CheckEdit();
        private readonly TextEdit txtOutlineColor = new TextEdit();
        private readonly MemoEdit txtQrText = new MemoEdit();
        private readonly TextEdit txtQrLocation = new TextEdit();
        private readonly TextEdit txtQrTopMargin = new TextEdit();
        private readonly TextEdit txtQrLeftMargin = new TextEdit();
        private readonly TextEdit txtQrBottomMargin = new TextEdit();
        private readonly TextEdit txtQrRightMargin = new TextEdit();
        private readonly TextEdit txtQrSize = new TextEdit();
        private readonly TextEdit txtQrColor = new TextEdit();

        public EditDigitalImprinterSetupDialog(AppSettings appSettings, EditDigitalImprinterSettings settings, string actionNumber, ServerInfo serverInfo,
            Guid workflowId, string workflowName, int jpegQuality, Field[] fields)
        {
            m_Settings = settings;
            Text = actionNumber + " " + settings.Label + " - Setup";
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, AutoScroll = true };
            table.Controls.Add(new LabelControl { Text = "Description" });
            table.Controls.Add(txtDescription);
            table.Controls.Add(new LabelControl { Text = "Pages" });
            table.Controls.Add(txtPages);
            chkTopEdge.Text = "TopEdge";
            table.Controls.Add(new LabelControl());
            table.Controls.Add(chkTopEdge);
            table.Controls.Add(new LabelControl { Text = "TopEdgeCm" });
            table.Controls.Add(txtTopEdgeCm);
            table.Controls.Add(new LabelControl { Text = "TopEdgeColor" });
            table.Controls.Add(txtTopEdgeColor);
            chkBottomEdge.Text = "BottomEdge";
            table.Controls.Add(new LabelControl());
            table.Controls.Add(chkBottomEdge);
            table.Controls.Add(new LabelControl { Text = "BottomEdgeCm" });
            table.Controls.Add(txtBottomEdgeCm);
            table.Controls.Add(new LabelControl { Text = "BottomEdgeColor" });
            table.Controls.Add(txtBottomEdgeColor);
            table.Controls.Add(new LabelControl { Text = "ImprintText" });
            table.Controls.Add(txtImprintText);
            table.Controls.Add(new LabelControl { Text = "TextLocation" });
            table.Controls.Add(txtTextLocation);
            table.Controls.Add(new LabelControl { Text = "TextTopMargin" });
            table.Controls.Add(txtTextTopMargin);
            table.Controls.Add(new LabelControl { Text = "TextLeftMargin" });
            table.Controls.Add(txtTextLeftMargin);
            table.Controls.Add(new LabelControl { Text = "TextBottomMargin" });
            table.Controls.Add(txtTextBottomMargin);
            table.Controls.Add(new LabelControl { Text = "TextRightMargin" });
            table.Controls.Add(txtTextRightMargin);
            table.Controls.Add(new LabelControl { Text = "TextFontFamily" });
            table.Controls.Add(txtTextFontFamily);
            table.Controls.Add(new LabelControl { Text = "TextFontSize" });
            table.Controls.Add(txtTextFontSize);
            table.Controls.Add(new LabelControl { Text = "TextFontStyle" });
            table.Controls.Add(txtTextFontStyle);
            table.Controls.Add(new LabelControl { Text = "TextColor" });
            table.Controls.Add(txtTextColor);
            chkOutline.Text = "Outline";
            table.Controls.Add(new LabelControl());
            table.Controls.Add(chkOutline);
            table.Controls.Add(new LabelControl { Text = "OutlineColor" });
            table.Controls.Add(txtOutlineColor);
            table.Controls.Add(new LabelControl { Text = "QrText" });
            table.Controls.Add(txtQrText);
            table.Controls.Add(new LabelControl { Text = "QrLocation" });
            table.Controls.Add(txtQrLocation);
            table.Controls.Add(new LabelControl { Text = "QrTopMargin" });
            table.Controls.Add(txtQrTopMargin);
            table.Controls.Add(new LabelControl { Text = "QrLeftMargin" });
            table.Controls.Add(txtQrLeftMargin);
            table.Controls.Add(new LabelControl { Text = "QrBottomMargin" });
            table.Controls.Add(txtQrBottomMargin);
            table.Controls.Add(new LabelControl { Text = "QrRightMargin" });
            table.Controls.Add(txtQrRightMargin);
            table.Controls.Add(new LabelControl { Text = "QrSize" });
            table.Controls.Add(txtQrSize);
            table.Controls.Add(new LabelControl { Text = "QrColor" });
            table.Controls.Add(txtQrColor);
            var btnOK = new SimpleButton { Text = "OK" };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            table.Controls.Add(btnOK);
            table.Controls.Add(btnCancel);
            Controls.Add(table);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Display(settings);
        }

        private void Display(EditDigitalImprinterSettings settings)
        {
            txtDescription.Text = settings.Description;
            txtPages.Text = Convert.ToString(settings.Pages);
            chkTopEdge.Checked = settings.TopEdge;
            txtTopEdgeCm.Text = settings.TopEdgeCm.ToString(CultureInfo.InvariantCulture);
            txtTopEdgeColor.Text = ColorTranslator.ToHtml(settings.TopEdgeColor);
            chkBottomEdge.Checked = settings.BottomEdge;
            txtBottomEdgeCm.Text = settings.BottomEdgeCm.ToString(CultureInfo.InvariantCulture);
            txtBottomEdgeColor.Text = ColorTranslator.ToHtml(settings.BottomEdgeColor);
            txtImprintText.Text = string.Join("\r\n", settings.ImprintText);
            txtTextLocation.Text = settings.TextLocation.ToString();
            txtTextTopMargin.Text = settings.TextTopMargin;
            txtTextLeftMargin.Text = settings.TextLeftMargin;
            txtTextBottomMargin.Text = settings.TextBottomMargin;
            txtTextRightMargin.Text = settings.TextRightMargin;
            txtTextFontFamily.Text = settings.TextFontFamily;
            txtTextFontSize.Text = settings.TextFontSize.ToString(CultureInfo.InvariantCulture);
            txtTextFontStyle.Text = settings.TextFontStyle.ToString();
            txtTextColor.Text = ColorTranslator.ToHtml(settings.TextColor);
            chkOutline.Checked = settings.Outline;
            txtOutlineColor.Text = ColorTranslator.ToHtml(settings.OutlineColor);
            txtQrText.Text = string.Join("\r\n", settings.QrText);
            txtQrLocation.Text = settings.QrLocation.ToString();
            txtQrTopMargin.Text = settings.QrTopMargin;
            txtQrLeftMargin.Text = settings.QrLeftMargin;
            txtQrBottomMargin.Text = settings.QrBottomMargin;
            txtQrRightMargin.Text = settings.QrRightMargin;
            txtQrSize.Text = settings.QrSize.ToString(CultureInfo.InvariantCulture);
            txtQrColor.Text = ColorTranslator.ToHtml(settings.QrColor);
        }

        private void Save(EditDigitalImprinterSettings settings)
        {
            settings.Description = txtDescription.Text.Trim();
            settings.Pages = Convert.ToInt32(txtPages.Text.Trim());
            settings.TopEdge = chkTopEdge.Checked;
            settings.TopEdgeCm = float.Parse(txtTopEdgeCm.Text.Trim(), CultureInfo.InvariantCulture);
            settings.TopEdgeColor = ColorTranslator.FromHtml(txtTopEdgeColor.Text.Trim());
            settings.BottomEdge = chkBottomEdge.Checked;
            settings.BottomEdgeCm = float.Parse(txtBottomEdgeCm.Text.Trim(), CultureInfo.InvariantCulture);
            settings.BottomEdgeColor = ColorTranslator.FromHtml(txtBottomEdgeColor.Text.Trim());
            settings.ImprintText = txtImprintText.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            settings.TextLocation = (System.Drawing.ContentAlignment)Enum.Parse(typeof(System.Drawing.ContentAlignment), txtTextLocation.Text.Trim());
            settings.TextTopMargin = txtTextTopMargin.Text.Trim();
            settings.TextLeftMargin = txtTextLeftMargin.Text.Trim();
            settings.TextBottomMargin = txtTextBottomMargin.Text.Trim();
            settings.TextRightMargin = txtTextRightMargin.Text.Trim();
            settings.TextFontFamily = txtTextFontFamily.Text.Trim();
            settings.TextFontSize = float.Parse(txtTextFontSize.Text.Trim(), CultureInfo.InvariantCulture);
            settings.TextFontStyle = (System.Drawing.FontStyle)Enum.Parse(typeof(System.Drawing.FontStyle), txtTextFontStyle.Text.Trim());
            settings.TextColor = ColorTranslator.FromHtml(txtTextColor.Text.Trim());
            settings.Outline = chkOutline.Checked;
            settings.OutlineColor = ColorTranslator.FromHtml(txtOutlineColor.Text.Trim());
            settings.QrText = txtQrText.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            settings.QrLocation = (System.Drawing.ContentAlignment)Enum.Parse(typeof(System.Drawing.ContentAlignment), txtQrLocation.Text.Trim());
            settings.QrTopMargin = txtQrTopMargin.Text.Trim();
            settings.QrLeftMargin = txtQrLeftMargin.Text.Trim();
            settings.QrBottomMargin = txtQrBottomMargin.Text.Trim();
            settings.QrRightMargin = txtQrRightMargin.Text.Trim();
            settings.QrSize = float.Parse(txtQrSize.Text.Trim(), CultureInfo.InvariantCulture);
            settings.QrColor = ColorTranslator.FromHtml(txtQrColor.Text.Trim());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
            try
            {
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }
    }
}
