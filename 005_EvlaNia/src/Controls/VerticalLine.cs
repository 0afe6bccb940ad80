/*
 * Draws a vertical line through the centre of the control. A bordered panel is placed at half the
 * width, and a borderless picture edit inside it, with its back colour matched to this control,
 * fills the panel's interior.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using System.Drawing;

namespace EvlaNia.Controls
{
    public class VerticalLine : XtraUserControl
    {
        private IContainer components;
        private PanelControl panelControl;
        private PictureEdit barBackground;

        public VerticalLine()
        {
            InitializeComponent();

            // Syncs the picture colour once now, and again on every look-and-feel change.
            lookAndFeel_StyleChanged(null, null);
            LookAndFeel.StyleChanged += lookAndFeel_StyleChanged;
            CenterLine();
        }

        private void VerticalLine_SizeChanged(object sender, EventArgs e)
        {
            CenterLine();
        }

        private void CenterLine()
        {
            // The panel reaches 10 pixels beyond the top and bottom, so its top and bottom edges
            // lie outside the control; at height 150 it spans -10 to 160.
            panelControl.Location = new Point(Width / 2, -10);
            panelControl.Height = Height + 20;
        }

        private void lookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            barBackground.Properties.Appearance.BackColor = BackColor;
            barBackground.Properties.Appearance.Options.UseBackColor = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panelControl = new PanelControl();
            barBackground = new PictureEdit();
            ((ISupportInitialize)panelControl).BeginInit();
            panelControl.SuspendLayout();
            ((ISupportInitialize)barBackground.Properties).BeginInit();
            SuspendLayout();
            //
            // panelControl
            //
            panelControl.Controls.Add(barBackground);
            panelControl.Location = new Point(0, -10);
            panelControl.Name = "panelControl";
            panelControl.Size = new Size(115, 170);
            panelControl.TabIndex = 0;
            //
            // barBackground
            //
            barBackground.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            barBackground.EditValue = Properties.Resources.Background;
            barBackground.Location = new Point(1, 0);
            barBackground.Name = "barBackground";
            barBackground.Properties.AllowFocused = false;
            barBackground.Properties.BorderStyle = BorderStyles.NoBorder;
            barBackground.Size = new Size(115, 170);
            barBackground.TabIndex = 1;
            //
            // VerticalLine
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelControl);
            Name = "VerticalLine";
            Size = new Size(409, 150);
            SizeChanged += VerticalLine_SizeChanged;
            ((ISupportInitialize)panelControl).EndInit();
            panelControl.ResumeLayout(false);
            ((ISupportInitialize)barBackground.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
