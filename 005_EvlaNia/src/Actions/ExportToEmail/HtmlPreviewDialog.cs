/*
 * Shows a block of HTML read-only in a resizable modal window with a single Close button. The
 * constructor stores the settings and the markup. The Load handler frames the browser inside a
 * disabled memo edit, applies the saved window settings and then hands the markup to the browser.
 * The Close button is both the accept and the cancel button, so Enter and Escape also close the
 * window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Actions.ExportToEmail
{
    public class HtmlPreviewDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        private readonly string      m_HtmlMessage;

        private System.ComponentModel.IContainer components;
        private SimpleButton btnCancel;
        private WebBrowser   txtHtmlMessage;
        private MemoEdit     lblBorder;

        public HtmlPreviewDialog(AppSettings appSettings, string htmlMessage)
        {
            InitializeComponent();
            
            Opacity = 0;

            m_AppSettings = appSettings;
            m_HtmlMessage = htmlMessage;
        }

        private void HtmlPreviewDialog_Load(object sender, EventArgs e)
        {
            // Insets the browser one pixel inside the memo edit's border: a memo at (12,12) sized
            // 560x400 gives a browser at (13,13) sized 558x398.
            txtHtmlMessage.Location = new Point(lblBorder.Location.X + 1, lblBorder.Location.Y + 1);
            txtHtmlMessage.Size     = new Size(lblBorder.Size.Width - 2, lblBorder.Size.Height - 2);
            
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 1000, 750, true);

            txtHtmlMessage.Navigate("about:blank");
            if (null != txtHtmlMessage.Document)
            {
                txtHtmlMessage.Document.Write(string.Empty);
            }
            txtHtmlMessage.DocumentText = m_HtmlMessage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.txtHtmlMessage = new System.Windows.Forms.WebBrowser();
            this.lblBorder = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBorder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(487, 426);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Close";
            // 
            // txtHtmlMessage
            // 
            this.txtHtmlMessage.AllowWebBrowserDrop = false;
            this.txtHtmlMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHtmlMessage.IsWebBrowserContextMenuEnabled = false;
            this.txtHtmlMessage.Location = new System.Drawing.Point(13, 13);
            this.txtHtmlMessage.MinimumSize = new System.Drawing.Size(20, 20);
            this.txtHtmlMessage.Name = "txtHtmlMessage";
            this.txtHtmlMessage.Size = new System.Drawing.Size(558, 398);
            this.txtHtmlMessage.TabIndex = 1;
            this.txtHtmlMessage.TabStop = false;
            // 
            // lblBorder
            // 
            this.lblBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBorder.Enabled = false;
            this.lblBorder.Location = new System.Drawing.Point(12, 12);
            this.lblBorder.Name = "lblBorder";
            this.lblBorder.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.lblBorder.Size = new System.Drawing.Size(560, 400);
            this.lblBorder.TabIndex = 0;
            this.lblBorder.TabStop = false;
            // 
            // HtmlPreviewDialog
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.txtHtmlMessage);
            this.Controls.Add(this.lblBorder);
            this.Controls.Add(this.btnCancel);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.Name = "HtmlPreviewDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Html Preview";
            this.Load += new System.EventHandler(this.HtmlPreviewDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lblBorder.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
