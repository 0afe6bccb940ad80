/*
 * Handles the barcode setup dialog's deskew-mode choice, its resize layout and its disposal.
 * Choosing the first deskew mode enables the skew tolerance controls, and resizing fits the
 * viewer, settings, page image and scroll area to the split panel.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

#endregion

namespace EvlaNia.Actions.Extract.Extract.Barcode;

public partial class ExtractRuleExtractBarcodeSetupDialog : XtraForm
{
    private void lstDeskewMode_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Any index other than 0 disables these controls, including -1 when nothing is selected.
        foreach (Control control in new Control[] { lblSkewTolerance, tipSkewTolerance, lstSkewTolerance })
            control.Enabled = lstDeskewMode.SelectedIndex == 0;
    }

    private void ExtractRuleExtractBarcodeSetupDialog_SizeChanged(object sender, EventArgs e)
    {
        // Both groups share one height measured from the viewer's top.
        grpViewer.Height = grpSettings.Height = splitSettings.Height - grpViewer.Top;
        grpViewer.Width = splitSettings.Panel1.Width;
        imgPage.Height = grpViewer.Height - imgPage.Top - 2;
        // This keeps a 1-pixel margin on each side of the image.
        imgPage.Left = 1;
        imgPage.Width = grpViewer.Width - 2;
        xtraScrollableControl1.Height= grpSettings.Height- xtraScrollableControl1.Top-1;
    }

    protected override void Dispose(bool disposing)
    {
        // The null check guards the container before the base form is released.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }
}
