/*
 * Shows one page bitmap inside a scrollable control and lets the user zoom, pan, measure, pick
 * colours and draw or move a rectangular selection, painting extract boxes, a highlight zone and
 * the selection over the image. Three coordinate spaces are in play: image pixels (Px), client
 * coordinates (Sc), where the image is scaled by m_ImageScale and offset by m_ImageLocationSc, and
 * centimetres or points converted through the image DPI. The scale-mode setters, the SetPage
 * overloads and SetImage all recompute the scale through SetImageScale, which then clamps the
 * image position with KeepImageInWindow; highlight changes also scroll the image so the highlight
 * stays visible. A mouse gesture follows a fixed order: MouseDown records a start point and takes
 * Capture, MouseMove updates the band or the pan offset, MouseUp commits, and the capture-changed
 * message in WndProc clears the drag state. Modifier keys swap the selected tool through
 * ChangeTool, and results leave the control only through events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvlaNia.Actions.Validate.Fields;
using EvlaNia.Controls.Events;
using EvlaNia.PdfLib;
using EvlaNia.PngLib;
using EvlaNia.Text;
using DevExpress.Utils;
using RaltaVik.Extensions;

namespace EvlaNia.Controls
{
    /// <summary>
    /// Does all of its own painting in OnPaint and skips the background pass, with DoubleBuffered
    /// switched on in the constructor.
    /// </summary>
    public class ImageViewer : DevExpress.XtraEditors.XtraScrollableControl
    {
        #region private constants

        private const int ZoomAreaBorderThickness = 1;
        /// <summary>
        /// The zoom and measure band uses this opaque blue for its border and the same blue at
        /// alpha 50 for its fill, so the image stays visible under the band.
        /// </summary>
        private readonly Color ColorZoomAreaBorder = Color.FromArgb(0, 130, 227);
        private readonly Color ColorZoomAreaBackground = Color.FromArgb(50, 0, 130, 227);
        private readonly Color ColorHighlightBorder = Color.FromArgb(68, 118, 176);
        private readonly Color ColorTextSelectionAreaBorder = Color.FromArgb(247, 110, 0);
        /// <summary>
        /// A public field, so a host can change the width of the selection border drawn in Validate
        /// mode.
        /// </summary>
        public int TextSelectionAreaBorderThickness = 2;
        private readonly Color ColorEditSelectionAreaBorder = Color.FromArgb(243, 22, 20);
        /// <summary>
        /// Controls two things: the inflation of the highlight rectangle that forms its tinted
        /// frame, and the margin that KeepHighlightInWindow keeps visible around the highlight.
        /// </summary>
        private const int HighlightBorderThickness = 5;
        public int EditSelectionAreaBorderThickness = 1;

        #endregion

        #region private data memebers

        /// <summary>
        /// Colour of the 2-pixel pen used to outline each extract rectangle.
        /// </summary>
        public Color ExtractsColor = Color.Violet;
        private ScaleMode m_ScaleMode;
        /// <summary>
        /// Used only in FontSize scale mode, where scale = fontSize / 10 * screen DpiX / image Dpi;
        /// for example 12 / 10 * 96 / 300 = 0.384.
        /// </summary>
        private int m_FontSize = 12;
        public bool AllowTooltip = true;
        /// <summary>
        /// Set to null by ClearPage, and while it is null GetSelectionPx returns an empty
        /// rectangle.
        /// </summary>
        private string m_ImageId = string.Empty;
        private float m_ImageScale = 1.0f;
        /// <summary>
        /// Top-left corner of the drawn image in client coordinates; 10 is the margin used
        /// throughout the control for fitted and reset positions.
        /// </summary>
        private Point m_ImageLocationSc = new Point(10, 10);
        private Color m_EraseColor = Color.White;
        /// <summary>
        /// Scaled image size in client pixels; only SetImageScale recomputes it, so it is stale
        /// until that method runs after a scale or image change.
        /// </summary>
        private Size m_ImageSizeSc;
        /// <summary>
        /// Image location saved when a pan starts; each pan move is computed from this value plus
        /// the total mouse delta, so rounding does not build up.
        /// </summary>
        private Point m_MoveImageLocationSc;
        /// <summary>
        /// Start point of the current drag, shared by the zoom and measure band, the pan and the
        /// select tools.
        /// </summary>
        private Point m_SelectionStartSc;
        /// <summary>
        /// The size can be negative while dragging up or to the left; NormalizedRectSc turns it
        /// into a positive rectangle.
        /// </summary>
        private Size m_SelectionSizeSc;
        /// <summary>
        /// Live rubber band of the select tools in client coordinates, valid only while a new
        /// selection is being drawn.
        /// </summary>
        private Rectangle m_SelectionAreaSc;
        /// <summary>
        /// The committed lasso selection in image pixels; it is also the rectangle that moves when
        /// the user drags an existing selection.
        /// </summary>
        private Rectangle m_UndoSelectionPx;
        /// <summary>
        /// Location of the selection when a move began; each move offset is applied to this value,
        /// not to the previous position.
        /// </summary>
        private Point m_SelectionStartMovePx;
        /// <summary>
        /// Parallel to m_WordGroups when the WordGroups setter filled both; the hover tooltip is
        /// built only while the two arrays have the same length.
        /// </summary>
        private Rectangle[] m_ExtractsPx = new Rectangle[] {};
        private WordGroup[] m_WordGroups = new WordGroup[] {};
        /// <summary>
        /// True while an existing selection is being dragged; WndProc clears it when capture ends.
        /// </summary>
        private bool m_Moving;
        /// <summary>
        /// m_SelectedTool is the tool the user chose; m_ActualTool is the tool in effect after the
        /// Ctrl and Shift overrides applied by ChangeTool.
        /// </summary>
        private ToolType m_SelectedTool;
        private ToolType m_ActualTool;
        /// <summary>
        /// One cursor per ToolType value, indexed by the enum's integer value, so the constructor
        /// and ActualTool assume the values run 0 to n-1.
        /// </summary>
        private readonly CursorData[] m_ToolCursor;
        private CursorData m_CursorPanning;
        public EditMode EditMod;
        private bool m_EraseAuto;
        private SelectionType m_SelectionType;
        /// <summary>
        /// Highlight zone in centimetres; every use converts it to pixels with the current image
        /// DPI.
        /// </summary>
        private RectangleF m_HighlightCm;
        private SelectMode m_SelectMode;
        /// <summary>
        /// Collects the text of the extracts under the cursor at the last hover; RightClick passes
        /// that text out.
        /// </summary>
        private Block m_Tooltip = new Block();
        /// <summary>
        /// At design time no cursor is assigned, so the designer never depends on the cursor
        /// resources.
        /// </summary>
        private readonly bool m_DesignMode;
        private Validity m_Valid;
        /// <summary>
        /// m_CtrlDown holds 0 or 1 and m_ShiftDown holds 0 or 2, so their sum names the
        /// combination: 1 is Ctrl, 2 is Shift, 3 is both.
        /// </summary>
        private int m_CtrlDown;
        private int m_ShiftDown;
        public bool ToolSelectText;
        /// <summary>
        /// 533 is 0x0215, the Win32 WM_CAPTURECHANGED message, which WndProc uses to end every drag
        /// gesture.
        /// </summary>
        private const int WmCaptureChanged = 533;
        #endregion

        #region events

        /// <summary>
        /// Raised through OnClicked when a zoom drag covers less than 4 pixels in both directions,
        /// so the drag counts as a plain click.
        /// </summary>
        public event EventHandler Click;
        public event EventHandler FitReleased;
        public event ToolChangedEventHandler ToolChanged;
        public event ColorSelectedEventHandler ColorSelected;
        public event ColorChangedEventHandler ColorChanged;
        public event ScaleChangedEventHandler ScaleChanged;
        public event ClickEventHandler MoveStarted;
        public event ClickEventHandler Moving;
        public event EventHandler Moved;
        public event EventHandler Panned;
        public event EventHandler Zoomed;
        public event SelectionEventHandler SelectionChanged;
        public event ClickEventHandler RightClick;
        /// <summary>
        /// The base MouseWheel is subscribed in the constructor and raised again here, carrying
        /// only the wheel delta, and only while the control is enabled.
        /// </summary>
        public new event MouseEventHandler MouseWheel;
        public event EventHandler MouseDoubleClick;

        #endregion events

        #region public properties

        /// <summary>
        /// The control owns this bitmap: SetImage, SetPage and ClearPage dispose the previous one
        /// before they replace it.
        /// </summary>
        public SdkBitmap Image { get; private set; }

        public ColorMode ImageColor { get; private set; }

        /// <summary>
        /// Write-only wrapper, so every scale change made through it raises ScaleChanged; code that
        /// writes m_ImageScale directly would raise nothing.
        /// </summary>
        private float ImageScale
        {
            set
            {
                m_ImageScale = value;
                OnScaleChanged(m_ImageScale);
            }
        }

        /// <summary>
        /// Returns an empty size while no image is loaded.
        /// </summary>
        public Size ImageSizePx
        {
            get { return  Image?.SizePx ?? default(Size); }
        }

        public float OriginalDpi
        {
            get { return Image?.OriginalDpi ?? 0F; }
        }

        public float ImageDpi
        {
            get { return Image?.Dpi ?? 0F; }
        }

        /// <summary>
        /// Converts pixels to centimetres with px * 2.54 / dpi; for example 2480 px at 300 dpi
        /// gives about 21.0 cm.
        /// </summary>
        public SizeF ImageSizeCm
        {
            get
            {
                return Image != null
                    ? new SizeF((Image.WidthPx * 2.54F) / ImageDpi, (Image.HeightPx * 2.54F) / ImageDpi)
                    : new SizeF();
            }
        }

        /// <summary>
        /// Converts each group's point rectangle to image pixels, keeps the groups in parallel for
        /// the hover tooltip, and scrolls the first extract into view unless a selection move is in
        /// progress.
        /// </summary>
        public WordGroup[] WordGroups
        {
            set
            {
                m_ExtractsPx = this.RectanglesPx(value);
                m_WordGroups = value;
                if (value != null && !m_Moving && m_WordGroups.Length != 0)
                {
                    this.KeepHighlightInWindow(this.ToScreen(m_ExtractsPx[0]));
                }

                this.Invalidate();
            }
        }

        /// <summary>
        /// Keeps the input order, so index i of the result belongs to word group i, which the
        /// tooltip lookup in MouseMove depends on.
        /// </summary>
        private Rectangle[] RectanglesPx(WordGroup[] wordGroups)
        {
            return wordGroups.Select(wordGroup => this.RectanglePx(wordGroup.SourceInfo.RectanglePt)).ToArray();
        }

        /// <summary>
        /// Points are 1/72 inch; each edge is scaled to pixels and rounded half up, and width and
        /// height include both edge pixels. At 300 dpi, Left 72 pt maps to 300 px and Right 144 pt
        /// maps to 600 px, giving width 301.
        /// </summary>
        private Rectangle RectanglePx(RectangleF rectanglePt)
        {
            int left = (int)((rectanglePt.Left / 72F * this.ImageDpi) + 0.5F);
            int top = (int)((rectanglePt.Top / 72F * this.ImageDpi) + 0.5F);
            int right = (int)((rectanglePt.Right / 72F * this.ImageDpi) + 0.5F);
            int bottom = (int)((rectanglePt.Bottom / 72F * this.ImageDpi) + 0.5F);
            return new Rectangle(left, top, right - left + 1, bottom - top + 1);
        }

        /// <summary>
        /// Replaces the word groups with an empty array, so hover tooltips stay off unless the new
        /// array is also empty. The union of all rectangles is scrolled into view.
        /// </summary>
        public Rectangle[] ExtractsPx
        {
            set
            {
                m_ExtractsPx = value;
                m_WordGroups = new WordGroup[] {};

                if (value != null && !m_Moving && m_ExtractsPx.Length != 0)
                {
                    Rectangle combined = new Rectangle(m_ExtractsPx[0].Location, m_ExtractsPx[0].Size);
                    foreach (Rectangle extract in m_ExtractsPx)
                    {
                        combined = Rectangle.Union(combined, extract);
                    }

                    KeepHighlightInWindow(ToScreen(combined));
                }

                this.Invalidate();
            }
        }

        private readonly Color ColorSetupSelectionAreaBorder = Color.FromArgb(247, 110, 0);
        public int SetupSelectionAreaBorderThickness = 2;

        /// <summary>
        /// Setting the highlight scrolls it into view and repaints, but does not recompute the
        /// scale, even in Zone mode.
        /// </summary>
        public RectangleF HighlightCm
        {
            get
            {
                return m_HighlightCm;
            }
            set
            {
                m_HighlightCm = value;
                KeepHighlightInWindow();
                this.Invalidate();
            }
        }

        /// <summary>
        /// In the fit and Zone modes, SetImageScale replaces the assigned value with the fitted
        /// scale; only in the other modes does the assigned value survive, clamped to 0.05 to 4.
        /// </summary>
        public float Scale
        {
            get
            {
                return m_ImageScale;
            }
            set
            {
                if (m_ImageScale != value)
                {
                    ImageScale = value;
                    this.SetImageScale(false);
                    this.Invalidate(false);
                }
            }
        }

        /// <summary>
        /// Same as Scale, but SetImageScale runs with preview set, so the value is not clamped to
        /// 0.05 to 4.
        /// </summary>
        public float PreviewScale
        {
            set
            {
                if (m_ImageScale != value)
                {
                    ImageScale = value;
                    this.SetImageScale(true);
                    this.Invalidate(false);
                }
            }
        }

        /// <summary>
        /// Changes only the Edit-mode painting of the selection and the mode reported in
        /// SelectionChanged.
        /// </summary>
        public SelectMode SelectMod
        {
            set
            {
                m_SelectMode = value;
                this.Invalidate(false);
            }
        }

        public Color EraseColor
        {
            get
            {
                return m_EraseColor;
            }
            set
            {
                m_EraseColor = value;
                this.Invalidate(false);
            }
        }

        /// <summary>
        /// The assigned location is clamped by KeepImageInWindow, so reading it back can give a
        /// different point.
        /// </summary>
        public Point ImageLocationSc
        {
            get
            {
                return m_ImageLocationSc;
            }
            set
            {
                m_ImageLocationSc = value;
                this.KeepImageInWindow();
                this.Invalidate(false);
            }
        }

        protected virtual void OnScaleChanged(float scale)
        {
            if (ScaleChanged!=null)
            {
                ScaleChanged(this, new ScaleEventArgs(scale));
            }
        }

        /// <summary>
        /// Raises SelectionChanged with the effective rectangle for the new type (lasso, whole
        /// page, top or bottom half), which UndoSelectionPx computes from the current image.
        /// </summary>
        public SelectionType SelectionTyp
        {
            get
            {
                return m_SelectionType;
            }
            set
            {
                m_SelectionType = value;
                Invalidate();
                OnSelectionChanged(UndoSelectionPx(), m_SelectMode, false, false);
            }
        }

        /// <summary>
        /// Returns false only when the current selection has zero width and zero height; otherwise
        /// it clears both the live band and the committed selection. No SelectionChanged event is
        /// raised.
        /// </summary>
        public bool ClearSelection()
        {
            Rectangle selectionPx = GetSelectionPx();
            if (0 == selectionPx.Width)
            {
                selectionPx = GetSelectionPx();
                if (0 == selectionPx.Height)
                {
                    return false;
                }
            }

            m_SelectionAreaSc = m_UndoSelectionPx = new Rectangle();
            this.Invalidate();
            return true;
        }

        /// <summary>
        /// During a drag that draws a new selection (captured and not moving), returns the live
        /// band converted to pixels; otherwise returns the committed lasso rectangle, without
        /// applying the Page, Top or Bottom selection types.
        /// </summary>
        public Rectangle GetSelectionPx()
        {
            if (m_ImageId == null)
            {
                return default(Rectangle);
            }

            return (Capture && !m_Moving) ? SelectionRectPx() : m_UndoSelectionPx;
        }

        /// <summary>
        /// Returns an empty rectangle when no image is loaded; the setter converts with the current
        /// image DPI.
        /// </summary>
        public RectangleF SelectionCm
        {
            get
            {
                return Image != null ? GetSelectionPx().PxToCm(ImageDpi) : default(RectangleF);
            }
            set
            {
                this.SetSelectionPx(value.CmToPx(ImageDpi));
            }
        }

        /// <summary>
        /// An unchanged rectangle is ignored, so listeners get no duplicate SelectionChanged
        /// events.
        /// </summary>
        private void SetSelectionPx(Rectangle selectionPx)
        {
            if (!m_UndoSelectionPx.Equals(selectionPx))
            {
                m_UndoSelectionPx = selectionPx;
                Invalidate(false);
                OnSelectionChanged(m_UndoSelectionPx, m_SelectMode, false, false);
            }
        }

        #endregion public properties

        #region constructor, destructor and cleanup

        /// <summary>
        /// Builds the cursor table by resource name, "CursorEdit" plus the enum name, then sets
        /// Tool to Zoom, which applies the first cursor and raises ToolChanged.
        /// </summary>
        public ImageViewer()
        {
            m_DesignMode = (LicenseUsageMode.Designtime == LicenseManager.UsageMode);
            InitializeComponent();
            base.MouseWheel += this.ImageViewer_MouseWheel;
            int numTools = Enum.GetValues(typeof(ToolType)).Length;
            m_ToolCursor = new CursorData[numTools];
            for (int tool = 0; tool < m_ToolCursor.Length; tool++)
            {
                m_ToolCursor[tool] = Png.CreateCursor(String.Format("CursorEdit{0}", (ToolType)tool));
            }

            m_CursorPanning = Png.CreateCursor("CursorEditPanning");
            Tool = ToolType.Zoom;
            DoubleBuffered = true;
        }

        /// <summary>
        /// Full teardown: stops the colour timer, disposes the image, releases every cursor and
        /// disposes the control. After this, any tool change would index a cleared cursor table, so
        /// the instance must not be used again.
        /// </summary>
        public void Clear()
        {
            timerColorPicker.Stop();
            ClearPage(false);
            for (int tool = 0; tool < m_ToolCursor.Length; tool++)
            {
                if (m_ToolCursor[tool] != null)
                {
                    m_ToolCursor[tool].Clear();
                    m_ToolCursor[tool] = null;
                }
            }

            if (m_CursorPanning != null)
            {
                m_CursorPanning.Clear();
                m_CursorPanning = null;
            }

            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion constructor, destructor and cleanup

        #region method overrides

        /// <summary>
        /// OnPaint fills the whole client area itself, so skipping the default background pass
        /// avoids painting the area twice.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //Don`t paint background
        }

        /// <summary>
        /// Paint order sets stacking: background, image, extract boxes, highlight shading,
        /// selection overlay, then the zoom or measure band on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs eventArgs)
        {
            Color background = this.BackColor;
            // A very light background is darkened so the page stands out: when R+G+B exceeds 720,
            // every channel is divided by sum/720. White (765) becomes 240,240,240.
            if (720 < background.R + background.G + background.B)
            {
                double fac = (background.R + background.G + background.B) / 720D;
                background = Color.FromArgb((int)(background.R / fac), (int)(background.G / fac), (int)(background.B / fac));
            }
            using (SolidBrush brush = new SolidBrush(background))
            {
                eventArgs.Graphics.FillRectangle(brush, ClientRectangle);
            }

            if (null != Image?.Bitmap)
            {
                // Nearest-neighbour above scale 1 keeps enlarged pixels sharp; bicubic is used
                // when the image is shown at or below its own size.
                eventArgs.Graphics.InterpolationMode =
                    (1F < m_ImageScale) ? System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor : System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                // The destination is shifted by scale/2 rounded half up: 4 gives +2, 1 gives +1,
                // 0.5 gives 0.
                eventArgs.Graphics.DrawImage(
                    Image.Bitmap,
                    new Rectangle(
                        m_ImageLocationSc.X + (int)((m_ImageScale / 2.0f) + 0.5f),
                        m_ImageLocationSc.Y + (int)((m_ImageScale / 2.0f) + 0.5f),
                        m_ImageSizeSc.Width,
                        m_ImageSizeSc.Height),
                    new Rectangle(Point.Empty, Image.SizePx),
                    GraphicsUnit.Pixel);
                this.PaintExtracts(eventArgs.Graphics);

                // Paints the effective selection for the current type, and falls back to the live
                // rubber band while no committed selection exists.
                Rectangle selectionPx = UndoSelectionPx();
                if (0 >= selectionPx.Width || 0 >= selectionPx.Height)
                {
                    selectionPx = SelectionRectPx();
                }

                this.PaintHighlight(eventArgs.Graphics, selectionPx);
                this.PaintSelection(eventArgs.Graphics, selectionPx);
            }

            // The band is drawn only for the Zoom and Measure tools and only while it has a
            // positive size.
            if ((ToolType.Zoom == m_ActualTool) || (ToolType.Measure == m_ActualTool))
            {
                Rectangle zoomAreaRectSc = GetZoomAreaRectSc();
                if (0 < zoomAreaRectSc.Width && 0 < zoomAreaRectSc.Height)
                {
                    using (SolidBrush brush = new SolidBrush(ColorZoomAreaBackground))
                    {
                        eventArgs.Graphics.FillRectangle(brush, zoomAreaRectSc);
                    }

                    using (Pen pen = new Pen(ColorZoomAreaBorder, ZoomAreaBorderThickness))
                    {
                        eventArgs.Graphics.DrawRectangle(pen, zoomAreaRectSc);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the colour of the highlight frame that PaintHighlight draws.
        /// </summary>
        public Validity Valid
        {
            set
            {
                this.m_Valid = value;
                this.Invalidate(false);
            }
        }

        /// <summary>
        /// Two clipped passes: first the image outside the inflated highlight is darkened with
        /// alpha 50 black, then the 5-pixel frame between the highlight and its inflated rectangle
        /// is tinted by validity at alpha 75. The selection is left out of both passes so its own
        /// overlay is not covered. Returns false when there is no highlight.
        /// </summary>
        private bool PaintHighlight(Graphics graphics, Rectangle selectionPx)
        {
            Rectangle highlightPx = HighlightCm.CmToPx(ImageDpi);
            if (0 >= highlightPx.Width || 0 >= highlightPx.Height)
            {
                return false;
            }

            Rectangle selectionSc = ToScreen(selectionPx);

            Rectangle highlightSc = highlightPx.PxToSc(m_ImageScale, m_ImageLocationSc);

            Rectangle innerSc = highlightSc;
            innerSc.Inflate(HighlightBorderThickness, HighlightBorderThickness);

            // Recomputes the scaled image size with the same formula as SetImageScale instead of
            // reading m_ImageSizeSc.
            Size imageSize = new Size((int)((m_ImageScale * Image.WidthPx) + 0.5F), (int)((m_ImageScale * Image.HeightPx) + 0.5F));
            Rectangle imageSc = new Rectangle(m_ImageLocationSc, imageSize);

            using (Region outsideRegion = new Region(imageSc))
            {
                outsideRegion.Exclude(innerSc);

                if (0 < selectionPx.Width && 0 < selectionPx.Height)
                {
                    outsideRegion.Exclude(selectionSc);
                }

                // The clip is reset after each fill, so later drawing is not clipped.
                graphics.Clip = outsideRegion;
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(50, 0, 0, 0)))
                {
                    graphics.FillRectangle(brush, imageSc);
                }

                graphics.ResetClip();
            }

            using (Region insideRegion = new Region(innerSc))
            {
                insideRegion.Exclude(highlightSc);

                if (0 < selectionPx.Width && 0 < selectionPx.Height)
                {
                    insideRegion.Exclude(selectionSc);
                }

                graphics.Clip = insideRegion;
                // Invalid is red, MultipleHits dark orange, NotChecked green, and any other state
                // uses the default blue.
                Color border = Validity.Invalid == m_Valid
                    ? Color.Red
                    : Validity.MultipleHits == m_Valid ? Color.DarkOrange 
                    : Validity.NotChecked == m_Valid ? Color.Green :  ColorHighlightBorder;
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(75, border.R, border.G, border.B)))
                {
                    graphics.FillRectangle(brush, imageSc);
                }

                graphics.ResetClip();
            }

   
            return true;
        }

        /// <summary>
        /// Chooses the overlay by mode. View and Setup darken the outside and draw an orange
        /// border; Validate draws only the border; in Edit, Crop darkens the outside with an inset
        /// red border, BlankInside covers the inside with the erase colour at alpha 200, and
        /// BlankOutside covers the outside with it. Any other combination paints nothing but still
        /// returns true.
        /// </summary>
        private bool PaintSelection(Graphics graphics, Rectangle selectionPx)
        {
            if (0 >= selectionPx.Width || 0 >= selectionPx.Height)
            {
                return false;
            }

            Rectangle selectionSc = ToScreen(selectionPx);
            switch (EditMod)
            {
                case EditMode.View:
                case EditMode.Setup:
                    DrawOutside(
                        graphics,
                        selectionSc,
                        Color.FromArgb(30, 0, 0, 0),
                        ColorSetupSelectionAreaBorder,
                        SetupSelectionAreaBorderThickness);
                    break;
                case EditMode.Validate:
                    DrawOutside(
                        graphics,
                        selectionSc,
                        Color.Transparent,
                        ColorTextSelectionAreaBorder,
                        TextSelectionAreaBorderThickness);
                    break;

                case EditMode.Edit:
                    switch (m_SelectMode)
                    {
                        case SelectMode.Crop:
                            DrawOutside(
                                graphics,
                                selectionSc,
                                Color.FromArgb(30, 0, 0, 0),
                                ColorEditSelectionAreaBorder,
                                EditSelectionAreaBorderThickness,
                                true);
                            break;
                        case SelectMode.BlankInside:
                            DrawInside(
                                graphics,
                                selectionSc,
                                Color.FromArgb(200, m_EraseColor.R, m_EraseColor.G, m_EraseColor.B),
                                ColorEditSelectionAreaBorder);
                            break;
                        case SelectMode.BlankOutside:
                            DrawOutside(
                                graphics,
                                selectionSc,
                                Color.FromArgb(200, m_EraseColor.R, m_EraseColor.G, m_EraseColor.B),
                                ColorEditSelectionAreaBorder,
                                EditSelectionAreaBorderThickness);
                            break;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Scales each edge and rounds, then makes the width one less than the scaled span, because
        /// DrawRectangle covers width+1 pixels. Example: X 10, Width 20 at scale 2 gives x 20,
        /// right 60, width 39, then the image offset is added. An empty input gives an empty
        /// rectangle.
        /// </summary>
        private Rectangle ToScreen(Rectangle rectPx)
        {
            if (0 < rectPx.Width && 0 < rectPx.Height)
            {
                int x = (int)((rectPx.X * m_ImageScale) + 0.5F);
                int y = (int)((rectPx.Y * m_ImageScale) + 0.5F);
                Rectangle sc = new Rectangle(
                    x,
                    y,
                    ((int)(((rectPx.Right * m_ImageScale) + 0.5F) - x)) - 1,
                    ((int)(((rectPx.Bottom * m_ImageScale) + 0.5F) - y)) - 1);
                sc.Offset(m_ImageLocationSc);
                return sc;
            }

            return default(Rectangle);
        }

        /// <summary>
        /// Fills the image area minus the selection with the outside colour, then draws the border
        /// around the selection. With crop set, the rectangle is first shrunk by one pixel on each
        /// side, so the border sits inside the crop.
        /// </summary>
        private void DrawOutside(
            Graphics graphics,
            Rectangle selectionSc,
            Color outside,
            Color border,
            int borderThickness, bool crop = false)
        {
            Size imageSize = new Size((int)((m_ImageScale * Image.WidthPx) + 0.5F), (int)((m_ImageScale * Image.HeightPx) + 0.5F));
            Rectangle imageSc = new Rectangle(m_ImageLocationSc, imageSize);
            Region outsideRegion = new Region(imageSc);

            Rectangle drawRectSc = selectionSc;
            using (Pen pen = new Pen(border, borderThickness))
            {
                if (crop)
                {
                    drawRectSc.Inflate(-1, -1);
                }
                outsideRegion.Exclude(drawRectSc);

                graphics.Clip = outsideRegion;
                using (SolidBrush brush = new SolidBrush(outside))
                {
                    graphics.FillRectangle(brush, imageSc);
                }

                graphics.ResetClip();

                graphics.DrawRectangle(pen, drawRectSc);
            }
        }

        /// <summary>
        /// Fills the selection with the given colour and outlines it with a 1-pixel pen.
        /// </summary>
        private static void DrawInside(Graphics graphics, Rectangle selectionSc, Color inside, Color border)
        {
            Rectangle rectangleSc = selectionSc;

            using (SolidBrush brush = new SolidBrush(inside))
            {
                graphics.FillRectangle(brush, rectangleSc);
            }

            using (Pen pen = new Pen(border))
            {
                graphics.DrawRectangle(pen, rectangleSc);
            }
        }

        /// <summary>
        /// Each extract is converted to client coordinates with ToScreen and outlined with a
        /// 2-pixel pen in ExtractsColor.
        /// </summary>
        private void PaintExtracts(Graphics graphics)
        {
            foreach (Rectangle rectanglePx in m_ExtractsPx)
            {
                using (Pen pen = new Pen(ExtractsColor, 2))
                {
                    graphics.DrawRectangle(pen, this.ToScreen(rectanglePx));
                }
            }
        }

        /// <summary>
        /// Forwarded only in Edit mode and only while a selection with a positive height exists.
        /// </summary>
        private void ImageViewer_DoubleClick(object sender, EventArgs e)
        {
            if (EditMode.Edit == this.EditMod && 0 < this.GetSelectionPx().Height)
            {
                this.MouseDoubleClick?.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Passes on only the wheel delta, with no buttons and no location.
        /// </summary>
        private void ImageViewer_MouseWheel(object sender, MouseEventArgs e)
        {
            if (Enabled)
            {
                this.MouseWheel?.Invoke(
                    sender,
                    new MouseEventArgs(MouseButtons.None, 0, 0, 0, e.Delta));
            }
        }

        /// <summary>
        /// Acts only when the mode changes. Every mode except FitPage moves the image back to the
        /// 10-pixel margin before rescaling; ScanDpi forces scale 1; FontSize computes its scale
        /// from the screen DPI. Any other value becomes Other, raises FitReleased and keeps the
        /// current scale and position.
        /// </summary>
        public ScaleMode ScaleMod
        {
            get
            {
                return m_ScaleMode;
            }
            set
            {
                if (m_ScaleMode != value)
                {
                    bool scale = true;
                    switch (value)
                    {
                        case ScaleMode.FitPage:
                            m_ScaleMode = value;
                            break;
                        case ScaleMode.FitHorizontal:
                            m_ScaleMode = value;
                            m_ImageLocationSc.X = m_ImageLocationSc.Y = 10;
                            break;
                        case ScaleMode.FitVertical:
                            m_ScaleMode = value;
                            m_ImageLocationSc.X = m_ImageLocationSc.Y = 10;
                            break;
                        case ScaleMode.ScanDpi:
                            m_ScaleMode = value;
                            m_ImageLocationSc.X = m_ImageLocationSc.Y = 10;
                            this.ImageScale = 1.0F;
                            break;
                        case ScaleMode.FontSize:
                            m_ScaleMode = value;
                            m_ImageLocationSc.X = m_ImageLocationSc.Y = 10;
                            if (Image != null)
                            {
                                using (Graphics g = CreateGraphics())
                                {
                                    ImageScale = (m_FontSize / 10.0F) * g.DpiX / Image.Dpi;
                                }
                            }

                            break;
                        case ScaleMode.Zone:
                            m_ScaleMode = value;
                            m_ImageLocationSc.X = m_ImageLocationSc.Y = 10;
                            break;
                        default:
                            scale = false;
                            m_ScaleMode = ScaleMode.Other;
                            this.OnFitReleased();
                            break;
                    }

                    if (scale)
                    {
                        this.SetImageScale();
                        this.KeepHighlightInWindow();
                        this.Invalidate(false);
                    }
                }
            }
        }

        /// <summary>
        /// The value is always stored, but it is applied only in FontSize mode with an image;
        /// SetImageScale then keeps that scale because FontSize uses its default branch, apart from
        /// clamping.
        /// </summary>
        public int FontSize
        {
            get
            {
                return m_FontSize;
            }
            set
            {
                m_FontSize = value;
                if (ScaleMode.FontSize == m_ScaleMode)
                {
                    m_ImageLocationSc.X = m_ImageLocationSc.Y = 10;
                    if (Image != null)
                    {
                        using (Graphics g = CreateGraphics())
                        {
                            ImageScale = (m_FontSize / 10.0F) * g.DpiX / Image.Dpi;
                        }

                        this.SetImageScale();
                        this.Invalidate(false);
                    }
                }
            }
        }

        /// <summary>
        /// The selection argument is converted with the resolution of the image shown before the
        /// swap. If the DPI differs, the committed selection is then rescaled by old/new: a
        /// selection at X 300 on a 300 dpi image becomes X 150 on a 150 dpi image.
        /// </summary>
        public void SetImage(SdkBitmap image, ColorMode imageColor, ImageSelection selection = null)
        {
            if (null != selection)
            {
                this.SelectionTyp = selection.SelectionType;
                this.m_UndoSelectionPx = selection.SelectionCm.CmToPx(Image.Bitmap.VerticalResolution);
            }

            float originalDpi = Image?.Dpi ?? image.Dpi;
            Image?.Dispose();
            Image = image;
            ImageColor = imageColor;

            if (originalDpi != Image.Dpi)
            {
                float factor = originalDpi / Image.Dpi;
                this.m_UndoSelectionPx = new Rectangle(
                    (int)((m_UndoSelectionPx.X / factor) + 0.5F),
                    (int)((m_UndoSelectionPx.Y / factor) + 0.5F),
                    (int)((m_UndoSelectionPx.Width / factor) + 0.5F),
                    (int)((m_UndoSelectionPx.Height / factor) + 0.5F)
                );
            }

            this.SetImageScale();
            this.Invalidate();
            // Forces an immediate repaint instead of waiting for the next paint message.
            this.Update();
        }

        /// <summary>
        /// Keeps the current image and stores the highlight, font size, mode and extracts directly,
        /// so no setter side effects run except ScaleChanged through ImageScale.
        /// </summary>
        public void SetPage(RectangleF highlightCm, int fontSize, ScaleMode scaleMode, Rectangle[] extractsPx)
        {
            m_HighlightCm = highlightCm;
            m_FontSize = fontSize;
            m_ScaleMode = scaleMode;
            m_ExtractsPx = extractsPx;

            if (ScaleMode.FontSize == m_ScaleMode && Image != null)
            {
                using (Graphics g = CreateGraphics())
                {
                    ImageScale = (m_FontSize / 10.0F) * g.DpiX / Image.Dpi;
                }
            }

            this.SetImageScale();

            // In a horizontal or vertical fit, the fitted axis goes back to the 10-pixel margin;
            // the other axis keeps its scroll position.
            switch (m_ScaleMode)
            {
                case ScaleMode.FitHorizontal:
                    m_ImageLocationSc.X = 10;
                    break;
                case ScaleMode.FitVertical:
                    m_ImageLocationSc.Y = 10;
                    break;
            }

            this.KeepHighlightInWindow();
            this.Invalidate(false);
        }

        /// <summary>
        /// With a null page, only the highlight, font size, mode and extracts are stored; nothing
        /// is rescaled or repainted.
        /// </summary>
        public void SetPage(
            Page page,
            ColorMode imageColor,
            RectangleF highlightCm,
            int fontSize,
            ScaleMode scaleMode,
            Rectangle[] extractsPx)
        {
            bool setImage = false;
            this.m_ExtractsPx = new Rectangle[] {};
            if (null != page)
            {
                // A new page resets the selection to an empty lasso.
                this.SelectionTyp = SelectionType.Lasso;
                this.m_UndoSelectionPx = new Rectangle();
            }

            if (page != null)
            {
                m_ImageId = page.Id;
                setImage = true;
                // The control takes ownership of the page's bitmap and disposes the previous one.
                Image?.Dispose();
                Image = page.Image;
                ImageColor = imageColor;
            }

            m_HighlightCm = highlightCm;
            m_FontSize = fontSize;
            m_ScaleMode = scaleMode;
            m_ExtractsPx = extractsPx;

            if (setImage)
            {
                if (ScaleMode.FontSize == m_ScaleMode && Image != null)
                {
                    using (Graphics g = CreateGraphics())
                    {
                        ImageScale = (m_FontSize / 10.0F) * g.DpiX / Image.Dpi;
                    }
                }

                this.SetImageScale();
                switch (m_ScaleMode)
                {
                    case ScaleMode.FitHorizontal:
                        m_ImageLocationSc.X = 10;
                        break;
                    case ScaleMode.FitVertical:
                        m_ImageLocationSc.Y = 10;
                        break;
                }

                this.KeepHighlightInWindow();
                this.Invalidate(false);
            }
        }

        /// <summary>
        /// Keeps the current highlight, font size and scale mode. A provided selection is converted
        /// with the new page's resolution. Unlike the other overload, this one does not scroll the
        /// highlight into view.
        /// </summary>
        public void SetPage(Page page, ColorMode imageColor, ImageSelection selection = null)
        {
            bool setImage = false;
            this.m_ExtractsPx = new Rectangle[] {};
            if (page != null)
            {
                if (selection == null)
                {
                    this.SelectionTyp = SelectionType.Lasso;
                    this.m_UndoSelectionPx = new Rectangle();
                }
                else
                {
                    this.SelectionTyp = selection.SelectionType;
                    this.m_UndoSelectionPx = selection.SelectionCm.CmToPx(page.Image.Bitmap.VerticalResolution);
                }
                
            }

            if (null != page)
            {
                m_ImageId = page.Id;
                setImage = true;
                Image?.Dispose();
                Image = page.Image;
                ImageColor = imageColor;
            }

 
            if (setImage)
            {
                if (ScaleMode.FontSize == m_ScaleMode && Image != null)
                {
                    using (Graphics g = CreateGraphics())
                    {
                        ImageScale = (m_FontSize / 10.0F) * g.DpiX / Image.Dpi;
                    }
                }

                this.SetImageScale();
                switch (m_ScaleMode)
                {
                    case ScaleMode.FitHorizontal:
                        m_ImageLocationSc.X = 10;
                        break;
                    case ScaleMode.FitVertical:
                        m_ImageLocationSc.Y = 10;
                        break;
                }

                this.Invalidate(false);
            }
        }

        /// <summary>
        /// Afterwards GetSelectionPx returns an empty rectangle and OnPaint draws only the
        /// background.
        /// </summary>
        public void ClearPage(bool invalidate)
        {
            m_ImageId = null;
            Image?.Dispose();
            Image = null;
        }

        #endregion method overrides

        #region private methods

        /// <summary>
        /// Fit modes leave a 10-pixel margin on each side (Width - 20). Zone fits the highlight
        /// with an extra 30-pixel margin and falls back to fitting the page when there is no
        /// highlight; other modes keep the current scale. Example: width 820 and a 2400 px wide
        /// image give 800/2400 ≈ 0.333.
        /// </summary>
        private void SetImageScale(bool preview = false)
        {
            if (Image == null)
            {
                return;
            }

            Size imageSize = Image.SizePx;
            float xScale = (float)(Width - 20) / (float)imageSize.Width;
            float yScale = (float)(Height - 20) / (float)imageSize.Height;
            float newScale;
            switch (m_ScaleMode)
            {
                case ScaleMode.FitPage:
                    newScale = Math.Min(xScale, yScale);
                    break;
                case ScaleMode.FitHorizontal:
                    newScale = xScale;
                    break;
                case ScaleMode.FitVertical:
                    newScale = yScale;
                    break;
                case ScaleMode.Zone: 
                    Rectangle highlightPx = HighlightCm.CmToPx(ImageDpi);
                    if (0 != highlightPx.Width && 0 != highlightPx.Height)
                    {
                        const int MARGIN = 30;
                        xScale = ((Width - 20 - 2 * MARGIN) / (float)highlightPx.Width);
                        yScale = ((Height - 20 - 2 * MARGIN) / (float)highlightPx.Height);
                    }

                    newScale = Math.Min(xScale, yScale);
                    break;
                default:
                    newScale = m_ImageScale;
                    break;
            }

            // Preview scales skip the 0.05 to 4 clamp; every other scale is kept within it.
            if (!preview)
            {
                newScale = Math.Max(newScale, 0.05F);
                newScale = Math.Min(newScale, 4.0F);
            }

            // Assigning only on change keeps ScaleChanged from firing when nothing changed.
            if (m_ImageScale != newScale)
            {
                this.ImageScale = newScale;
            }

            // The scaled size must be refreshed before KeepImageInWindow, which clamps against it.
            m_ImageSizeSc = new Size((int)((m_ImageScale * imageSize.Width) + 0.5F), (int)((m_ImageScale * imageSize.Height) + 0.5F));
            KeepImageInWindow();
        }

        /// <summary>
        /// For each axis, an image larger than the window is kept between -(size - window + 10) and
        /// 10, so at most a 10-pixel gap shows at either edge. Width 500 and image width 1000 give
        /// xMin -510, which puts the right edge at 490. A smaller image is centred, except
        /// horizontally in Validate mode, where it sits 10 pixels from the right edge.
        /// </summary>
        private void KeepImageInWindow()
        {
            int xMin = -(m_ImageSizeSc.Width - Width + 10);
            if (xMin > m_ImageLocationSc.X)
            {
                m_ImageLocationSc.X = xMin;
            }

            if (10 < m_ImageLocationSc.X)
            {
                m_ImageLocationSc.X = 10;
            }

            if (m_ImageSizeSc.Width < Width - 10 - 10)
            {
                m_ImageLocationSc.X = EditMode.Validate == this.EditMod
                    ? Width - 10 - m_ImageSizeSc.Width
                    : (Width - m_ImageSizeSc.Width) / 2;
            }

            int yMin = -(m_ImageSizeSc.Height - Height + 10);
            if (yMin > m_ImageLocationSc.Y)
            {
                m_ImageLocationSc.Y = yMin;
            }

            if (10 < m_ImageLocationSc.Y)
            {
                m_ImageLocationSc.Y = 10;
            }

            if (m_ImageSizeSc.Height < Height - 10 - 10)
            {
                m_ImageLocationSc.Y = (Height - m_ImageSizeSc.Height) / 2;
            }
        }

        /// <summary>
        /// Does nothing without an image. Scrolls the highlight into view, then clamps the image,
        /// so at the image edges the clamp can undo part of the scroll.
        /// </summary>
        private void KeepHighlightInWindow()
        {
            if (null != Image)
            {
                Rectangle highlightPx = HighlightCm.CmToPx(ImageDpi);
                if (0 != highlightPx.Width && 0 != highlightPx.Height)
                {
                    Rectangle highlightSc = highlightPx.PxToSc(m_ImageScale, m_ImageLocationSc);
                    KeepHighlightInWindow(highlightSc);
                }

                this.KeepImageInWindow();
            }
        }

        /// <summary>
        /// Uses the highlight inflated by its frame. If it runs past the bottom, it scrolls so the
        /// top lands at 30; if it starts above 0, it scrolls so the top lands at 0; the same holds
        /// horizontally. Each test uses the position before any adjustment. Example: Height 600 and
        /// inner top 700 shift Y by 670.
        /// </summary>
        private void KeepHighlightInWindow(Rectangle highlightSc)
        {
            if (0 < highlightSc.Width)
            {
                Rectangle inner = highlightSc;
                inner.Inflate(HighlightBorderThickness, HighlightBorderThickness);

                if (inner.Bottom > Height)
                {
                    m_ImageLocationSc.Y -= inner.Top - 30;
                }

                if (0 > inner.Top)
                {
                    m_ImageLocationSc.Y -= inner.Top;
                }

                if (inner.Right > Width)
                {
                    m_ImageLocationSc.X -= inner.Left - 30;
                }

                if (0 > inner.Left)
                {
                    m_ImageLocationSc.X -= inner.Left;
                }
            }
        }

        /// <summary>
        /// Sets both the selected and the actual tool, applies the cursor and raises ToolChanged.
        /// The Ctrl and Shift state is kept, so the next ChangeTool applies it again to the new
        /// tool.
        /// </summary>
        public ToolType Tool
        {
            get
            {
                return m_SelectedTool;
            }

            set
            {
                m_SelectedTool = ActualTool = value;
                ToolChanged?.Invoke(this, new ToolChangedEventArgs(value));
            }
        }

        /// <summary>
        /// When true, starting a selection samples the pixel at the start point as the erase colour
        /// (see OnSelectionStarted).
        /// </summary>
        public bool EraseAuto
        {
            set
            {
                m_EraseAuto = value;
            }
        }
 

        /// <summary>
        /// Fit modes refit to the new size; Other keeps its scale. In both cases the highlight and
        /// image positions are clamped again.
        /// </summary>
        private void ImageViewer_Resize(object sender, EventArgs e)
        {
            if (ScaleMode.Other != m_ScaleMode)
            {
                this.SetImageScale();
            }

            KeepHighlightInWindow();
            this.Invalidate(false);
        }

        /// <summary>
        /// Key changes are ignored while a drag holds capture, so the tool never switches in the
        /// middle of a gesture.
        /// </summary>
        public void CtrlDown()
        {
            if (!Capture)
            {
                this.ChangeTool(1, 0);
            }
        }

        public void CtrlUp()
        {
            if (!Capture)
            {
                this.ChangeTool(-1, 0);
            }
        }

        public void ShiftDown()
        {
            if (!Capture)
            {
                this.ChangeTool(0, 1);
            }
        }

        public void ShiftUp()
        {
            if (!Capture)
            {
                this.ChangeTool(0, -1);
            }
        }

        /// <summary>
        /// Stops the colour timer and swaps the cursor; it raises no event, unlike Tool.
        /// </summary>
        private ToolType ActualTool
        {
            set
            {
                timerColorPicker.Stop();
                m_ActualTool = value;
                if (!m_DesignMode)
                {
                    Cursor = m_ToolCursor[(int)m_ActualTool].Cursor;
                }
            }
        }
 
        /// <summary>
        /// Arguments are +1 for a press, -1 for a release and 0 for no change. A sum of 1 (Ctrl)
        /// gives Pan, 2 (Shift) gives Zoom, 3 gives the mode's select or measure tool, and 0 gives
        /// the selected tool back. In Validate without ToolSelectText, the selected tool stays.
        /// Example: Ctrl and Shift held in Edit mode give 3, so SelectClip.
        /// </summary>
        private void ChangeTool(int ctrlDown, int shiftDown)
        {
            if (!Capture)
            {
                switch (ctrlDown)
                {
                    case 1: m_CtrlDown = 1;
                        break;
                    case -1: m_CtrlDown = 0;
                        break;
                }

                switch (shiftDown)
                {
                    case 1: m_ShiftDown = 2;
                        break;
                    case -1: m_ShiftDown = 0;
                        break;
                }

                ToolType actualTool = m_SelectedTool;
                switch (m_CtrlDown+m_ShiftDown)
                {
                    case 3:
                        switch (this.EditMod)
                        {
                            case EditMode.View:
                                actualTool = ToolType.Measure;
                                break;
                            case EditMode.Setup:
                                actualTool = ToolType.SelectSetup;
                                break;
                            case  EditMode.Edit: 
                                actualTool = ToolType.SelectClip;
                                break;
                            case EditMode.Validate:
                                if (this.ToolSelectText)
                                {
                                    actualTool = ToolType.SelectText;
                                }
                                break;
                        }
                        break;
                    case 2:
                        actualTool = ToolType.Zoom;
                        break;
                    case 1:
                        actualTool = ToolType.Pan;
                        break;
                }

                this.ActualTool = actualTool;
            }
        }

        /// <summary>
        /// Releases any capture still held, then starts a gesture, but only for the left button
        /// with an image loaded.
        /// </summary>
        private void ImageViewer_MouseDown(object sender, MouseEventArgs e)
        {
            Capture = false;

            if (MouseButtons.Left == e.Button && null != Image)
            {
                switch (m_ActualTool)
                {
                    case ToolType.Zoom:
                    case ToolType.Measure:
                        Capture = true;
                        m_SelectionStartSc = e.Location;
                        m_SelectionSizeSc = default(Size);
                        break;

                    case ToolType.Pan:
                        Capture = true;
                        m_MoveImageLocationSc = m_ImageLocationSc;
                        m_SelectionStartSc = e.Location;
                        Cursor = m_CursorPanning.Cursor;
                        break;

                    case ToolType.SelectSetup:
                    case ToolType.SelectText:
                    case ToolType.SelectClip:
                        // Page, Top and Bottom selections are first replaced by an empty lasso, so
                        // a drag always edits a lasso rectangle.
                        if (SelectionType.Lasso != SelectionTyp)
                        {
                            m_UndoSelectionPx = default(Rectangle);
                            SelectionTyp = SelectionType.Lasso;
                        }
 
                        // A press inside the current selection, edges included, starts a move;
                        // anywhere else starts a new band and clears the committed selection.
                        Rectangle moveRect = ToScreen(m_UndoSelectionPx);
                        if (moveRect.Left <= e.Location.X && e.Location.X <= moveRect.Right &&
                            moveRect.Top <= e.Location.Y && e.Location.Y <= moveRect.Bottom)
                        {
                            m_Moving = true;
                            m_SelectionStartMovePx = m_UndoSelectionPx.Location;
                            Capture = true;
                            m_SelectionStartSc = e.Location;
                            OnMoveStarted(m_SelectionStartMovePx);
                        }
                        else
                        {
                            Capture = true;
                            m_SelectionStartSc = e.Location;
                            m_SelectionAreaSc = default(Rectangle);
                            m_UndoSelectionPx = default(Rectangle);
                            Invalidate(false);
                            OnSelectionStarted(CursorImageLocationPx(e.Location));
                        }
                        break;

                    // Reports the pixel under the cursor at once, without taking capture.
                    case ToolType.ColorPicker:
                        OnColorSelected(CursorImageLocationPx(e.Location), true);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Removes the image offset, divides by the scale and rounds half up: client 210 with the
        /// image at 10 and scale 2 gives pixel 100.
        /// </summary>
        private Point CursorImageLocationPx(Point locationSc)
        {
            locationSc.Offset(-m_ImageLocationSc.X, -m_ImageLocationSc.Y);
            return new Point((int)((locationSc.X / m_ImageScale) + 0.5F), (int)((locationSc.Y / m_ImageScale) + 0.5F));
        }

        /// <summary>
        /// Without capture this is a hover. It resets Ctrl if the key was released elsewhere,
        /// reports the colour under the cursor and rebuilds the tooltip from every extract that
        /// contains the cursor.
        /// </summary>
        private void ImageViewer_MouseMove(object sender, MouseEventArgs e)
        {
            if (!Capture)
            {
                if (Keys.Control != (ModifierKeys & Keys.Control))
                {
                    this.CtrlUp();
                }

                this.OnColorChanged(CursorImageLocationPx(e.Location), true);

                this.m_Tooltip = new Block();
                List<string> text = new List<string>();
                if (this.m_ExtractsPx.Length==this.m_WordGroups.Length)
                {
                    // Appended after each green label so the next line goes back to the control's
                    // foreground colour.
                    string colorForeground = string.Format("<color={0},{1},{2}>", this.ForeColor.R, this.ForeColor.G, this.ForeColor.B);

                    Point locationPx = e.Location;
                    locationPx.Offset(-m_ImageLocationSc.X, -m_ImageLocationSc.Y);
                    Point point = locationPx.ScToPx(this.m_ImageScale);
                    for (int index = 0; index < m_ExtractsPx.Length; index++)
                    {
                        if (m_ExtractsPx[index].Contains(point))
                        {
                            WordGroup extract = m_WordGroups[index];
                            m_Tooltip.AddLine(new Line(extract.Text()));
                            text.Add(
                                extract.Text() 
                                + " <color=0,128,0>(" + extract.SourceInfo.ReadTextTypeLabel
                                + Block.TextTypeInfo(extract.SourceInfo) + ")" + colorForeground);
                        }
                    }
                }

                // The hint is shown 32 pixels right of and 27 pixels below the cursor, or hidden
                // when no extract matched.
                this.ShowExtractTooltip(e.Location, 32, 27, text);
            }
            else if (MouseButtons.Left == e.Button)
            {
                switch (m_ActualTool)
                {
                    // Update paints at once, so the band follows the cursor during the drag.
                    case ToolType.Zoom:
                    {
                        m_SelectionSizeSc = new Size(e.Location.X - m_SelectionStartSc.X, e.Location.Y - m_SelectionStartSc.Y);
                        Invalidate(false);
                        Update();
                        break;
                    }

                    // New location = start location + total mouse delta, clamped to the window.
                    case ToolType.Pan:
                    {
                        m_ImageLocationSc = m_MoveImageLocationSc;
                        m_ImageLocationSc.Offset(e.Location);
                        m_ImageLocationSc.Offset(-m_SelectionStartSc.X, -m_SelectionStartSc.Y);
                        KeepImageInWindow();
                        Invalidate(false);
                        break;
                    }

                    // Same band as Zoom, plus a tooltip with the band size in image pixels: 200
                    // client pixels at scale 0.5 give 400.
                    case ToolType.Measure:
                    {
                        m_SelectionSizeSc = new Size(e.Location.X - m_SelectionStartSc.X, e.Location.Y - m_SelectionStartSc.Y);
                        Invalidate(false);
                        Update();
                        Rectangle zoomAreaRectSc = GetZoomAreaRectSc();
                        Size sizePx = new Size((int)((zoomAreaRectSc.Width / m_ImageScale) + 0.5F), (int)((zoomAreaRectSc.Height / m_ImageScale) + 0.5F));
                        ShowMeasureTooltip(e.Location, 32, 27, sizePx);
                        break;
                    }

                    case ToolType.SelectSetup:
                    case ToolType.SelectText:
                    case ToolType.SelectClip:
                    {
                        // New location = start location + mouse delta / scale, rounded: a drag of
                        // 30 client pixels at scale 2 moves the selection 15 pixels.
                        if (m_Moving)
                        {
                            m_UndoSelectionPx.Location = m_SelectionStartMovePx;
                            m_UndoSelectionPx.Offset(
                                new Point(
                                    (int)((e.Location.X - m_SelectionStartSc.X) / m_ImageScale + 0.5F),
                                    (int)((e.Location.Y - m_SelectionStartSc.Y) / m_ImageScale + 0.5F)));
                            Invalidate(false);
                            OnMoving(m_UndoSelectionPx.Location);

                            if (ToolType.SelectSetup == m_ActualTool)
                            {
                                ShowMeasureTooltip(e.Location, 10, 0, m_UndoSelectionPx.Size);
                            }
                        }
                        else
                        {
                            // Rebuilt from the start point and the cursor, then normalized and,
                            // above scale 1, snapped to the pixel grid by GetSelectionRectSc.
                            m_SelectionAreaSc = new Rectangle(
                                m_SelectionStartSc,
                                new Size(e.Location.X - m_SelectionStartSc.X, e.Location.Y - m_SelectionStartSc.Y));
                            m_SelectionAreaSc = GetSelectionRectSc();

                            Invalidate(false);
                            Update();

                            if (ToolType.SelectSetup == m_ActualTool)
                            {
                                ShowMeasureTooltip(e.Location, 10, 0, SelectionRectPx().Size);
                            }
                        }

                        break;
                    }

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Hidden when both sizes are zero. Pixels are converted to inches through the image DPI,
        /// and to centimetres in metric regions: 600 px at 300 dpi gives 2 in, or 5.08 cm. The hint
        /// then adds the pixel size, the DPI and the whole page size.
        /// </summary>
        private void ShowMeasureTooltip(Point locationSc, int offsetX, int offsetY, Size areaSizePx)
        {
            if (0 == areaSizePx.Width && 0 == areaSizePx.Height)
            {
                toolTipController.HideHint();
                return;
            }

            Point point = PointToScreen(locationSc);
            point.Offset(offsetX, offsetY);

            SizeF inch = new SizeF(Convert.ToInt32(areaSizePx.Width) / Image.Dpi, Convert.ToInt32(areaSizePx.Height) / Image.Dpi);
            string text;
            if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
            {
                SizeF cm = new SizeF(inch.Width * 2.54F, inch.Height * 2.54F);

                text = cm.Width.ToString("0.00 ") + Properties.Resources.Tooltip_Cm + " x " + cm.Height.ToString("0.00 ") + Properties.Resources.Tooltip_Cm;

            }
            else
            {
                text = inch.Width.ToString("0.00 ")
                    + Properties.Resources.Tooltip_In
                    + " x " 
                    + inch.Height.ToString("0.00 ") 
                    + Properties.Resources.Tooltip_In;
            }

            text = string.Join("\r\n", new string[] {
                text,
                areaSizePx.Width.ToString("0 ") + Properties.Resources.Tooltip_Px + " x " + areaSizePx.Height.ToString("0 ") + Properties.Resources.Tooltip_Px,
                ((int)Image.Dpi).ToString("0 ") + "dpi",
                "",
                Properties.Resources.Tooltip_PageSize,
                Image.SizeCm.Width.ToString("0.00 ") + Properties.Resources.Tooltip_Cm + " x " + Image.SizeCm.Height.ToString("0.00 ") + Properties.Resources.Tooltip_Cm,
                Image.SizePx.Width.ToString("0 ") + Properties.Resources.Tooltip_Px + " x " + Image.SizePx.Height.ToString("0 ") + Properties.Resources.Tooltip_Px
            });

            toolTipController.ShowHint(text, point);
        }

        /// <summary>
        /// Joins the HTML lines with &lt;BR&gt; into a super tip; it is hidden when there are no
        /// lines or AllowTooltip is false.
        /// </summary>
        private void ShowExtractTooltip(Point locationSc, int offsetX, int offsetY, List<string> htmlText)
        {
            if (0 == htmlText.Count || !this.AllowTooltip)
            {
                toolTipController.HideHint();
                return;
            }

            SuperToolTip superToolTip = new SuperToolTip();
            superToolTip.AllowHtmlText = DefaultBoolean.True;
            superToolTip.Items.Add(new ToolTipItem { Text = string.Join("<BR>", htmlText) });

            Point location = PointToScreen(locationSc);
            location.Offset(offsetX, offsetY);

            toolTipController.ShowHint(new ToolTipControllerShowEventArgs { SuperTip = superToolTip, ToolTipType = ToolTipType.SuperTip }, location);
        }

        /// <summary>
        /// The right button always raises RightClick, whether or not a drag is active; the left
        /// button commits only a captured gesture.
        /// </summary>
        private void ImageViewer_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                OnRightClick(e.Location);
                return;
            }

            if (MouseButtons.Left == e.Button && Capture)
            {
                switch (m_ActualTool)
                {
                    // Pan only releases capture; Panned is raised from WndProc when capture ends.
                    case ToolType.Pan: Capture = false; break;
                    case ToolType.Zoom: ZoomSelection(); break;
                    // The moving flag and the band are read first, because releasing capture below
                    // runs WndProc, which clears m_Moving and the live band.
                    case ToolType.SelectSetup: case ToolType.SelectText: case ToolType.SelectClip:
                        bool moved = m_Moving;
                        Rectangle selectionPx = SelectionRectPx();

                        if (m_Moving)
                        {
                            if (ToolType.SelectSetup != m_ActualTool && ToolType.SelectClip != m_ActualTool)
                            {
                                // Only SelectText passes the test above: a click without movement
                                // on its selection zooms to it. The image origin is set to 0 so
                                // the selection's client rectangle equals its scaled pixel
                                // rectangle, which ZoomSelection then uses as the band.
                                if (e.Location.X == m_SelectionStartSc.X && e.Location.Y == m_SelectionStartSc.Y)
                                {
                                    m_ImageLocationSc = new Point();
                                    Rectangle selectionSc = m_UndoSelectionPx.PxToSc(m_ImageScale, new Point());
                                    m_SelectionStartSc = selectionSc.Location;
                                    m_SelectionSizeSc = selectionSc.Size;
                                    ZoomSelection();
                                }
                            }
                        }
                        else
                        {
                            // A newly drawn band becomes the committed selection.
                            m_UndoSelectionPx = selectionPx;
                        }

                        Capture = false;
                        // buttonUp set to true marks the final event of the gesture.
                        OnSelectionChanged(m_UndoSelectionPx, m_SelectMode, moved, true);
                        break;

                    default : Capture = false; break;
                }
            }
        }

        /// <summary>
        /// The band is read before capture is released, because WndProc clears its size. A band
        /// under 4 pixels both ways counts as a click and fits the page. Otherwise the scale fits
        /// the band into the window with 10-pixel margins (820×620 and a 400×300 px band give 2),
        /// clamped, and the band's corner is placed at 10,10.
        /// </summary>
        private void ZoomSelection()
        {
            Rectangle zoomAreaRectSc = GetZoomAreaRectSc();

            Capture = false;
            if (4 > zoomAreaRectSc.Width && 4 > zoomAreaRectSc.Height)
            {
                ScaleMod = ScaleMode.FitPage;
                OnClicked();
            }
            else
            {
                zoomAreaRectSc.Offset(-m_ImageLocationSc.X, -m_ImageLocationSc.Y);
                Rectangle zoomAreaRectPx = zoomAreaRectSc.ScToPx(m_ImageScale);

                float xScale = (float)(Width - 20) / (float)zoomAreaRectPx.Width;
                float yScale = (float)(Height - 20) / (float)zoomAreaRectPx.Height;
                float newScale = Math.Min(xScale, yScale);

                newScale = Math.Max(newScale, 0.05F);
                newScale = Math.Min(newScale, 4.0F);
                this.ImageScale = newScale;

                m_ImageLocationSc = new Point(
                    -(int)((zoomAreaRectPx.X * m_ImageScale) + 0.5) + 10,
                    -(int)((zoomAreaRectPx.Y * m_ImageScale) + 0.5) + 10);
                // Switching to Other keeps the new scale in SetImageScale and raises FitReleased
                // if the mode changed.
                ScaleMod = ScaleMode.Other;

                this.SetImageScale();
                this.Invalidate(false);
                this.OnZoomed();
            }
        }

        private void OnMoveStarted(Point locationPx)
        {
            MoveStarted?.Invoke(this, new ClickEventArgs(locationPx));
        }

        private void OnMoving(Point locationPx)
        {
            Moving?.Invoke(this, new ClickEventArgs(locationPx));
        }

        /// <summary>
        /// Raised from WndProc when capture ends after a selection move.
        /// </summary>
        private void OnMoved()
        {
            Moved?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Raised from WndProc when capture ends during a pan.
        /// </summary>
        private void OnPanned()
        {
            Panned?.Invoke(this, new EventArgs());
        }

        private void OnZoomed()
        {
            Zoomed?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Runs only when SelectionChanged has listeners. With EraseAuto, the start pixel becomes
        /// the erase colour, and a zero-size selection at the start point is reported.
        /// </summary>
        private void OnSelectionStarted(Point locationPx)
        {
            if (null != SelectionChanged)
            {
                if (m_EraseAuto)
                {
                    OnColorChanged(locationPx, false);
                    OnColorSelected(locationPx, false);
                }

                OnSelectionChanged(new Rectangle(locationPx, default(Size)), m_SelectMode, false, false);
            }
        }

        /// <summary>
        /// After the handlers run, the cursor is set back to the actual tool's cursor.
        /// </summary>
        private void OnSelectionChanged(Rectangle selectionPx, SelectMode toolType, bool moved, bool buttonUp)
        {
            if (null != SelectionChanged)
            {
                SelectionChanged(this, new SelectionEventArgs(selectionPx, toolType, moved, buttonUp));
                Cursor = m_ToolCursor[(int)m_ActualTool].Cursor;
            }
        }

        /// <summary>
        /// Passes the screen position and the extract text gathered at the last hover.
        /// </summary>
        private void OnRightClick(Point locationSc)
        {
            toolTipController.HideHint();
            RightClick?.Invoke(this, new ClickEventArgs(PointToScreen(locationSc), m_Tooltip.Text("\r\n", string.Empty, " ", true)));
        }

        /// <summary>
        /// On capture loss, from a mouse-up release or anything else, the per-tool drag state is
        /// reset and the hint hidden; the base handler always runs afterwards.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            if (WmCaptureChanged == message.Msg)
            {
                switch (m_ActualTool)
                {
                    case ToolType.Zoom:
                        m_SelectionSizeSc = new Size();
                        this.Invalidate(false);
                        break;

                    // Replaces the panning cursor set in MouseDown.
                    case ToolType.Pan:
                        this.Cursor = m_ToolCursor[(int)ToolType.Pan].Cursor;
                        this.OnPanned();
                        break;

                    case ToolType.Measure:
                        m_SelectionSizeSc = new Size();
                        this.Invalidate(false);
                        break;

                    case ToolType.SelectSetup: 
                    case ToolType.SelectText:
                    case ToolType.SelectClip:
                        
                        if (m_Moving)
                        {
                            OnMoved();
                        }

                        m_SelectionSizeSc = new Size();
                        m_Moving = false;
                        m_SelectionAreaSc = default(Rectangle);
                        Invalidate(false);
                        break;

                    default :  break;
                }

                toolTipController.HideHint();
            }

            base.WndProc(ref message);
        }

        protected virtual void OnClicked()
        {
            Click?.Invoke(this, new EventArgs());
        }

        protected virtual void OnFitReleased()
        {
            this.FitReleased?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Does nothing without listeners, so the erase colour is stored only when someone listens.
        /// A pixel inside the image is sampled and stored as the erase colour; outside, Transparent
        /// is reported only when raiseIfOutsideImage is set.
        /// </summary>
        protected virtual void OnColorSelected(Point locationPx, bool raiseIfOutsideImage)
        {
            if (null != ColorSelected )
            {
                if (Image?.Bitmap != null
                    && 0 <= locationPx.X && locationPx.X < Image.WidthPx
                    && 0 <= locationPx.Y && locationPx.Y < Image.HeightPx)
                {
                    m_EraseColor = Image.Bitmap.GetPixel(locationPx.X, locationPx.Y);
                    this.Invalidate(false);
                    ColorSelected(this, new ColorEventArgs(ImageColor, m_EraseColor));
                }
                else if (raiseIfOutsideImage)
                {
                    ColorSelected(this, new ColorEventArgs(ImageColor, Color.Transparent));
                }
            }
        }

        /// <summary>
        /// Runs only in Edit mode. Each sample inside the image restarts the timer that watches for
        /// the cursor leaving the control.
        /// </summary>
        protected virtual void OnColorChanged(Point locationPx, bool raiseIfOutsideImage)
        {
            if (EditMode.Edit == this.EditMod && null != ColorChanged)
            {
                if (Image?.Bitmap != null
                    && 0 <= locationPx.X && locationPx.X < Image.WidthPx
                    && 0 <= locationPx.Y && locationPx.Y < Image.HeightPx)
                {
                    ColorChanged(this, new ColorEventArgs(ImageColor, Image.Bitmap.GetPixel(locationPx.X, locationPx.Y)));
                    timerColorPicker.Stop();
                    timerColorPicker.Start();
                }
                else if (raiseIfOutsideImage)
                {
                    ColorChanged(this, new ColorEventArgs(ImageColor, Color.Transparent));
                }
            }
        }

        /// <summary>
        /// Polls every 250 ms: once the cursor is outside the control, Transparent is reported and
        /// polling stops; otherwise the timer runs again.
        /// </summary>
        private void timerColorPicker_Tick(object sender, EventArgs e)
        {
            timerColorPicker.Stop();

            Point positionSc = Cursor.Position;
            positionSc = PointToClient(positionSc);

            if (0 > positionSc.X || Width <= positionSc.X || 0 > positionSc.Y || Height <= positionSc.Y)
            {
                ColorChanged?.Invoke(this, new ColorEventArgs(ImageColor, Color.Transparent));
            }
            else
            {
                timerColorPicker.Start();
            }
        }

        /// <summary>
        /// Normalized zoom or measure band in client coordinates.
        /// </summary>
        private Rectangle GetZoomAreaRectSc()
        {
            return NormalizedRectSc(new Rectangle(m_SelectionStartSc, m_SelectionSizeSc));
        }

        /// <summary>
        /// Above scale 1, snaps the band to whole image pixels. At scale 4 with the image at 0,
        /// band X 10 to 29 maps to pixels 3 to 7, which is client X 12, width 19.
        /// </summary>
        private Rectangle GetSelectionRectSc()
        {
            Rectangle selectionRectSc = NormalizedRectSc(m_SelectionAreaSc);
            if (0 < selectionRectSc.Width && 0 < selectionRectSc.Height && 1.0F < m_ImageScale)
            {
                selectionRectSc.Offset(-m_ImageLocationSc.X, -m_ImageLocationSc.Y);
                int selectionXPx = (int)((selectionRectSc.X / m_ImageScale) + 0.5F);
                int selectionYPx = (int)((selectionRectSc.Y / m_ImageScale) + 0.5F);
                selectionRectSc = new Rectangle(
                    (int)(selectionXPx * m_ImageScale),
                    (int)(selectionYPx * m_ImageScale),
                    (int)(((int)(((selectionRectSc.Right + 1) / m_ImageScale) - selectionXPx + 0.5F) * m_ImageScale)) - 1,
                    (int)(((int)(((selectionRectSc.Bottom + 1) / m_ImageScale) - selectionYPx + 0.5F) * m_ImageScale)) - 1);
                selectionRectSc.Offset(m_ImageLocationSc);
            }

            return selectionRectSc;
        }

        /// <summary>
        /// Effective selection by type; Page covers the whole image and the halves use integer
        /// division. For 1000 rows, Top covers 0 to 499 and Bottom 500 to 999. Any unset type
        /// throws.
        /// </summary>
        private Rectangle UndoSelectionPx()
        {
            if (null == Image)
            {
                return default(Rectangle);
            }

            switch (SelectionTyp)
            {
                case SelectionType.Lasso:
                    return m_UndoSelectionPx;
                case SelectionType.Page:
                    return new Rectangle(Point.Empty, Image.SizePx);
                case SelectionType.Top:
                    return new Rectangle(0, 0, Image.WidthPx, Image.HeightPx / 2);
                case SelectionType.Bottom:
                    return new Rectangle(
                        0,
                        Image.HeightPx - (Image.HeightPx / 2),
                        Image.WidthPx,
                        Image.HeightPx / 2);
                default:
                    throw new Exception("Zone type not set.");
            }
        }

        /// <summary>
        /// Converts the live band to image pixels, rounding the left edge and using Right+1 for the
        /// span. At scale 0.5, client 10 to 109 with the image at 10 gives X 0, width 200. A band
        /// with no size returns only its position.
        /// </summary>
        private Rectangle SelectionRectPx()
        {
            Rectangle selectionRectSc = GetSelectionRectSc();
            selectionRectSc.Offset(-m_ImageLocationSc.X, -m_ImageLocationSc.Y);
            int selectionXPx = (int)((selectionRectSc.X / m_ImageScale) + 0.5F);
            int selectionYPx = (int)((selectionRectSc.Y / m_ImageScale) + 0.5F);
            if (0 >= selectionRectSc.Width || 0 >= selectionRectSc.Height)
            {
                return new Rectangle(selectionXPx, selectionYPx, 0, 0);
            }

            return new Rectangle(selectionXPx, selectionYPx, (int)(((selectionRectSc.Right + 1) / m_ImageScale) - selectionXPx + 0.5F), (int)(((selectionRectSc.Bottom + 1) / m_ImageScale) - selectionYPx + 0.5F));
        }

        /// <summary>
        /// Flips negative extents: X 100, Width -40 becomes X 60, Width 40.
        /// </summary>
        private static Rectangle NormalizedRectSc(Rectangle rectangleSc)
        {
            if (0 > rectangleSc.Width)
            {
                rectangleSc.Offset(rectangleSc.Width, 0);
                rectangleSc.Width = -rectangleSc.Width;
            }

            if (0 > rectangleSc.Height)
            {
                rectangleSc.Offset(0, rectangleSc.Height);
                rectangleSc.Height = -rectangleSc.Height;
            }

            return rectangleSc;
        }
        #endregion private methods

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the colour timer and the tooltip controller, so disposing it
            // releases both.
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerColorPicker = new System.Windows.Forms.Timer(this.components);
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.SuspendLayout();
            this.timerColorPicker.Interval = 250;
            this.timerColorPicker.Tick += new System.EventHandler(this.timerColorPicker_Tick);
            this.toolTipController.AutoPopDelay = 500000;
            this.TabStop = false;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageViewer_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImageViewer_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImageViewer_MouseUp);
            this.DoubleClick += new System.EventHandler(this.ImageViewer_DoubleClick);
            this.Resize += new System.EventHandler(this.ImageViewer_Resize);
            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code

        /// <summary>
        /// Container created in InitializeComponent that owns the timer and the tooltip controller.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 250 ms timer that watches for the cursor leaving the control after a colour sample in
        /// Edit mode.
        /// </summary>
        private System.Windows.Forms.Timer timerColorPicker;
        /// <summary>
        /// Shows both the measure hints and the extract super tips; its long AutoPopDelay keeps a
        /// hint visible until it is hidden in code.
        /// </summary>
        private ToolTipController toolTipController;
    }
}
