/*
 * Switches the document and page navigation buttons of the dialog's toolbar between a single row
 * of large icon buttons and a compact grid of small buttons, depending on how wide the left split
 * panel is. ResizeRibbon decides each group's mode, places its buttons through LargeButton or
 * SmallButton and slides every later control sideways by m_LargeSmallDifference. The document
 * group is handled before the page group, because the page group's decision and positions depend
 * on the document group's new mode and shifted controls.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using EvlaNia.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaNia.Actions.EditVrs
{
    public partial class EditVrsSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Does nothing until the layout fields are set, and only moves controls when a group's
        /// mode actually changes, so repeated calls at the same width leave the layout untouched.
        /// </summary>
        void ResizeRibbon()
        {
            if (m_SmallOffset == null)
                return;
            {
                // Large document buttons need the panel to reach past m_LineEndRight by the extra
                // width the large layout takes.
                bool largeButtons = splitSettings.Panel1.Right > m_LineEndRight + m_LargeSmallDifference;
                if (largeButtons != m_LargeDocumentButtons)
                {
                    m_LargeDocumentButtons = largeButtons;

                    int left = lineDocumentStart.Right;
                    int shift;
                    int shiftOffset = m_SmallOffset[0];
                    // In large mode the five buttons sit in one row at m_LineTop[0], each placed
                    // m_SmallOffset[0] to the right of the previous button's Right, so each
                    // placement relies on the one before it.
                    if (largeButtons)
                    {
                        LargeButton(btnDocumentFirst, new Point(left + shiftOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.DocFirst_32);
                        LargeButton(btnDocumentPrevious, new Point(btnDocumentFirst.Right + shiftOffset, m_LineTop[0]), btnDocumentPreviousLarge.Size, Resources.DocPrevious_32);
                        LargeButton(btnDocumentNext, new Point(btnDocumentPrevious.Right + shiftOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.DocNext_32);
                        LargeButton(btnDocumentLast, new Point(btnDocumentNext.Right + shiftOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.DocLast_32);
                        LargeButton(btnDocumentGoTo, new Point(btnDocumentLast.Right + shiftOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.DocGoTo_32);
                        shift = m_LargeSmallDifference;
                    }
                    else
                    {
                        // In small mode the buttons form two columns: previous, next and go-to
                        // fill rows 0–2 of the first column, and first and last fill rows 0–1 of
                        // the second.
                        SmallButton(btnDocumentPrevious, new Point(left + m_SmallOffset[0], m_LineTop[0]), m_SmallSize[0], Resources.DocPrevious_16);
                        SmallButton(btnDocumentNext, new Point(left + m_SmallOffset[0], m_LineTop[1]), m_SmallSize[0], Resources.DocNext_16);
                        SmallButton(btnDocumentGoTo, new Point(left + m_SmallOffset[0], m_LineTop[2]), m_SmallSize[0], Resources.DocGoTo_16);
                        SmallButton(btnDocumentFirst, new Point(left + m_SmallOffset[1], m_LineTop[0]), m_SmallSize[1], Resources.DocFirst_16);
                        SmallButton(btnDocumentLast, new Point(left + m_SmallOffset[1], m_LineTop[1]), m_SmallSize[1], Resources.DocLast_16);
                        shift = -m_LargeSmallDifference;
                    }

                    // Every control to the right of the document buttons, including the page
                    // group, moves by the same amount so the gaps between groups are kept; a
                    // control missing from this list would stay put and overlap.
                    foreach (Control c in new Control[]{ lineDocumentSmall,
                        btnPagePrevious, btnPageNext, btnPageGoTo, btnPageFirst, btnPageLast, grpPage, linePage,
                        btnColorModeBW, btnColorModeColor, btnColorModeDetect, grpMode, lineColorMode,
                        btnDeskew, btnCrop, btnEdgeCleanup, btnHoleFill, btnBlankDelete, grpCorrections, lineCorrections,
                        btnAutoRotate, btnRotateLeft, btnRotateRight, btnRotate180, grpRotate, lineRotate})
                        c.Location = new Point(c.Left + shift, c.Top);

                    // The document group's width follows the separator that has just been moved.
                    grpDocument.Size = new Size(lineDocumentSmall.Left - 1, grpDocument.Height);
                }
            }

            {
                // Page buttons can only be large while the document buttons are large; if the
                // document group has just become small, this forces the page group small as well.
                bool largeButtons = m_LargeDocumentButtons;
                // When the page buttons are small, switching them to large will push lineRotate
                // right by m_LargeSmallDifference, so that extra width is required up front. For
                // example, with a difference of 40 and lineRotate.Right at 600, the switch needs
                // Panel1.Right above 640. Afterwards lineRotate.Right is 640, so staying large
                // needs the same 640.
                if (largeButtons)
                    largeButtons = m_LargePageButtons ? splitSettings.Panel1.Right > lineRotate.Right : splitSettings.Panel1.Right > lineRotate.Right + m_LargeSmallDifference;
                if (largeButtons != m_LargePageButtons)
                {
                    m_LargePageButtons = largeButtons;

                    // Reads lineDocumentSmall after the document block may have shifted it.
                    int left = lineDocumentSmall.Right;
                    int shift;
                    int shiftOffset = m_SmallOffset[0];
                    if (largeButtons)
                    {
                        LargeButton(btnPageFirst, new Point(left + shiftOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.PageFirst_32);
                        LargeButton(btnPagePrevious, new Point(btnPageFirst.Right + shiftOffset, m_LineTop[0]), btnDocumentPreviousLarge.Size, Resources.PagePrevious_32);
                        LargeButton(btnPageNext, new Point(btnPagePrevious.Right + shiftOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.PageNext_32);
                        LargeButton(btnPageLast, new Point(btnPageNext.Right + shiftOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.PageLast_32);
                        LargeButton(btnPageGoTo, new Point(btnPageLast.Right + shiftOffset, m_LineTop[0]), btnDocumentFirstLarge.Size, Resources.PageGoTo_32);
                        shift = m_LargeSmallDifference;
                    }
                    else
                    {
                        SmallButton(btnPagePrevious, new Point(left + m_SmallOffset[0], m_LineTop[0]), m_SmallSize[0], Resources.PagePrevious_16);
                        SmallButton(btnPageNext, new Point(left + m_SmallOffset[0], m_LineTop[1]), m_SmallSize[0], Resources.PageNext_16);
                        SmallButton(btnPageGoTo, new Point(left + m_SmallOffset[0], m_LineTop[2]), m_SmallSize[0], Resources.PageGoTo_16);
                        SmallButton(btnPageFirst, new Point(left + m_SmallOffset[1], m_LineTop[0]), m_SmallSize[1], Resources.PageFirst_16);
                        SmallButton(btnPageLast, new Point(left + m_SmallOffset[1], m_LineTop[1]), m_SmallSize[1], Resources.PageLast_16);
                        shift = -m_LargeSmallDifference;
                    }

                    foreach (Control c in new Control[]{ linePage,
                        btnColorModeBW, btnColorModeColor, btnColorModeDetect, grpMode, lineColorMode,
                        btnDeskew, btnCrop, btnEdgeCleanup, btnHoleFill, btnBlankDelete, grpCorrections, lineCorrections,
                        btnAutoRotate, btnRotateLeft, btnRotateRight, btnRotate180, grpRotate, lineRotate})
                        c.Location = new Point(c.Left + shift, c.Top);

                    // For example, with linePage.Left at 300 and lineDocumentSmall.Right at 120,
                    // the page group is 178 wide.
                    grpPage.Size = new Size(linePage.Left - lineDocumentSmall.Right - 2, grpPage.Height);
                }
            }
        }

        /// <summary>
        /// Shows the image centred in the button with text options turned off.
        /// </summary>
        void LargeButton(DevExpress.XtraEditors.SimpleButton button, Point location, Size size, Image image)
        {
            button.Location = location;
            button.Size = size;
            button.ImageOptions.Image = image;
            button.Appearance.Options.UseTextOptions = false;
            button.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        }

        /// <summary>
        /// Puts the image at the top centre and turns text options on with near horizontal
        /// alignment.
        /// </summary>
        void SmallButton(DevExpress.XtraEditors.SimpleButton button, Point location, Size size, Image image)
        {
            button.Location = location;
            button.Size = size;
            button.ImageOptions.Image = image;
            button.Appearance.Options.UseTextOptions = true;
            button.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            button.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only if the form created one, and it is released
            // only when disposing is true, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
