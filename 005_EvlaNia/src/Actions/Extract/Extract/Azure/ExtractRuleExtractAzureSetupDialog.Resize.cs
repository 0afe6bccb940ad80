/*
 * Releases the dialog's components on disposal and, whenever the form is resized, stretches the
 * viewer and settings group boxes, the page image and the scroll area to fill the split container.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvlaNia.Controls;

namespace EvlaNia.Actions.Extract.Extract.Azure
{
    public partial class ExtractRuleExtractAzureSetupDialog : XtraForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ExtractRuleExtractAzureSetupDialog_SizeChanged(object sender, EventArgs eventArgs)
        {
            // Both group boxes share one height, the split height less the viewer's top offset.
            grpViewer.Height = grpSettings.Height = splitSettings.Height - grpViewer.Top;
            grpViewer.Width = splitSettings.Panel1.Width;
            // The image keeps a one-pixel inset inside the viewer.
            imgPage.Height = grpViewer.Height - imgPage.Top - 2;
            imgPage.Left = 1;
            imgPage.Width = grpViewer.Width - 2;
            xtraScrollableControl1.Height = grpSettings.Height - xtraScrollableControl1.Top - 1;
        }
    }
}
