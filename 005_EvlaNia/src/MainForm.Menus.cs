/*
 * Menu and ribbon event handlers for the main form. Numbered buttons pass a fixed slot index to
 * SelectServer, ForgetServer or OpenDatabase. The database button opens slot 0, or falls through
 * to the setup dialog when no database names are known. The rest keeps the ribbon page in step
 * with the mode tab, shows memory figures in the status bar, draws a divider in the workflow list
 * and disposes designer components.
 */
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaNia
{
    public partial class MainForm : EvlaNia.Controls.RibbonFormWithStatusBar
    {
        /// <summary>
        /// Each select-server handler passes only its own slot number, here 6, to SelectServer.
        /// </summary>
        private void btnSelectServer6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectServer(6);
        }

        private void btnSelectServer7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectServer(7);
        }

        private void btnSelectServer8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectServer(8);
        }

        private void btnSelectServer9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectServer(9);
        }

        /// <summary>
        /// Each forget-server handler passes its slot number, from 0 to 9, to ForgetServer.
        /// </summary>
        private void btnForgetServer0_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ForgetServer(0);
        }

        private void btnForgetServer1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ForgetServer(1);
        }

        private void btnForgetServer2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ForgetServer(2);
        }

        private void btnForgetServer3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ForgetServer(3);
        }

        private void btnForgetServer4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ForgetServer(4);
        }

        private void btnForgetServer5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ForgetServer(5);
        }

        private void btnForgetServer6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ForgetServer(6);
        }

        private void btnForgetServer7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ForgetServer(7);
        }

        private void btnForgetServer8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ForgetServer(8);
        }

        private void btnForgetServer9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ForgetServer(9);
        }

        private void btnServerDb_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // With an empty m_DatabaseNames there is no slot 0 to open. So it raises the setup
            // button's click instead, which runs btnOpenDbSetup_ItemClick and shows the selection
            // dialog.
            if (m_DatabaseNames.Length == 0)
            {
                btnOpenDbSetup.PerformClick();
            }
            else
            {
                OpenDatabase(0);
            }
        }

        private void btnOpenDbSetup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The dialog gets the current settings and server info, and the using block disposes
            // it once the modal call returns.
            using (var dlg = new DatabaseSelectDialog(m_AppSettings, m_ServerInfo))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    // A database is opened only when the dialog closes with OK. It is opened by
                    // the chosen name, not by a slot index.
                    OpenDatabase(dlg.DatabaseName);
                }
            }
        }

        /// <summary>
        /// Each select-database handler passes its slot index, from 0 to 9, to OpenDatabase.
        /// </summary>
        private void btnSelectDatabase0_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenDatabase(0);
        }

        private void btnSelectDatabase1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenDatabase(1);
        }

        private void btnSelectDatabase2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenDatabase(2);
        }

        private void btnSelectDatabase3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenDatabase(3);
        }

        private void btnSelectDatabase4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenDatabase(4);
        }

        private void btnSelectDatabase5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenDatabase(5);
        }

        private void btnSelectDatabase6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenDatabase(6);
        }

        private void btnSelectDatabase7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenDatabase(7);
        }

        private void btnSelectDatabase8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenDatabase(8);
        }

        private void btnSelectDatabase9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenDatabase(9);
        }

        private void tabMode_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Tab and ribbon indices are offset by one: tab page 1 selects ribbon page 0, and tab
            // page 3 selects ribbon page 2.
            ribbonControl.SelectedPage = ribbonControl.Pages[tabMode.SelectedTabPageIndex - 1];
        }

        /// <summary>
        /// Formats both byte counts with Utilities.FormatSize and writes them into the two status
        /// bar captions.
        /// </summary>
        public void RefreshMemory(long memoryUsed, long peakMemoryUsed)
        {
            txtMemoryInUse.Caption = Utilities.FormatSize(memoryUsed);
            txtPeakMemory.Caption = Utilities.FormatSize(peakMemoryUsed);

            // Kleiner Hack, um das Size Grip zum Neuberechnen anzuregen
            ribbonStatusBar.ShowSizeGrip = false;
            ribbonStatusBar.ShowSizeGrip = true;
        }

        private void btnServerMonitoring_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var dlg = new MonitoringDialog(m_AppSettings, m_ServerInfo))
            {
                // Shows monitoring modally; the dialog result is not used.
                dlg.ShowDialog();
            }
        }

        private void txtWorkflows_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            // A divider is drawn only when the list holds more than ten items. With 12 items, the
            // line goes under item index 9, the tenth entry, separating the first ten from the
            // rest.
            if (10 < txtWorkflows.Items.Count)
            {
                var itemInfo = e.GetItemInfo() as DevExpress.XtraEditors.ViewInfo.BaseListBoxViewInfo.ItemInfo;
                if (9 == itemInfo.Index)
                {
                    // The default drawing runs first so the item text stays. The line is then
                    // drawn along the bottom edge, inset 2 pixels on the left and 3 on the right,
                    // in a default label's fore color. Setting Handled stops the control from
                    // painting the item again over it.
                    e.DefaultDraw();
                    e.Cache.DrawLine(new Pen(new LabelControl().ForeColor), new Point(e.Bounds.Left + 2, e.Bounds.Bottom - 1), new Point(e.Bounds.Right - 3, e.Bounds.Bottom - 1));
                    e.Handled = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose and only if the
            // container was created. The base class disposal always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
