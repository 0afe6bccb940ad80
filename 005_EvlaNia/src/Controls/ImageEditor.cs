/*
 * Wraps one ImageViewer for the working image and a second ImageViewer as a preview, placed in a
 * split container above a bottom button bar whose visible buttons depend on EditMode. Bar buttons,
 * right-click menu items and viewer events all feed a few properties (ToolType, SelectMode,
 * ScaleMode, EraseAuto, FontSize). Each of these pushes the value to the viewers and re-checks the
 * matching button by comparing its Tag with the enum's integer value as text. Zooming walks the
 * m_Scales table, which also positions the slider, and the preview's scale is derived from the
 * viewer's after every change. The constructor must fill the bar control tables before it first
 * sets EditMode, and the viewer and bar stay disabled until one of the SetPage overloads enables
 * them.
 */
namespace EvlaNia.Controls
{

  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;
  using DevExpress.Utils;
  using DevExpress.XtraBars;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using Actions.Validate;
  using RaltaVik.Extensions;
  using RaltaVik;

  using EvlaNia.Actions.Validate.Fields;
  using EvlaNia.Properties;
  using EvlaNia.Text;
  using PdfLib;
  using Events;

  public class ImageEditor : DevExpress.XtraEditors.XtraUserControl
  {
    #region - - - - - - Properties - - - - - -

    /// <summary>
    /// Raised from viewer_SelectionChanged: always outside Edit mode, and in Edit mode only when
    /// the selection passes the minimum-size check.
    /// </summary>
    [Category("Action"), Description("Occurs when a rectangle is set or drawn")]
    public event SelectionEventHandler RectangleChanged;
    /// <summary>
    /// Raised by popToolApplyClip_ItemClick, which is reached from the menu item, btnToolApplyClip,
    /// its F11 shortcut and a double-click in the viewer.
    /// </summary>
    public event ClipConfirmedEventHandler ClipConfirmed;

    /// <summary>
    /// False shows only Panel1 (the viewer); true shows both panels so the preview appears beside
    /// it.
    /// </summary>
    public bool ShowPreview
    {
      get { 
        return m_ShowPreview; 
      }
      set { 
        m_ShowPreview = value;
        splitPages.PanelVisibility = value ? DevExpress.XtraEditors.SplitPanelVisibility.Both : DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
      }
    }

    /// <summary>
    /// Always forwards the value to viewer.EditMod, but rebuilds the bar only when the mode
    /// actually changes. It reads m_BarEditModesControls and m_BarControls, so those must be set
    /// before the first assignment.
    /// </summary>
    [DefaultValue(EditMode.Edit), Browsable(true)]
    public EditMode EditMode
    {
      get {
        return m_EditMode;
      }
      set {
        
        viewer.EditMod = value;
        if (value != m_EditMode) {
          m_EditMode = value;
          List<Control>  barEditControls = new List<Control>();
          // The array index follows the row order built in the constructor: 0 View, 1 Setup, 2
          // Validate, 3 Edit.
          switch (m_EditMode) {
            case (EditMode.View):
              barEditControls = m_BarEditModesControls[0].ToList();
              break;
            case (EditMode.Setup):
              barEditControls = m_BarEditModesControls[1].ToList();
              break;
            case (EditMode.Validate):
              barEditControls = m_BarEditModesControls[2].ToList();
              break;
            case (EditMode.Edit):
              barEditControls = m_BarEditModesControls[3].ToList();
              break;
          }
          ShowPreview = false;
          // Every bar control outside the chosen set is hidden; Resized may hide more of the
          // chosen ones later if they do not fit.
          foreach (Control control in m_BarControls) {
            control.Visible = barEditControls.Contains(control);
          }

          // Sorting puts left-anchored controls first, ordered by Left, then the rest by Left;
          // Resized depends on this order to pack both ends of the bar.
          barEditControls.Sort(CompareControls);

          BaseButton[] buttons = {btnToolZoom, btnToolPan, btnToolMeasure};
          // The designer tooltips are saved only once, on the first mode change. Later calls
          // format from these saved templates, because the live ToolTip already has its
          // placeholder filled in.
          if (m_ButtonToolTips.Length == 0) {
            m_ButtonToolTips = new string[buttons.Length];
            for (int buttonIndex = 0; buttonIndex < buttons.Length; buttonIndex++) {
              m_ButtonToolTips[buttonIndex] = buttons[buttonIndex].ToolTip;
            }
          }

          // Setup and Validate each add one select button to the set, so the control whose Text
          // fills the tooltip placeholder sits one position further along the sorted list.
          int popIndex = 2;
          if (barEditControls.Contains(btnToolSelectSetup) || barEditControls.Contains(btnToolSelectText)) {
            popIndex = 3;
          }

          for (int buttonIndex = 0; buttonIndex < buttons.Length; buttonIndex++) {
            // Each saved tooltip is used as a format string, and its {0} becomes the Text of the
            // control at sorted position popIndex.
            buttons[buttonIndex].ToolTip = string.Format(m_ButtonToolTips[buttonIndex], barEditControls[popIndex].Text);
          }

          m_BarEditControls = barEditControls.ToArray();

          ((PanelControl)splitPages.Panel1).BorderStyle = EditMode.Edit == m_EditMode ? BorderStyles.Simple : BorderStyles.NoBorder;
          // Re-layout is needed because the visible set and the panel border have just changed.
          Resized();
        }
      }
    }

    public bool ToolSelectText
    {
      // Disabling also turns the viewer's text selection off, and popupMenuRightClick_BeforePopup
      // reads btnToolSelectText.Enabled to decide whether to show the matching menu item.
      set {
        btnToolSelectText.Enabled = value;
        viewer.ToolSelectText = value;
      }
    } // ToolSelectText {set}

public SelectionType SelectionTyp {
  get {
    return viewer.SelectionTyp;
  }
  set {
    viewer.SelectionTyp = value;
  }
}

public System.Drawing.RectangleF SelectionCm {
  get {
    return viewer.SelectionCm;
  }
  set {
    viewer.SelectionCm = value;
  }
} // SelectionCm {get; set}

public System.Drawing.Color ExtractsColor {set { viewer.ExtractsColor = value; }}
public System.Drawing.RectangleF HighlightCm { set { viewer.HighlightCm = value; } }
public WordGroup[] WordGroups { set { viewer.WordGroups = value; } }
public Rectangle[] ExtractsPx { set { viewer.ExtractsPx = value; } }

public ColorMode ImageColor
{
  get {
    return viewer.ImageColor;
  }
} // ImageColor {get}

public float OriginalDpi { get { return viewer.OriginalDpi; } } // OriginalDpi {get}
public  float ImageDpi { get { return viewer.ImageDpi; } } // ImageDpi {get}
public  SizeF ImageSizeCm { get { return viewer.ImageSizeCm; } } // ImageSizeCm {get}
	
    public bool Capture
    {
      get {
        return viewer.Capture;
      }
      set {
        viewer.Capture = value;
      }
    } // Capture {get; set}

    /// <summary>
    /// Ignored while viewer.Capture is true. Otherwise both viewers get the tool and the tool
    /// button whose Tag equals the tool's integer value is checked; for example, value 6 matches
    /// btnToolMeasure's Tag "6".
    /// </summary>
    public ToolType ToolType
    {
      set {
        if (viewer.Capture) {
          return;
        }
        viewer.Tool = value;
        preview.Tool = value;
        // The button Tags set in InitializeComponent ("0" zoom to "6" measure) must stay in step
        // with the ToolType integer values for the right button to be checked.
        CheckButton(new CheckButton[] {btnToolZoom, btnToolPan, btnToolMeasure, btnToolSelectSetup, btnToolSelectText, btnToolSelectClip, btnToolColorPicker}, Convert.ToString((int) value));
      }
    } // ToolType {set}

    public Validity Valid
    {
      set {
        viewer.Valid = value;
      }
    }

    /// <summary>
    /// Same pattern as ToolType: skipped while capturing, otherwise pushed to the viewer, and the
    /// crop or erase button whose Tag matches ("0" crop, "1" inside, "2" outside) is checked.
    /// </summary>
    public SelectMode SelectMode
    {
      set {
        if (viewer.Capture) {
          return;
        }
        viewer.SelectMod = value;
        CheckButton(new CheckButton[] {btnToolSelectCrop, btnToolSelectEraseInside, btnToolSelectEraseOutside}, Convert.ToString((int) value));
      }
    } // SelectMode {set}

    /// <summary>
    /// Shows or hides both clip buttons. Hiding them while the clip tool is active falls back to
    /// Zoom; showing them switches to the clip tool if it is not already checked.
    /// </summary>
    public bool AllowClipping
    {
      set {
        btnToolSelectClip.Visible = btnToolApplyClip.Visible = value;
        if (!value && btnToolSelectClip.Checked) {
          ToolType = ToolType.Zoom;
        }
        if (value && !btnToolSelectClip.Checked) {
          ToolType = ToolType.SelectClip;
        }
      }
    } // AllowClipping {set}

    /// <summary>
    /// Fit modes go to both viewers. The four scale buttons carry Tags "0" to "3", so modes such as
    /// Other or FontSize match none of them and all four end up unchecked.
    /// </summary>
    public ScaleMode ScaleMode
    {
      get {
        return viewer.ScaleMod;
      }
      set {
        if (viewer.Capture) {
          return;
        }
        viewer.ScaleMod = preview.ScaleMod = value;
        CheckButton(new CheckButton[] {btnScaleFitPage, btnScaleFitHorizontal, btnScaleFitVertical, btnScale100}, Convert.ToString((int) value));
      }
    } // ScaleMode {set}

    public int FontSize
    {
      set { 
        if (viewer.Capture) {
          return;
        }
        viewer.FontSize = preview.FontSize = value;
      }
    }

    /// <summary>
    /// The button is checked only when its Tag equals tag as text. When unchecking, its size is set
    /// to empty and then restored, so it ends at the same size after two size changes.
    /// </summary>
    private static void CheckDropDownButton(CheckAndDropDownButton button, int tag)
    {
      if ((button.Tag as string) != Convert.ToString(tag))
      {
        button.Checked = false;
        Size size = button.Size;
        button.Size = new Size();
        button.Size = size;
      }
      else
      {
        button.Checked = true;
      }
    }

    /// <summary>
    /// Auto and manual erase colour are exclusive. For true, the auto button (Tag "1") is checked
    /// and the colour drop-down (Tag "0") is unchecked; false gives the reverse.
    /// </summary>
    public bool EraseAuto
    {
      set {
        if (viewer.Capture) {
          return;
        }
        viewer.EraseAuto = btnToolSelectEraseColorAuto.Checked = value;
        btnToolSelectEraseColor.Checked = !value;
        CheckButton(new CheckButton[] {btnToolSelectEraseColorAuto}, Convert.ToString(value ? 1 : 0));
        CheckDropDownButton(btnToolSelectEraseColor, value ? 1 : 0);
      }
    } // EraseAuto {set}

    #endregion

    #region - - - - - - Event handlers - - - - - -

    public event ToolChangedEventHandler ToolChanged;
    public event ColorSelectedEventHandler ColorSelected;

    /// <summary>
    /// A plain click in the viewer returns to fit-page scaling.
    /// </summary>
    private void viewer_Click(object sender, EventArgs e)
    {
      ScaleMode = ScaleMode.FitPage;
    }

    private void viewer_ColorChanged(object sender, ColorEventArgs e)
    {
      ShowPickColor(e.Color);
    }

    /// <summary>
    /// Shared by viewer and preview. A fully transparent colour (alpha 0) is ignored; any other
    /// colour turns auto-erase off before ColorSelected is raised.
    /// </summary>
    private void viewer_ColorSelected(object sender, ColorEventArgs e)
    {
      if (0 == e.Color.A) {
        return;
      }
      EraseAuto = false;
      SetEraseColor(e.ColorMode, e.Color);
      ColorSelected?.Invoke(this, e);
    }

    private void viewer_ToolChanged(object sender, ToolChangedEventArgs e)
    {
      ToolChanged?.Invoke(this, e);
    }

    /// <summary>
    /// The viewer signals that it left a fit mode, so ScaleMode becomes Other and all fit buttons
    /// are unchecked.
    /// </summary>
    private void viewer_FitReleased(object sender, EventArgs e)
    {
      ScaleMode = ScaleMode.Other;
    }

    private void viewer_MouseDoubleClick(object sender, EventArgs e)
    {
      popToolApplyClip.PerformClick();
    }

    /// <summary>
    /// One wheel notch moves five entries through m_Scales; nothing happens while the control is
    /// disabled.
    /// </summary>
    private void viewer_MouseWheel(object sender, MouseEventArgs e)
    {
      if (Enabled) {
        if (e.Delta > 0) {
          ZoomIn(5);
        } else {
          ZoomOut(5);
        }
      }
    }

    /// <summary>
    /// Tooltips are suppressed while the menu is open and restored in popupMenuRightClick_CloseUp.
    /// The clicked text is parked in the menu's Tag for BeforePopup to pick up.
    /// </summary>
    private void viewer_RightClick(object sender, ClickEventArgs e)
    {

      viewer.AllowTooltip = false;
      popupMenuRightClick.Tag = e.Text;

      popupMenuRightClick.ShowPopup(e.Location);
    }

    private void popupMenuRightClick_CloseUp(object sender, EventArgs e)
    {
      viewer.AllowTooltip = true;
    }

    private void viewer_ScaleChanged(object sender, ScaleEventArgs e)
    {
      // The value is rounded to a whole percent, so a scale of 1.234 gives 123.9, which truncates
      // to "123%".
      int scaleFactor = (int) (e.Scale * 100 + 0.5);
      btnMenuScale.Text = $"{scaleFactor}%";
      using (var graphics = CreateGraphics()) {
        // Converts the scale to the point size the label shows: scale 1 with a 300 dpi image on a
        // 96 dpi screen gives 1*300/96*10 + 0.5 = 31.75, shown as "31 pt".
        int dpiScale = (int) (e.Scale * viewer.ImageDpi / graphics.DpiX * 10 + 0.5);
        btnMenuFont.Text = $"{dpiScale} " + Resources.Tooltip_Pt;
      }

      int index = 0;
      // Picks the m_Scales entry nearest to the new scale, and the first one on ties. Only
      // differences below 4 count, so a scale more than 4 away from every entry leaves index 0.
      float difference = 4;
      for (int i = 0; i < m_Scales.Length; i++) {
        float dif = Math.Abs(m_Scales[i] - e.Scale);
        if (difference > dif) {
          index = i;
          difference = dif;
        }
      }

      // The flag is cleared so that moving the slider here does not go back through
      // sldScale_EditValueChanging and set the scale again.
      m_HandleSliderValueChanging = false;
      sldScale.Value = index;
      m_HandleSliderValueChanging = true;
    }

    private void viewer_MoveStarted(object sender, ClickEventArgs e)
    {
      MoveStarted?.Invoke(this, e);
    }

    private void viewer_Moving(object sender, ClickEventArgs e)
    {
      Moving?.Invoke(this, e);
    }
    private void viewer_Moved(object sender, EventArgs e)
    {
    Moved?.Invoke(this, e);
    }

    /// <summary>
    /// Panning or zooming in the viewer drops the preview out of any fit mode, and its scale and
    /// position are copied from the viewer again.
    /// </summary>
    private void viewer_Panned(object sender, EventArgs e)
    {
      preview.ScaleMod = ScaleMode.Other;
      SetPreviewScale();
    }

    private void viewer_Zoomed(object sender, EventArgs e)
    {
      preview.ScaleMod = ScaleMode.Other;
      SetPreviewScale();
    }

    /// <summary>
    /// Outside Edit mode every selection change is passed on unchanged. In Edit mode a selection
    /// whose clipped size is under 0.25 in width or height is cleared and reported to no one.
    /// </summary>
    private void viewer_SelectionChanged(object sender, SelectionEventArgs e)
    {
      if (EditMode.Edit != m_EditMode) {
        RectangleChanged?.Invoke(this, e);
        return;
      }

      var clippedSelectionCm = SelectionCm.Clip(ImageSizeCm);
      if (0.25 > clippedSelectionCm.Width || 0.25 > clippedSelectionCm.Height) {
        viewer.ClearSelection();
        btnToolApplyClip.Enabled = popToolApplyClip.Enabled = false;
        return;
      }
      // The apply-clip button and menu item are enabled only for a non-empty pixel rectangle.
      // SetImage and SetPage pass an empty one, so loading a page leaves them disabled.
      btnToolApplyClip.Enabled = popToolApplyClip.Enabled = e.RectanglePx.Height != 0 && e.RectanglePx.Width != 0;
      RectangleChanged?.Invoke(this, e);
    }

    #endregion

    #region - - - - - - Private members - - - - - -

    public event ClickEventHandler MoveStarted;
    public event ClickEventHandler Moving;
    public event EventHandler Moved;

    /// <summary>
    /// Zoom steps in ascending order, one per slider position; filled once by InitScales and never
    /// resized.
    /// </summary>
    readonly float[] m_Scales;
    private bool m_ShowPreview;
    private EditMode m_EditMode;

    private void ShowPickColor(Color color)
    {
      PickerColorGlyph = ColorImage(color);
    }

    /// <summary>
    /// Disposes the previous glyph before assigning the new one. The Counter.Delete here pairs with
    /// the Counter.Create in ColorImage.
    /// </summary>
    private Image PickerColorGlyph
    {
      set {
        if (btnToolColorPickerColor.Image != null) {
          Counter.Delete();
          btnToolColorPickerColor.Image.Dispose();
        }
        btnToolColorPickerColor.Image = value;
      }
    }

    /// <summary>
    /// Draws a 32x32 ARGB bitmap holding a 20x20 swatch at (6,6) with a 2-pixel outline at (5,5) of
    /// size 21x21. The caller owns the bitmap, which PickerColorGlyph disposes when it is replaced.
    /// </summary>
    private static Image ColorImage(Color color)
    {
      Counter.Create();
      Image image = new Bitmap(32, 32, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
      using (Graphics graphics = Graphics.FromImage(image)) {
        using (var brush = new SolidBrush(color)) {
          graphics.FillRectangle(brush, new Rectangle(new Point(6, 6), new Size(20, 20)));
        }
        using (var pen = new Pen(Color.FromArgb(255, 0, 106, 184), 2)) {
          graphics.DrawRectangle(pen, new Rectangle(new Point(5, 5), new Size(21, 21)));
        }
      }
      return image;
    }

    private void SetEraseColor(ColorMode colorMode, Color color)
    {
    }

    #endregion

    #region - - - - - - Methods - - - - - -

    public bool ClearSelection()
    {
      return viewer.ClearSelection();
    }

    /// <summary>
    /// Runs only when the change comes from the user. The flag is cleared during SetScale so any
    /// scale-change feedback from the viewer cannot start a second slider update.
    /// </summary>
    private void sldScale_EditValueChanging(object sender, ChangingEventArgs e)
    {
      if (m_HandleSliderValueChanging) {
        m_HandleSliderValueChanging = false;
        ScaleMode = ScaleMode.Other;
        SetScale(m_Scales[Convert.ToInt32(e.NewValue)]);
        m_HandleSliderValueChanging = true;
      }
    }

    #endregion

    #region - - - - - - Private members - - - - - -

    /// <summary>
    /// Tooltip format strings for zoom, pan and measure, captured from the designer text on the
    /// first EditMode change.
    /// </summary>
    private string[] m_ButtonToolTips = new string[0];
    /// <summary>
    /// True while slider changes should drive the scale; cleared whenever code moves the slider or
    /// applies a slider value.
    /// </summary>
    private bool m_HandleSliderValueChanging = true;
    /// <summary>
    /// The visible bar controls for the current mode, sorted by CompareControls; Resized lays them
    /// out in this order.
    /// </summary>
    private Control[] m_BarEditControls = new Control[0];
    /// <summary>
    /// All controls on barButtons sorted by CompareControls; EditMode shows or hides each against
    /// the current mode's set.
    /// </summary>
    private readonly Control[] m_BarControls;
    /// <summary>
    /// One row per EditMode, indexed as the EditMode setter's switch expects.
    /// </summary>
    private readonly Control[][] m_BarEditModesControls;
    /// <summary>
    /// The last focused control seen at idle time, which gets focus back when the slider is
    /// pressed.
    /// </summary>
    private Control m_FocusedControl;

    #region - - - - - - Init - - - - - -

    public ImageEditor()
    {
      InitializeComponent();
      // Starts the font label at 10 pt; viewer_ScaleChanged and SetFontSize overwrite it later.
      btnMenuFont.Text = "10 " + Resources.Tooltip_Pt;
      foreach (LinkPersistInfo linkPersistInfo in popupMenuFont.LinksPersistInfo) {
        // Each font menu caption is built from its Tag, so the Tag "12" shows as "12 " followed by
        // the localized point suffix.
        linkPersistInfo.Item.Caption = linkPersistInfo.Item.Tag + " " + Resources.Tooltip_Pt;
      }
      HandleCreated += ImageEditor_HandleCreated;
      HandleDestroyed += ImageEditor_HandleDestroyed;

      LookAndFeel.StyleChanged += lookAndFeel_StyleChanged;

      // The viewer and bar stay disabled until a SetPage overload loads a page.
      Enable(false);
      ClearPreview();

      BaseButton[] buttons =
      {
        btnToolSelectSetup,
        btnToolSelectText
      };
      // The setup and text select buttons share the clip button's slot, since at most one of the
      // three belongs to any single mode.
      foreach (BaseButton baseButton in buttons) {
        baseButton.Left = btnToolSelectClip.Left;
      }

      ShowPickColor(Color.White);
      EraseAuto = true;
      SetEraseColor(viewer.ImageColor, Color.White);
      SelectMode = SelectMode.BlankInside;
      // Maximum minus Minimum plus one is the number of slider positions: the designer Maximum of
      // 120 and a Minimum of 0 give 121 scales and a tick every 60 positions.
      int scaleCount = sldScale.Properties.Maximum - sldScale.Properties.Minimum + 1;
      sldScale.Properties.TickFrequency = scaleCount / 2;
      m_Scales = new float[scaleCount];
      InitScales();

      viewer.Click += viewer_Click;
      viewer.ColorChanged += viewer_ColorChanged;
      viewer.ColorSelected += viewer_ColorSelected;
      preview.ColorSelected += viewer_ColorSelected;
      viewer.ToolChanged += viewer_ToolChanged;
      viewer.FitReleased += viewer_FitReleased;
      viewer.MouseWheel += viewer_MouseWheel;
      viewer.MouseDoubleClick += viewer_MouseDoubleClick;
      viewer.RightClick += viewer_RightClick;
      viewer.ScaleChanged += viewer_ScaleChanged;
      viewer.MoveStarted += viewer_MoveStarted;
      viewer.Moving += viewer_Moving;
      viewer.Moved += viewer_Moved;
      viewer.Panned += viewer_Panned;
      viewer.Zoomed += viewer_Zoomed;
      viewer.SelectionChanged += viewer_SelectionChanged;
      // Must be built before EditMode is first set below, because the setter indexes both tables.
      var barControls = Enumerable.Cast<Control>(barButtons.Controls).ToList();
      barControls.Sort(CompareControls);
      m_BarControls = barControls.ToArray();

      m_BarEditModesControls = new[]{
        new Control[]{btnToolZoom, btnToolPan, btnToolMeasure, btnScaleFitPage, btnScaleFitHorizontal, btnScaleFitVertical, btnScale100, btnMenuScale, sldScale, btnMenuFont}, // EditMode.View
        new Control[]{btnToolZoom, btnToolPan, btnToolMeasure, btnToolSelectSetup, btnScaleFitPage, btnScaleFitHorizontal, btnScaleFitVertical, btnScale100, btnMenuScale, sldScale, btnMenuFont,}, // EditMode.Setup
        new Control[]{btnToolZoom, btnToolPan, btnToolMeasure, btnToolSelectText, btnScaleFitPage, btnScaleFitHorizontal, btnScaleFitVertical, btnScale100, btnMenuScale, sldScale, btnMenuFont}, // EditMode.Validate
        new Control[]{btnToolZoom, btnToolPan, btnToolMeasure, btnToolSelectClip, btnToolApplyClip, btnScaleFitPage, btnScaleFitHorizontal, btnScaleFitVertical, btnScale100, btnMenuScale, sldScale, btnMenuFont} } // EditMode.Edit
        ;

      // The setter rebuilds the bar only if Edit differs from the field's starting value.
      EditMode = EditMode.Edit;
      ScaleMode = ScaleMode.FitPage;
    }


    #endregion

    /// <summary>
    /// Idle tracking is tied to the handle's lifetime, so the static Application.Idle event stops
    /// calling this control once its handle is destroyed.
    /// </summary>
    private void ImageEditor_HandleCreated(object sender, EventArgs e)
    {
      Application.Idle += Application_Idle;
    }

    private void ImageEditor_HandleDestroyed(object sender, EventArgs e)
    {
      Application.Idle -= Application_Idle;
    }

    /// <summary>
    /// On each idle pass, records which control inside this one has focus. A control whose exact
    /// type is ZoomTrackBarControl is skipped, so the remembered control is never the slider
    /// itself.
    /// </summary>
    private void Application_Idle(object sender, EventArgs e)
    {
      Control focused = FromChildHandle(NativeMethods.GetFocus());
      if (null != focused) {
        if (typeof(ZoomTrackBarControl) != focused.GetType()) {
          m_FocusedControl = focused;
        }
      }
    }

    /// <summary>
    /// Pressing the slider hands focus back to the last recorded control, so keyboard input keeps
    /// going where it was.
    /// </summary>
    private void sldScale_MouseDown(object sender, MouseEventArgs e)
    {
      m_FocusedControl?.Focus();
    }

    /// <summary>
    /// Hides the base property so that a new colour also reaches both viewers and the bar editors
    /// through lookAndFeel_StyleChanged.
    /// </summary>
    public new Color BackColor
    {
      get {
        return base.BackColor;
      }
      set {
        base.BackColor = value;
        lookAndFeel_StyleChanged(null, null);
      }
    }

    private void lookAndFeel_StyleChanged(object sender, EventArgs e)
    {
      viewer.BackColor = preview.BackColor = BackColor;
      foreach (object child in barButtons.Controls) {
        Debug.Assert(null != child);
        if (child is BaseEdit baseEdit) {
          SetBackColor(baseEdit);
        }
      }
    }

    /// <summary>
    /// Normal and disabled appearances get the same bar colour, so an editor keeps its background
    /// when the bar is disabled.
    /// </summary>
    private void SetBackColor(BaseEdit control)
    {
      control.Properties.Appearance.BackColor = control.Properties.AppearanceDisabled.BackColor = barButtons.BackColor;
      control.Properties.Appearance.Options.UseBackColor = control.Properties.AppearanceDisabled.Options.UseBackColor = true;
    }

    private void Enable(bool enabled)
    {
      foreach (Control control in new Control[]{viewer, barButtons}) {
        control.Enabled = enabled;
      }

      // Update repaints the invalidated areas at once, so the enabled or disabled look shows
      // before any long work that follows.
      Update();
    }

    /// <summary>
    /// Splits the table at the middle index: entries 0 to 60 rise linearly from 0.1 to 0.35666665,
    /// and entries 60 to 120 from there to 4. Index 60 is written by both calls with the same
    /// value.
    /// </summary>
    private void InitScales()
    {
      int scaleCount = m_Scales.Length;
      SetScales(.10f, 0.35666665f, 0, scaleCount / 2);
      SetScales(0.35666665f, 4f, scaleCount / 2, scaleCount - 1);
    }

    /// <summary>
    /// Linear interpolation from start to stop inclusive. In the upper half, index 90 is 0.35666665
    /// + 3.64333335*30/60, about 2.178. The last entry is then set to maximum exactly, so float
    /// rounding cannot leave it slightly off.
    /// </summary>
    private void SetScales(float minimum, float maximum, int start, int stop)
    {
      float scale = maximum - minimum;
      int steps = stop - start;
      for (int index = start; index <= stop; index++) {
        m_Scales[index] = minimum + scale * (index - start) / steps;
      }
      m_Scales[stop] = maximum;
    }

    /// <summary>
    /// Null sorts first, then left-anchored controls before all others, then by Left. Resized
    /// relies on this to treat the left-packed run and the right-packed run separately.
    /// </summary>
    private static int CompareControls(Control control1, Control control2)
    {
      if (null == control1) {
        return null == control2 ? 0 : -1;
      }
      if (null == control2) {
        return 1;
      }

      if (((control1.Anchor & AnchorStyles.Left) != (control2.Anchor & AnchorStyles.Left))) {
        return (control1.Anchor & AnchorStyles.Left) != 0 ? -1 : 1;
      }

      return control1.Left.CompareTo(control2.Left);

    }

    /// <summary>
    /// Checks the first button whose Tag equals selected. If none matches, every button is
    /// unchecked, with its GroupIndex set to -1 around the change so the group does not interfere,
    /// and then restored.
    /// </summary>
    private static void CheckButton(CheckButton[] buttons, string selected)
    {
      bool checkFound = false;
      foreach (CheckButton tool in buttons) {
        if (selected == tool.Tag as string) {
          tool.Checked = true;
          checkFound = true;
          break;
        }
      }

      if (!checkFound) {
        foreach (CheckButton barEditButton in buttons) {
          int group = barEditButton.GroupIndex;
          barEditButton.GroupIndex = -1;
          barEditButton.Checked = false;
          barEditButton.GroupIndex = group;
        }
      }
    } // CheckButton(CheckButton[], String)

    /// <summary>
    /// Checks only the first item whose Tag matches and never unchecks the others;
    /// popupMenuRightClick_BeforePopup clears all check items first.
    /// </summary>
    private static void CheckPopButton(IEnumerable<BarCheckItem> buttons, string selected)
    {
      foreach (BarCheckItem tool in buttons.Where(button => selected == button.Tag as string)) {
        tool.Checked = true;
        break;
      }
    } // CheckPopButton(IEnumerable<BarCheckItem>, String)

    /// <summary>
    /// Detaches the viewer and preview handlers listed here and clears both viewers, so afterwards
    /// the control stops reacting to those events.
    /// </summary>
    public void Clear()
    {
      viewer.Click -= viewer_Click;
      viewer.ColorChanged -= viewer_ColorChanged;
      viewer.ColorSelected -= viewer_ColorSelected;
      preview.ColorSelected -= viewer_ColorSelected;
      viewer.ToolChanged -= viewer_ToolChanged;
      viewer.FitReleased -= viewer_FitReleased;
      viewer.MouseWheel -= viewer_MouseWheel;
      viewer.RightClick -= viewer_RightClick;
      viewer.ScaleChanged -= viewer_ScaleChanged;
      viewer.SelectionChanged -= viewer_SelectionChanged;
      viewer.MoveStarted -= viewer_MoveStarted;
      viewer.Moving -= viewer_Moving;
      viewer.Moved -= viewer_Moved;
      viewer.Panned -= viewer_Panned;
      viewer.Zoomed -= viewer_Zoomed;
      viewer.Clear();
      preview.Clear();
    } // Clear()

    public void ClearPreview()
    {
      preview.ClearPage(true);
    }

    public void CtrlDown()
    {
      viewer.CtrlDown();
      preview.CtrlDown();
    }

    public void ShiftDown()
    {
      viewer.ShiftDown();
      preview.ShiftDown();
    }

    public void CtrlUp()
    {
      viewer.CtrlUp();
      preview.CtrlUp();
    }

    public void ShiftUp()
    {
      viewer.ShiftUp();
      preview.ShiftUp();
    }

    /// <summary>
    /// Empties both viewers and disables the viewer and bar until the next SetPage.
    /// </summary>
    public void ClearPage()
    {
      viewer.ClearPage(true);
      ClearPreview();
      Enable(false);
    } // ClearPage()

    /// <summary>
    /// Turns the stored selection into centimetres on this image: Page covers all of it, Top the
    /// upper half, Bottom the lower half starting at Height minus Height/2. Any other type gives an
    /// empty rectangle.
    /// </summary>
    private static RectangleF ImageSelectionCm(SdkBitmap image, DisplayInfo displayInfo)
    {
      switch (displayInfo.ImageSelection.SelectionType) {
        case (SelectionType.Page): {
          return new RectangleF(new Point(), image.SizeCm);
        }
        case (SelectionType.Top): {
          return new RectangleF(0, 0, image.SizeCm.Width, image.SizeCm.Height / 2);
        }
        case (SelectionType.Bottom): {
          return new RectangleF(0, image.SizeCm.Height - image.SizeCm.Height / 2, image.SizeCm.Width, image.SizeCm.Height / 2);
        }
        case (SelectionType.Lasso): {
          var selection = displayInfo.ImageSelection.SelectionCm;
          if (SelectionType.Lasso == displayInfo.ImageSelection.SelectionType) {
            // A lasso drawn against a right or bottom edge is shifted by how much this image
            // differs in size from the one it was recorded on. For example, X = 2 cm recorded on a
            // 20 cm wide page, right-aligned, becomes 3 cm on a 21 cm page.
            if (ContentAlignment.TopRight == displayInfo.ImageSelection.Alignment ||
                ContentAlignment.MiddleRight == displayInfo.ImageSelection.Alignment ||
                ContentAlignment.BottomRight == displayInfo.ImageSelection.Alignment) {
              selection.X += image.WidthCm - displayInfo.ImageSelection.ImageSizeCm.Width;
            }
            if (ContentAlignment.BottomLeft == displayInfo.ImageSelection.Alignment ||
                ContentAlignment.BottomCenter == displayInfo.ImageSelection.Alignment ||
                ContentAlignment.BottomRight == displayInfo.ImageSelection.Alignment) {
              selection.Y += image.HeightCm - displayInfo.ImageSelection.ImageSizeCm.Height;
            }
          }
          return selection;
        }
      default:
        return default(RectangleF);
      }
    }

public void SetImage(SdkBitmap image, ColorMode imageColor, ImageSelection selection = null)
{
  if (null != selection) {
    // Works on a deep copy, so the caller's selection is never shifted.
    selection = selection.DeepCopy();
    if (SelectionType.Lasso == selection.SelectionType) {
      // Converts dpi to pixels per centimetre: at 300 dpi that is 118.11, so 2480 px gives a width
      // of 21.0 cm. Alignments other than the three listed leave the rectangle unchanged.
      float dpiCm = image.Dpi / 2.54f;
      switch (selection.Alignment) {
        case ContentAlignment.TopRight:
          selection.SelectionCm.X += (float) (image.WidthPx / dpiCm - selection.ImageSizeCm.Width);
          break;
        case ContentAlignment.BottomLeft:
          selection.SelectionCm.Y += (float) (image.HeightPx / dpiCm - selection.ImageSizeCm.Height);
          break;
        case ContentAlignment.BottomRight:
          selection.SelectionCm.X += (float) (image.WidthPx / dpiCm - selection.ImageSizeCm.Width);
          selection.SelectionCm.Y += (float) (image.HeightPx / dpiCm - selection.ImageSizeCm.Height);
          break;
      }
    }
  }
  viewer.SetImage(image, imageColor, selection);
  // Replays an empty selection so the apply-clip controls are reset for the new image.
  viewer_SelectionChanged(this, new SelectionEventArgs(new Rectangle(), SelectMode.Crop));
} // SetImage(SdkBitmap, ColorMode, ImageSelection)

public void SetPreview(SdkBitmap image, ColorMode imageColor)
{
  ClearPreview();
  // The page gets a fresh Guid name and copies the viewer's highlight, font size and scale mode,
  // and SetPreviewScale then matches its zoom to the viewer.
  preview.SetPage(new Page(0, 0, Guid.NewGuid().ToString(), image), imageColor, viewer.HighlightCm, viewer.FontSize, viewer.ScaleMod, new Rectangle[0]);
  SetPreviewScale();
} // SetPreview(SdkBitmap, ColorMode)

/// <summary>
/// Re-lays the image the viewer already holds. Extract rectangles are converted to pixels at that
/// image's dpi before being handed over.
/// </summary>
public void SetPage(DisplayInfo displayInfo, RectangleF[] extractsCm)
{
  viewer.SetPage(ImageSelectionCm(viewer.Image, displayInfo), displayInfo.FontSize, displayInfo.ScaleMode, CmToPx(extractsCm, viewer.ImageDpi));
  // The scale buttons are updated directly with CheckButton rather than through the ScaleMode
  // property.
  CheckButton(new CheckButton[] {btnScaleFitPage, btnScaleFitHorizontal, btnScaleFitVertical, btnScale100}, Convert.ToString((int) displayInfo.ScaleMode));
} // SetPage(DisplayInfo, RectangleF[])

public void SetPage(FileBrowser browser, int pageIndex, DisplayInfo displayInfo, RectangleF[] extractsCm)
{
  Enable(true);
  // The page is always rendered with rotation 0 at 300 dpi in this overload.
  Page page = browser.Page(pageIndex, 0, 300);
  RectangleF selection = ImageSelectionCm(page.Image, displayInfo);
  viewer.SetPage(page, ColorMode.Color, selection, displayInfo.FontSize, displayInfo.ScaleMode, CmToPx(extractsCm, page.Image.Dpi));
  CheckButton(new CheckButton[] {btnScaleFitPage, btnScaleFitHorizontal, btnScaleFitVertical, btnScale100}, Convert.ToString((int) displayInfo.ScaleMode));
} // SetPage(FileBrowser, Int32, DisplayInfo, RectangleF[])

/// <summary>
/// Converts each extract rectangle from centimetres to pixels at the given dpi, keeping the input
/// order.
/// </summary>
private static Rectangle[] CmToPx(IEnumerable<RectangleF> extractsCm, float dpi)
{
  return extractsCm.Select(extractCm => extractCm.CmToPx(dpi)).ToArray();
}

public void SetPage(Page page)
{
  Enable(true);
  viewer.SetPage(page, ColorMode.Color);
  viewer_SelectionChanged(this, new SelectionEventArgs(new Rectangle(), SelectMode.Crop));
} // SetPage(Page)

/// <summary>
/// Renders the page with the given rotation and dpi, then applies the same deep copy and lasso edge
/// shift as SetImage before enabling the editor.
/// </summary>
public void SetPage(FileBrowser browser, int pageIndex, ImageSelection selection = null, int pageRotation = 0, int dpi = 300)
{
  Page page = browser.Page(pageIndex, pageRotation, dpi);
  if (null != selection) {
    selection = selection.DeepCopy();
    if (SelectionType.Lasso == selection.SelectionType) {
      float dpiCm = page.Image.Dpi / 2.54f;
      switch (selection.Alignment) {
        case ContentAlignment.TopRight:
          selection.SelectionCm.X += page.Image.WidthPx / dpiCm - selection.ImageSizeCm.Width;
          break;
        case ContentAlignment.BottomLeft:
          selection.SelectionCm.Y += page.Image.HeightPx / dpiCm - selection.ImageSizeCm.Height;
          break;
        case ContentAlignment.BottomRight:
          selection.SelectionCm.X += page.Image.WidthPx / dpiCm - selection.ImageSizeCm.Width;
          selection.SelectionCm.Y += page.Image.HeightPx / dpiCm - selection.ImageSizeCm.Height;
          break;
      }
    }
  }
  Enable(true);
  viewer.SetPage(page, ColorMode.Color, selection);
  viewer_SelectionChanged(this, new SelectionEventArgs(new Rectangle(), SelectMode.Crop));
} // SetPage(FileBrowser, Int32, ImageSelection, Int32, Int32)

/// <summary>
/// Walks the table upward and counts only entries more than 1% above the current scale, stopping at
/// the increment-th one. With fewer such entries it takes the largest. An increment of 0 or less
/// never reaches zero, so the largest qualifying entry is taken.
/// </summary>
public void ZoomIn(int increment = 1)
{
  float? scale = null;
  foreach (float nextScale in m_Scales) {
    // Dividing by 1.01 keeps an entry that is almost equal to the current scale from counting as a
    // step; from 1.0 the first entry counted must exceed 1.01.
    if (nextScale / 1.01f > viewer.Scale) {
      scale = nextScale;
      if (0 == --increment) {
        break;
      }
    }
  }
  if (scale.HasValue) {
    SetScale((float)scale);
  }
} // ZoomIn()

/// <summary>
/// The mirror of ZoomIn: walks down from the largest entry and counts only entries more than 1%
/// below the current scale.
/// </summary>
public void ZoomOut(int increment = 1)
{
  float? scale = null;
  int index = m_Scales.Length;
  while (0 <= --index) {
    float nextScale = m_Scales[index];
    if (nextScale * 1.01f < viewer.Scale) {
      scale = nextScale;
      if (0 == --increment) {
        break;
      }
    }
  }
  if (scale.HasValue) {
    SetScale((float)scale);
  }
} // ZoomOut()

/// <summary>
/// Leaving a fit mode comes first, so the fit buttons are unchecked, and the preview is then
/// resynchronized to the new scale.
/// </summary>
private void SetScale(float scale)
{
  ScaleMode = ScaleMode.Other;
  viewer.Scale = scale;
  SetPreviewScale();
} // SetScale(Single)

/// <summary>
/// Matches physical size across different resolutions: a viewer at scale 0.5 on a 300 dpi image
/// with a 150 dpi preview gives a preview scale of 1.0. The screen position is copied as well.
/// </summary>
private void SetPreviewScale()
{
  preview.PreviewScale = viewer.Scale * viewer.ImageDpi / preview.ImageDpi;
  preview.ImageLocationSc = viewer.ImageLocationSc;
}

/// <summary>
/// Menu Tags hold percentages, so "75" becomes 0.75.
/// </summary>
private void SetScale(object button)
{
  ScaleMode = ScaleMode.Other;
  if (button is BarItem barItem) {
    SetScale(Convert.ToInt32(barItem.Tag) / 100f);
  }
}

#endregion

#region - - - - - - Event handlers - - - - - -

private void ImageEditor_SizeChanged(object sender, EventArgs e)
{
  Resized();
}

/// <summary>
/// Places the bar at the bottom, offset by the zoom button's top margin, and gives the split
/// container the remaining height. It then packs and trims the current mode's controls.
/// </summary>
private void Resized()
{
  barButtons.Top = Height - barButtons.Height + btnToolZoom.Top - 1;
  splitPages.Size = new Size(Width, barButtons.Top);

  barBackground.Width = barButtons.Width = splitPages.Width + 10;

  // Left-anchored controls are laid end to end from the first control's Left, stopping at the
  // first right-anchored one.
  if (m_BarEditControls.Length > 0) {
    int left = m_BarEditControls[0].Left;
    foreach (Control control in m_BarEditControls) {
      if ((control.Anchor & AnchorStyles.Right) != 0) {
        break;
      }
      control.Left = left;
      left += control.Width;
    }
  }

  if (m_BarEditControls.Length > 0) {
    // Right-anchored controls are packed leftward from the far edge, with the same margin as the
    // first control's Left, stopping at the first control that is not right-anchored.
    int right = barButtons.Width - m_BarEditControls[0].Left;
    foreach (Control control in Enumerable.Reverse(m_BarEditControls)) {
      if ((control.Anchor & AnchorStyles.Right) == 0) {
        break;
      }
      control.Left = right - control.Width;
      right = control.Left;
    }
  }

  Control lastControl = null;
  for (var i = 0; i < m_BarEditControls.Length; i++) {
    Control control = m_BarEditControls[i];
    if (null == lastControl) {
      lastControl = control;
    } else {
      // A control is hidden when it runs past the right margin or overlaps the last visible
      // control. A separator line right before a hidden control is hidden too, so no stray divider
      // is left.
      control.Visible = !(control.Right > barButtons.Right - (m_BarEditControls[0].Left + barButtons.Left)) && control.Left >= lastControl.Right;
      if (control.Visible) {
        lastControl = control;
      } else if (0 < i && m_BarEditControls[i - 1] is VerticalLine) {
        m_BarEditControls[i - 1].Visible = false;
      }
    }
  }

  barBackground.Size = barButtons.Size;
  barBackground.Visible = true;
}

private void btnToolZoom_CheckedChanged(object sender, EventArgs e)
{
  if (btnToolZoom.Checked) {
    ToolType = ToolType.Zoom;
  }
}

private void btnToolPan_CheckedChanged(object sender, EventArgs e)
{
  if (btnToolPan.Checked) {
    ToolType = ToolType.Pan;
  }
}

private void btnToolMeasure_CheckedChanged(object sender, EventArgs e)
{
  if (btnToolMeasure.Checked) {
    ToolType = ToolType.Measure;
  }
}

private void btnToolSelectSetup_CheckedChanged(object sender, EventArgs e)
{
  if (btnToolSelectSetup.Checked) {
    ToolType = ToolType.SelectSetup;
  }
}

private void btnToolSelectText_CheckedChanged(object sender, EventArgs e)
{
  if (btnToolSelectText.Checked) {
    ToolType = ToolType.SelectText;
  }
}

private void btnToolSelectClip_CheckedChanged(object sender, EventArgs e)
{
  if (btnToolSelectClip.Checked) {
    ToolType = ToolType.SelectClip;
  }
}

private void btnToolColorPicker_CheckedChanged(object sender, EventArgs e)
{
  if (btnToolColorPicker.Checked) {
    ToolType = ToolType.ColorPicker;
  }
}

/// <summary>
/// Clicking the colour part of the drop-down while it is checked switches to the manual erase
/// colour.
/// </summary>
private void btnToolSelectEraseColor_Click(object sender, EventArgs e)
{
  if (btnToolSelectEraseColor.Checked) {
    EraseAuto = false;
  }
}

private void btnToolSelectEraseColorAuto_CheckedChanged(object sender, EventArgs e)
{
  if (btnToolSelectEraseColorAuto.Checked) {
    EraseAuto = true;
  }
}

private void popupMenuColor_BeforePopup(object sender, CancelEventArgs e)
{
}

/// <summary>
/// Picking white or black in the colour menu always leaves auto mode.
/// </summary>
private void mnuToolSelectEraseColorWhite_CheckedChanged(object sender, ItemClickEventArgs e)
{
  EraseAuto = false;
  SetEraseColor(viewer.ImageColor, Color.White);
}

private void mnuToolSelectEraseColorBlack_CheckedChanged(object sender, ItemClickEventArgs e)
{
  EraseAuto = false;
  SetEraseColor(viewer.ImageColor, Color.Black);
}

private void btnToolSelectCrop_CheckedChanged(object sender, EventArgs e)
{
  if (btnToolSelectCrop.Checked) {
    SelectMode = SelectMode.Crop;
  }
}

private void btnToolSelectEraseInside_CheckedChanged(object sender, EventArgs e)
{
  if (btnToolSelectEraseInside.Checked) {
    SelectMode = SelectMode.BlankInside;
  }
}

private void btnToolSelectEraseOutside_CheckedChanged(object sender, EventArgs e)
{
  if (btnToolSelectEraseOutside.Checked) {
    SelectMode = SelectMode.BlankOutside;
  }
}

private void btnScaleFitPage_CheckedChanged(object sender, EventArgs e)
{
  if (btnScaleFitPage.Checked) {
    ScaleMode = ScaleMode.FitPage;
  }
}

private void btnScaleFitHorizontal_CheckedChanged(object sender, EventArgs e)
{
  if (btnScaleFitHorizontal.Checked) {
    ScaleMode = ScaleMode.FitHorizontal;
  }
}

private void btnScaleFitVertical_CheckedChanged(object sender, EventArgs e)
{
  if (btnScaleFitVertical.Checked) {
    ScaleMode = ScaleMode.FitVertical;
  }
}

private void btnScale100_CheckedChanged(object sender, EventArgs e)
{
  if (btnScale100.Checked) {
    ScaleMode = ScaleMode.ScanDpi;
  }
}

private void mnuScale400_ItemClick(object sender, ItemClickEventArgs e)
{
  SetScale(e.Item);
}

private void mnuScale300_ItemClick(object sender, ItemClickEventArgs e)
{
  SetScale(e.Item);
}

private void mnuScale250_ItemClick(object sender, ItemClickEventArgs e)
{
  SetScale(e.Item);
}

private void mnuScale200_ItemClick(object sender, ItemClickEventArgs e)
{
  SetScale(e.Item);
}

private void mnuScale150_ItemClick(object sender, ItemClickEventArgs e)
{
  SetScale(e.Item);
}

private void mnuScale120_ItemClick(object sender, ItemClickEventArgs e)
{
  SetScale(e.Item);
}

private void mnuScale100_ItemClick(object sender, ItemClickEventArgs e)
{
  SetScale(e.Item);
}

private void mnuScale075_ItemClick(object sender, ItemClickEventArgs e)
{
  SetScale(e.Item);
}

private void mnuScale050_ItemClick(object sender, ItemClickEventArgs e)
{
  SetScale(e.Item);
}

private void mnuScale025_ItemClick(object sender, ItemClickEventArgs e)
{
  SetScale(e.Item);
}

private void mnuScale010_ItemClick(object sender, ItemClickEventArgs e)
{
  SetScale(e.Item);
}

private void mnuFont072_ItemClick(object sender, ItemClickEventArgs e)
{
  SetFontSize(e.Item);
}

private void mnuFont048_ItemClick(object sender, ItemClickEventArgs e)
{
  SetFontSize(e.Item);
}

private void mnuFont034_ItemClick(object sender, ItemClickEventArgs e)
{
  SetFontSize(e.Item);
}

private void mnuFont024_ItemClick(object sender, ItemClickEventArgs e)
{
  SetFontSize(e.Item);
}

private void mnuFont018_ItemClick(object sender, ItemClickEventArgs e)
{
  SetFontSize(e.Item);
}

private void mnuFont014_ItemClick(object sender, ItemClickEventArgs e)
{
  SetFontSize(e.Item);
}

private void mnuFont012_ItemClick(object sender, ItemClickEventArgs e)
{
  SetFontSize(e.Item);
}

private void mnuFont010_ItemClick(object sender, ItemClickEventArgs e)
{
  SetFontSize(e.Item);
}

private void mnuFont008_ItemClick(object sender, ItemClickEventArgs e)
{
  SetFontSize(e.Item);
}

/// <summary>
/// Tags carry point sizes, such as "24". The scale mode becomes FontSize before the size is passed
/// to both viewers.
/// </summary>
private void SetFontSize(object button)
{
  if (button is BarItem barItem) {
    ScaleMode = ScaleMode.FontSize;
    int dpiScale = Convert.ToInt32(barItem.Tag);
    btnMenuFont.Text = $"{dpiScale} " + Resources.Tooltip_Pt;
    FontSize = dpiScale;
  }
}

/// <summary>
/// Copies the right-clicked text placed in the Tag by BeforePopup; any failure is reported to the
/// user instead of being thrown.
/// </summary>
private void popCopyTooltip_ItemClick(object sender, ItemClickEventArgs e)
{
  try {
    ((string)popCopyTooltip.Tag).ToClipboard();
  }
  catch {
    DevExpress.XtraEditors.XtraMessageBox.Show(this, "Unable to copy to clipboard.", "Copy to Clipboard");
  }
}

/// <summary>
/// Rebuilds the menu each time it opens. The copy item shows only when text was right-clicked, and
/// zoom and pan are never hidden here.
/// </summary>
private void popupMenuRightClick_BeforePopup(object sender, CancelEventArgs e)
{
  popCopyTooltip.Tag = popupMenuRightClick.Tag as string;
  popCopyTooltip.Visibility = string.IsNullOrEmpty((string)popCopyTooltip.Tag) ? BarItemVisibility.Never : BarItemVisibility.Always;
  BarItem[] barButtons =
  {
    popToolMeasure,
    popToolSelectSetup,
    popToolSelectText,
    popToolSelectClip,
    popToolApplyClip,
    popToolColorPicker
  };
  // The mode-specific items are hidden first, then at most one group is shown for the current
  // mode.
  foreach (BarItem barItem in barButtons) {
    barItem.Visibility = BarItemVisibility.Never;
  }
  switch (m_EditMode) {
    case EditMode.View:
      popToolMeasure.Visibility = BarItemVisibility.Always;
      break;
    case EditMode.Setup:
      popToolSelectSetup.Visibility = BarItemVisibility.Always;
      break;
    case EditMode.Validate:
      // In Validate mode the text-select item follows btnToolSelectText.Enabled, which the
      // ToolSelectText property sets.
      if (btnToolSelectText.Enabled) {
        popToolSelectText.Visibility = BarItemVisibility.Always;
      }
      break;
    case EditMode.Edit:
      popToolSelectClip.Visibility = popToolApplyClip.Visibility = btnToolSelectClip.Visible ? BarItemVisibility.Always : BarItemVisibility.Never;
      break;
  }
  // Every check item is cleared before the current tool and scale mode are checked again, since
  // CheckPopButton only ever sets checks.
  foreach (LinkPersistInfo linkPersistInfo in popupMenuRightClick.LinksPersistInfo) {
    if (linkPersistInfo.Item is BarCheckItem barCheckItem) {
      barCheckItem.Checked = false;
    }
  }

  CheckPopButton(
    new[]
    {
      popToolZoom,
      popToolPan,
      popToolMeasure,
      popToolSelectSetup,
      popToolSelectText,
      popToolSelectClip,
      popToolColorPicker
    }, Convert.ToString((int)viewer.Tool));

  CheckPopButton(
    new[]
    {
      popScaleFitPage,
      popScaleFitHorizontal,
      popScaleFitVertical,
      popScale100
    }, Convert.ToString((int)viewer.ScaleMod));
}

private void popToolZoom_CheckedChanged(object sender, ItemClickEventArgs e)
{
  if (popToolZoom.Checked) {
    ToolType = ToolType.Zoom;
  }
}

private void popToolPan_CheckedChanged(object sender, ItemClickEventArgs e)
{
  if (popToolPan.Checked) {
    ToolType = ToolType.Pan;
  }
}

private void popToolMeasure_CheckedChanged(object sender, ItemClickEventArgs e)
{
  if (popToolMeasure.Checked) {
    ToolType = ToolType.Measure;
  }
}

private void popToolSelectSetup_CheckedChanged(object sender, ItemClickEventArgs e)
{
  if (popToolSelectSetup.Checked) {
    ToolType = ToolType.SelectSetup;
  }
}

private void popToolSelectText_CheckedChanged(object sender, ItemClickEventArgs e)
{
  if (popToolSelectText.Checked) {
    ToolType = ToolType.SelectText;
  }
}

private void popToolSelectClip_CheckedChanged(object sender, ItemClickEventArgs e)
{
  if (popToolSelectClip.Checked) {
    ToolType = ToolType.SelectClip;
  }
}

/// <summary>
/// Clip confirmation needs either the clip tool to be active or a non-empty selection. It then
/// reports the image size and the selection in centimetres.
/// </summary>
private void popToolApplyClip_ItemClick(object sender, EventArgs e)
{
  if (btnToolSelectClip.Checked || !viewer.SelectionCm.IsEmpty) {
    ClipConfirmed?.Invoke(this, new ClipConfirmedEventArgs(ImageSizeCm, SelectionCm));
  }
}

private void btnToolApplyClip_Click(object sender, EventArgs e)
{
  popToolApplyClip.PerformClick();
}

private void popToolColorPicker_CheckedChanged(object sender, ItemClickEventArgs e)
{
  if (popToolColorPicker.Checked) {
    ToolType = ToolType.ColorPicker;
  }
}

private void popScaleFitPage_CheckedChanged(object sender, ItemClickEventArgs e)
{
  if (popScaleFitPage.Checked) {
    ScaleMode = ScaleMode.FitPage;
  }
}

private void popScaleFitHorizontal_CheckedChanged(object sender, ItemClickEventArgs e)
{
  if (popScaleFitHorizontal.Checked) {
    ScaleMode = ScaleMode.FitHorizontal;
  }
}

private void popScaleFitVertical_CheckedChanged(object sender, ItemClickEventArgs e)
{
  if (popScaleFitVertical.Checked) {
    ScaleMode = ScaleMode.FitVertical;
  }
}

private void popScale100_CheckedChanged(object sender, ItemClickEventArgs e)
{
  if (popScale100.Checked) {
    ScaleMode = ScaleMode.ScanDpi;
  }
}

#endregion

#region - - - - - - public bool IsRectangleValid(bool allowOutside = false)

/// <summary>
/// Rejects selections with zero or negative width or height. Unless allowOutside is true, it also
/// rejects rectangles lying wholly outside the image; touching an edge still counts, so Left equal
/// to the image width passes.
/// </summary>
public bool IsRectangleValid(bool allowOutside = false)
{
  Rectangle rectangle = viewer.GetSelectionPx();
  if (0 >= rectangle.Width || 0 >= rectangle.Height) {
    return false;
  }
  if (allowOutside) {
    return true;
  }
  Size image = viewer.ImageSizePx;
  if (rectangle.Left > image.Width || rectangle.Top > image.Height || rectangle.Right < 0 || rectangle.Bottom < 0) {
    return false;
  }
  return true;
} // IsRectangleValid(Boolean)

#endregion - - - - - - public bool IsRectangleValid(Boolean)

#region - - - - - - Component designer - - - - - -

private System.ComponentModel.IContainer components;
private ImageViewer viewer;
private PanelControl barButtons;
private BarManager barManager;
private Bar bar1;
private Bar bar2;
private Bar bar3;
private BarDockControl barDockControlTop;
private BarDockControl barDockControlBottom;
private BarDockControl barDockControlLeft;
private BarDockControl barDockControlRight;
private ToolTipController toolTipController;
private PopupMenu popupMenuColor;
private PopupMenu popupMenuScale;
private PopupMenu popupMenuRightClick;
private CheckButton btnToolZoom;
private CheckButton btnToolSelectCrop;
private VerticalLine verticalLine2;
private VerticalLine verticalLine1;
private CheckButton btnToolSelectEraseOutside;
private CheckButton btnToolSelectEraseInside;
private CheckButton btnToolSelectEraseColorAuto;
private CheckAndDropDownButton btnToolSelectEraseColor;
private CheckButton btnToolColorPicker;
private CheckButton btnToolPan;
private CheckButton btnToolSelectSetup;
private CheckButton btnScale100;
private CheckButton btnScaleFitVertical;
private CheckButton btnScaleFitHorizontal;
private CheckButton btnScaleFitPage;
private DropDownButton btnMenuScale;
private CheckButton btnToolSelectText;
private CheckButton btnToolSelectClip;
private BarCheckItem mnuToolSelectEraseColorWhite;
private BarCheckItem mnuToolSelectEraseColorBlack;
private BarButtonItem mnuScale400;
private BarButtonItem mnuScale300;
private BarButtonItem mnuScale250;
private BarButtonItem mnuScale200;
private BarButtonItem mnuScale150;
private BarButtonItem mnuScale120;
private BarButtonItem mnuScale100;
private BarButtonItem mnuScale075;
private BarButtonItem mnuScale050;
private BarButtonItem mnuScale025;
private BarButtonItem mnuScale010;
private TrackBarControl sldScale;
private SplitContainerControl splitPages;
private BarCheckItem popToolZoom;
private BarCheckItem popToolPan;
private BarCheckItem popToolSelectText;
private BarCheckItem popToolSelectSetup;
private BarCheckItem popToolSelectClip;
private BarCheckItem popToolColorPicker;
private BarCheckItem popScaleFitPage;
private BarCheckItem popScaleFitHorizontal;
private BarCheckItem popScaleFitVertical;
private BarCheckItem popScale100;
private PictureEdit btnToolColorPickerColor;
private ImageViewer preview;
private CheckButton barBackground;
private DropDownButton btnMenuFont;
private PopupMenu popupMenuFont;
private BarButtonItem mnuFont072;
private BarButtonItem mnuFont048;
private BarButtonItem mnuFont034;
private BarButtonItem mnuFont024;
private BarButtonItem mnuFont018;
private BarButtonItem mnuFont014;
private BarButtonItem mnuFont012;
private BarButtonItem mnuFont010;
private BarButtonItem mnuFont008;
private CheckButton btnToolMeasure;
private BarCheckItem popToolMeasure;
private SimpleButton btnToolApplyClip;
private BarButtonItem popToolApplyClip;
private BarButtonItem popCopyTooltip;

/// <summary>
/// Disposes the designer's components container, which owns the popup menus, the bar manager and
/// the tooltip controller, before the base cleanup.
/// </summary>
protected override void Dispose(bool disposing)
{
  if (disposing && components != null) {
    components.Dispose();
  }
  base.Dispose(disposing);
}

/// <summary>
/// Designer-generated layout. The Tag strings set here are the values that CheckButton,
/// CheckPopButton, SetScale and SetFontSize read, so changing a Tag changes which enum value or
/// scale a button stands for.
/// </summary>
private void InitializeComponent()
{
  components = new System.ComponentModel.Container();
  ComponentResourceManager resources = new ComponentResourceManager(typeof(ImageEditor));
  splitPages = new SplitContainerControl();
  viewer = new ImageViewer();
  preview = new ImageViewer();
  barButtons = new PanelControl();
  btnMenuFont = new DropDownButton();
  popupMenuFont = new PopupMenu(components);
  mnuFont072 = new BarButtonItem();
  mnuFont048 = new BarButtonItem();
  mnuFont034 = new BarButtonItem();
  mnuFont024 = new BarButtonItem();
  mnuFont018 = new BarButtonItem();
  mnuFont014 = new BarButtonItem();
  mnuFont012 = new BarButtonItem();
  mnuFont010 = new BarButtonItem();
  mnuFont008 = new BarButtonItem();
  barManager = new BarManager(components);
  bar1 = new Bar();
  bar2 = new Bar();
  bar3 = new Bar();
  barDockControlTop = new BarDockControl();
  barDockControlBottom = new BarDockControl();
  barDockControlLeft = new BarDockControl();
  barDockControlRight = new BarDockControl();
  mnuToolSelectEraseColorWhite = new BarCheckItem();
  mnuToolSelectEraseColorBlack = new BarCheckItem();
  mnuScale400 = new BarButtonItem();
  mnuScale300 = new BarButtonItem();
  mnuScale250 = new BarButtonItem();
  mnuScale200 = new BarButtonItem();
  mnuScale150 = new BarButtonItem();
  mnuScale120 = new BarButtonItem();
  mnuScale100 = new BarButtonItem();
  mnuScale075 = new BarButtonItem();
  mnuScale050 = new BarButtonItem();
  mnuScale025 = new BarButtonItem();
  mnuScale010 = new BarButtonItem();
  popToolZoom = new BarCheckItem();
  popToolPan = new BarCheckItem();
  popToolSelectText = new BarCheckItem();
  popToolSelectSetup = new BarCheckItem();
  popToolSelectClip = new BarCheckItem();
  popToolColorPicker = new BarCheckItem();
  popScaleFitPage = new BarCheckItem();
  popScaleFitHorizontal = new BarCheckItem();
  popScaleFitVertical = new BarCheckItem();
  popScale100 = new BarCheckItem();
  popToolMeasure = new BarCheckItem();
  popToolApplyClip = new BarButtonItem();
  popCopyTooltip = new BarButtonItem();
  toolTipController = new ToolTipController(components);
  btnToolColorPickerColor = new PictureEdit();
  btnToolColorPicker = new CheckButton();
  btnToolApplyClip = new SimpleButton();
  btnToolSelectClip = new CheckButton();
  btnToolSelectText = new CheckButton();
  btnScale100 = new CheckButton();
  btnMenuScale = new DropDownButton();
  popupMenuScale = new PopupMenu(components);
  btnToolSelectSetup = new CheckButton();
  sldScale = new TrackBarControl();
  btnToolSelectCrop = new CheckButton();
  verticalLine2 = new VerticalLine();
  verticalLine1 = new VerticalLine();
  btnToolSelectEraseOutside = new CheckButton();
  btnToolSelectEraseInside = new CheckButton();
  btnToolSelectEraseColorAuto = new CheckButton();
  btnToolSelectEraseColor = new CheckAndDropDownButton();
  popupMenuColor = new PopupMenu(components);
  btnToolMeasure = new CheckButton();
  btnToolPan = new CheckButton();
  btnScaleFitVertical = new CheckButton();
  btnScaleFitHorizontal = new CheckButton();
  btnScaleFitPage = new CheckButton();
  btnToolZoom = new CheckButton();
  barBackground = new CheckButton();
  popupMenuRightClick = new PopupMenu(components);
  ((ISupportInitialize)splitPages).BeginInit();
  ((ISupportInitialize)splitPages.Panel1).BeginInit();
  splitPages.Panel1.SuspendLayout();
  ((ISupportInitialize)splitPages.Panel2).BeginInit();
  splitPages.Panel2.SuspendLayout();
  splitPages.SuspendLayout();
  ((ISupportInitialize)barButtons).BeginInit();
  barButtons.SuspendLayout();
  ((ISupportInitialize)popupMenuFont).BeginInit();
  ((ISupportInitialize)barManager).BeginInit();
  ((ISupportInitialize)btnToolColorPickerColor.Properties).BeginInit();
  ((ISupportInitialize)popupMenuScale).BeginInit();
  ((ISupportInitialize)sldScale).BeginInit();
  ((ISupportInitialize)sldScale.Properties).BeginInit();
  ((ISupportInitialize)popupMenuColor).BeginInit();
  ((ISupportInitialize)popupMenuRightClick).BeginInit();
  SuspendLayout();
  // splitPages
  resources.ApplyResources(splitPages, "splitPages");
  splitPages.FixedPanel = SplitFixedPanel.None;
  splitPages.Name = "splitPages";
  splitPages.Panel1.Controls.Add(viewer);
  resources.ApplyResources(splitPages.Panel1, "splitPages.Panel1");
  splitPages.Panel2.Controls.Add(preview);
  resources.ApplyResources(splitPages.Panel2, "splitPages.Panel2");
  splitPages.SplitterPosition = 472;
  // viewer
  resources.ApplyResources(viewer, "viewer");
  viewer.EraseColor = Color.White;
  viewer.FontSize = 12;
  viewer.HighlightCm = (RectangleF)resources.GetObject("viewer.HighlightCm");
  viewer.ImageLocationSc = new Point(236, 127);
  viewer.Name = "viewer";
  viewer.Scale = 1F;
  viewer.ScaleMod = ScaleMode.FitPage;
  viewer.SelectionCm = (RectangleF)resources.GetObject("viewer.SelectionCm");
  viewer.SelectionTyp = SelectionType.Lasso;
  viewer.TabStop = false;
  viewer.Tool = ToolType.Zoom;
  // preview
  resources.ApplyResources(preview, "preview");
  preview.EraseColor = Color.White;
  preview.FontSize = 12;
  preview.HighlightCm = (RectangleF)resources.GetObject("preview.HighlightCm");
  preview.ImageLocationSc = new Point(233, 127);
  preview.Name = "preview";
  preview.Scale = 1F;
  preview.ScaleMod = ScaleMode.FitPage;
  preview.SelectionCm = (RectangleF)resources.GetObject("preview.SelectionCm");
  preview.SelectionTyp = SelectionType.Lasso;
  preview.TabStop = false;
  preview.Tool = ToolType.Zoom;
  // barButtons
  resources.ApplyResources(barButtons, "barButtons");
  barButtons.Controls.Add(btnMenuFont);
  barButtons.Controls.Add(btnToolColorPickerColor);
  barButtons.Controls.Add(btnToolColorPicker);
  barButtons.Controls.Add(btnToolApplyClip);
  barButtons.Controls.Add(btnToolSelectClip);
  barButtons.Controls.Add(btnToolSelectText);
  barButtons.Controls.Add(btnScale100);
  barButtons.Controls.Add(btnMenuScale);
  barButtons.Controls.Add(btnToolSelectSetup);
  barButtons.Controls.Add(sldScale);
  barButtons.Controls.Add(btnToolSelectCrop);
  barButtons.Controls.Add(verticalLine2);
  barButtons.Controls.Add(verticalLine1);
  barButtons.Controls.Add(btnToolSelectEraseOutside);
  barButtons.Controls.Add(btnToolSelectEraseInside);
  barButtons.Controls.Add(btnToolSelectEraseColorAuto);
  barButtons.Controls.Add(btnToolSelectEraseColor);
  barButtons.Controls.Add(btnToolMeasure);
  barButtons.Controls.Add(btnToolPan);
  barButtons.Controls.Add(btnScaleFitVertical);
  barButtons.Controls.Add(btnScaleFitHorizontal);
  barButtons.Controls.Add(btnScaleFitPage);
  barButtons.Controls.Add(btnToolZoom);
  barButtons.Controls.Add(barBackground);
  barButtons.Name = "barButtons";
  // btnMenuFont
  btnMenuFont.AllowFocus = false;
  resources.ApplyResources(btnMenuFont, "btnMenuFont");
  btnMenuFont.ButtonStyle = BorderStyles.UltraFlat;
  btnMenuFont.DropDownArrowStyle = DropDownArrowStyle.Hide;
  btnMenuFont.DropDownControl = popupMenuFont;
  btnMenuFont.Name = "btnMenuFont";
  btnMenuFont.TabStop = false;
  btnMenuFont.ToolTipController = toolTipController;
  // popupMenuFont
  popupMenuFont.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
    new LinkPersistInfo(mnuFont072),
    new LinkPersistInfo(mnuFont048),
    new LinkPersistInfo(mnuFont034),
    new LinkPersistInfo(mnuFont024),
    new LinkPersistInfo(mnuFont018),
    new LinkPersistInfo(mnuFont014),
    new LinkPersistInfo(mnuFont012),
    new LinkPersistInfo(mnuFont010),
    new LinkPersistInfo(mnuFont008)});
  popupMenuFont.Manager = barManager;
  popupMenuFont.Name = "popupMenuFont";
  // mnuFont072
  resources.ApplyResources(mnuFont072, "mnuFont072");
  mnuFont072.Id = 54;
  mnuFont072.Name = "mnuFont072";
  mnuFont072.Tag = "72";
  mnuFont072.ItemClick += mnuFont072_ItemClick;
  // mnuFont048
  resources.ApplyResources(mnuFont048, "mnuFont048");
  mnuFont048.Id = 53;
  mnuFont048.Name = "mnuFont048";
  mnuFont048.Tag = "48";
  mnuFont048.ItemClick += mnuFont048_ItemClick;
  // mnuFont034
  resources.ApplyResources(mnuFont034, "mnuFont034");
  mnuFont034.Id = 52;
  mnuFont034.Name = "mnuFont034";
  mnuFont034.Tag = "34";
  mnuFont034.ItemClick += mnuFont034_ItemClick;
  // mnuFont024
  resources.ApplyResources(mnuFont024, "mnuFont024");
  mnuFont024.Id = 49;
  mnuFont024.Name = "mnuFont024";
  mnuFont024.Tag = "24";
  mnuFont024.ItemClick += mnuFont024_ItemClick;
  // mnuFont018
  resources.ApplyResources(mnuFont018, "mnuFont018");
  mnuFont018.Id = 46;
  mnuFont018.Name = "mnuFont018";
  mnuFont018.Tag = "18";
  mnuFont018.ItemClick += mnuFont018_ItemClick;
  // mnuFont014
  resources.ApplyResources(mnuFont014, "mnuFont014");
  mnuFont014.Id = 44;
  mnuFont014.Name = "mnuFont014";
  mnuFont014.Tag = "14";
  mnuFont014.ItemClick += mnuFont014_ItemClick;
  // mnuFont012
  resources.ApplyResources(mnuFont012, "mnuFont012");
  mnuFont012.Id = 43;
  mnuFont012.Name = "mnuFont012";
  mnuFont012.Tag = "12";
  mnuFont012.ItemClick += mnuFont012_ItemClick;
  // mnuFont010
  resources.ApplyResources(mnuFont010, "mnuFont010");
  mnuFont010.Id = 41;
  mnuFont010.Name = "mnuFont010";
  mnuFont010.Tag = "10";
  mnuFont010.ItemClick += mnuFont010_ItemClick;
  // mnuFont008
  resources.ApplyResources(mnuFont008, "mnuFont008");
  mnuFont008.Id = 39;
  mnuFont008.Name = "mnuFont008";
  mnuFont008.Tag = "8";
  mnuFont008.ItemClick += mnuFont008_ItemClick;
  // barManager
  barManager.Bars.AddRange(new Bar[] {bar1, bar2, bar3});
  barManager.DockControls.Add(barDockControlTop);
  barManager.DockControls.Add(barDockControlBottom);
  barManager.DockControls.Add(barDockControlLeft);
  barManager.DockControls.Add(barDockControlRight);
  barManager.Form = this;
  barManager.Items.AddRange(new BarItem[] {
    mnuToolSelectEraseColorWhite,
    mnuToolSelectEraseColorBlack,
    mnuScale400,
    mnuScale300,
    mnuScale250,
    mnuScale200,
    mnuScale150,
    mnuScale120,
    mnuScale100,
    mnuScale075,
    mnuScale050,
    mnuScale025,
    mnuScale010,
    popToolZoom,
    popToolPan,
    popToolSelectText,
    popToolSelectSetup,
    popToolSelectClip,
    popToolColorPicker,
    popScaleFitPage,
    popScaleFitHorizontal,
    popScaleFitVertical,
    popScale100,
    mnuFont008,
    mnuFont010,
    mnuFont012,
    mnuFont014,
    mnuFont018,
    mnuFont024,
    mnuFont034,
    mnuFont048,
    mnuFont072,
    popToolMeasure,
    popToolApplyClip,
    popCopyTooltip});
  barManager.MainMenu = bar2;
  barManager.MaxItemId = 58;
  barManager.StatusBar = bar3;
  barManager.ToolTipController = toolTipController;
  // bar1
  bar1.BarName = "Tools";
  bar1.DockCol = 0;
  bar1.DockRow = 1;
  bar1.DockStyle = BarDockStyle.Top;
  resources.ApplyResources(bar1, "bar1");
  // bar2
  bar2.BarName = "Main menu";
  bar2.DockCol = 0;
  bar2.DockRow = 0;
  bar2.DockStyle = BarDockStyle.Top;
  bar2.OptionsBar.MultiLine = true;
  bar2.OptionsBar.UseWholeRow = true;
  resources.ApplyResources(bar2, "bar2");
  // bar3
  bar3.BarName = "Status bar";
  bar3.CanDockStyle = BarCanDockStyle.Bottom;
  bar3.DockCol = 0;
  bar3.DockRow = 0;
  bar3.DockStyle = BarDockStyle.Bottom;
  bar3.OptionsBar.AllowQuickCustomization = false;
  bar3.OptionsBar.DrawDragBorder = false;
  bar3.OptionsBar.UseWholeRow = true;
  resources.ApplyResources(bar3, "bar3");
  // barDockControlTop
  barDockControlTop.CausesValidation = false;
  resources.ApplyResources(barDockControlTop, "barDockControlTop");
  barDockControlTop.Manager = barManager;
  // barDockControlBottom
  barDockControlBottom.CausesValidation = false;
  resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
  barDockControlBottom.Manager = barManager;
  // barDockControlLeft
  barDockControlLeft.CausesValidation = false;
  resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
  barDockControlLeft.Manager = barManager;
  // barDockControlRight
  barDockControlRight.CausesValidation = false;
  resources.ApplyResources(barDockControlRight, "barDockControlRight");
  barDockControlRight.Manager = barManager;
  // mnuToolSelectEraseColorWhite
  resources.ApplyResources(mnuToolSelectEraseColorWhite, "mnuToolSelectEraseColorWhite");
  mnuToolSelectEraseColorWhite.Id = 0;
  mnuToolSelectEraseColorWhite.ImageOptions.Image = Resources.ToolSelectEraseColorWhite_16;
  mnuToolSelectEraseColorWhite.ImageOptions.LargeImage = Resources.ToolSelectEraseColorWhite_32;
  mnuToolSelectEraseColorWhite.Name = "mnuToolSelectEraseColorWhite";
  mnuToolSelectEraseColorWhite.CheckedChanged += mnuToolSelectEraseColorWhite_CheckedChanged;
  // mnuToolSelectEraseColorBlack
  resources.ApplyResources(mnuToolSelectEraseColorBlack, "mnuToolSelectEraseColorBlack");
  mnuToolSelectEraseColorBlack.Id = 1;
  mnuToolSelectEraseColorBlack.ImageOptions.Image = Resources.ToolSelectEraseColorBlack_16;
  mnuToolSelectEraseColorBlack.ImageOptions.LargeImage = Resources.ToolSelectEraseColorBlack_32;
  mnuToolSelectEraseColorBlack.Name = "mnuToolSelectEraseColorBlack";
  mnuToolSelectEraseColorBlack.CheckedChanged += mnuToolSelectEraseColorBlack_CheckedChanged;
  // mnuScale400
  resources.ApplyResources(mnuScale400, "mnuScale400");
  mnuScale400.Id = 2;
  mnuScale400.Name = "mnuScale400";
  mnuScale400.Tag = "400";
  mnuScale400.ItemClick += mnuScale400_ItemClick;
  // mnuScale300
  resources.ApplyResources(mnuScale300, "mnuScale300");
  mnuScale300.Id = 3;
  mnuScale300.Name = "mnuScale300";
  mnuScale300.Tag = "300";
  mnuScale300.ItemClick += mnuScale300_ItemClick;
  // mnuScale250
  resources.ApplyResources(mnuScale250, "mnuScale250");
  mnuScale250.Id = 4;
  mnuScale250.Name = "mnuScale250";
  mnuScale250.Tag = "250";
  mnuScale250.ItemClick += mnuScale250_ItemClick;
  // mnuScale200
  resources.ApplyResources(mnuScale200, "mnuScale200");
  mnuScale200.Id = 5;
  mnuScale200.Name = "mnuScale200";
  mnuScale200.Tag = "200";
  mnuScale200.ItemClick += mnuScale200_ItemClick;
  // mnuScale150
  resources.ApplyResources(mnuScale150, "mnuScale150");
  mnuScale150.Id = 6;
  mnuScale150.Name = "mnuScale150";
  mnuScale150.Tag = "150";
  mnuScale150.ItemClick += mnuScale150_ItemClick;
  // mnuScale120
  resources.ApplyResources(mnuScale120, "mnuScale120");
  mnuScale120.Id = 7;
  mnuScale120.Name = "mnuScale120";
  mnuScale120.Tag = "120";
  mnuScale120.ItemClick += mnuScale120_ItemClick;
  // mnuScale100
  resources.ApplyResources(mnuScale100, "mnuScale100");
  mnuScale100.Id = 8;
  mnuScale100.Name = "mnuScale100";
  mnuScale100.Tag = "100";
  mnuScale100.ItemClick += mnuScale100_ItemClick;
  // mnuScale075
  resources.ApplyResources(mnuScale075, "mnuScale075");
  mnuScale075.Id = 9;
  mnuScale075.Name = "mnuScale075";
  mnuScale075.Tag = "75";
  mnuScale075.ItemClick += mnuScale075_ItemClick;
  // mnuScale050
  resources.ApplyResources(mnuScale050, "mnuScale050");
  mnuScale050.Id = 10;
  mnuScale050.Name = "mnuScale050";
  mnuScale050.Tag = "50";
  mnuScale050.ItemClick += mnuScale050_ItemClick;
  // mnuScale025
  resources.ApplyResources(mnuScale025, "mnuScale025");
  mnuScale025.Id = 11;
  mnuScale025.Name = "mnuScale025";
  mnuScale025.Tag = "25";
  mnuScale025.ItemClick += mnuScale025_ItemClick;
  // mnuScale010
  resources.ApplyResources(mnuScale010, "mnuScale010");
  mnuScale010.Id = 12;
  mnuScale010.Name = "mnuScale010";
  mnuScale010.Tag = "10";
  mnuScale010.ItemClick += mnuScale010_ItemClick;
  // popToolZoom
  resources.ApplyResources(popToolZoom, "popToolZoom");
  popToolZoom.Id = 27;
  popToolZoom.ImageOptions.Image = Resources.ToolZoom_16;
  popToolZoom.Name = "popToolZoom";
  popToolZoom.Tag = "0";
  popToolZoom.CheckedChanged += popToolZoom_CheckedChanged;
  // popToolPan
  resources.ApplyResources(popToolPan, "popToolPan");
  popToolPan.Id = 28;
  popToolPan.ImageOptions.Image = Resources.ToolPan_16;
  popToolPan.Name = "popToolPan";
  popToolPan.Tag = "1";
  popToolPan.CheckedChanged += popToolPan_CheckedChanged;
  // popToolSelectText
  resources.ApplyResources(popToolSelectText, "popToolSelectText");
  popToolSelectText.Id = 29;
  popToolSelectText.ImageOptions.Image = Resources.ToolSelectText_16;
  popToolSelectText.Name = "popToolSelectText";
  popToolSelectText.Tag = "3";
  popToolSelectText.CheckedChanged += popToolSelectText_CheckedChanged;
  // popToolSelectSetup
  resources.ApplyResources(popToolSelectSetup, "popToolSelectSetup");
  popToolSelectSetup.Id = 30;
  popToolSelectSetup.ImageOptions.Image = Resources.ToolSelectSetup_16;
  popToolSelectSetup.Name = "popToolSelectSetup";
  popToolSelectSetup.Tag = "2";
  popToolSelectSetup.Visibility = BarItemVisibility.Never;
  popToolSelectSetup.CheckedChanged += popToolSelectSetup_CheckedChanged;
  // popToolSelectClip
  resources.ApplyResources(popToolSelectClip, "popToolSelectClip");
  popToolSelectClip.Id = 31;
  popToolSelectClip.ImageOptions.Image = Resources.ToolSelectEdit_16;
  popToolSelectClip.Name = "popToolSelectClip";
  popToolSelectClip.Tag = "4";
  popToolSelectClip.Visibility = BarItemVisibility.Never;
  popToolSelectClip.CheckedChanged += popToolSelectClip_CheckedChanged;
  // popToolColorPicker
  resources.ApplyResources(popToolColorPicker, "popToolColorPicker");
  popToolColorPicker.Id = 32;
  popToolColorPicker.ImageOptions.Image = Resources.ToolColorPicker_16;
  popToolColorPicker.Name = "popToolColorPicker";
  popToolColorPicker.Tag = "5";
  popToolColorPicker.Visibility = BarItemVisibility.Never;
  popToolColorPicker.CheckedChanged += popToolColorPicker_CheckedChanged;
  // popScaleFitPage
  resources.ApplyResources(popScaleFitPage, "popScaleFitPage");
  popScaleFitPage.GroupIndex = 3;
  popScaleFitPage.Id = 35;
  popScaleFitPage.ImageOptions.Image = Resources.ScaleFitPage_16;
  popScaleFitPage.Name = "popScaleFitPage";
  popScaleFitPage.Tag = "0";
  popScaleFitPage.CheckedChanged += popScaleFitPage_CheckedChanged;
  // popScaleFitHorizontal
  resources.ApplyResources(popScaleFitHorizontal, "popScaleFitHorizontal");
  popScaleFitHorizontal.GroupIndex = 3;
  popScaleFitHorizontal.Id = 36;
  popScaleFitHorizontal.ImageOptions.Image = Resources.ScaleFitHorizontal_16;
  popScaleFitHorizontal.Name = "popScaleFitHorizontal";
  popScaleFitHorizontal.Tag = "1";
  popScaleFitHorizontal.CheckedChanged += popScaleFitHorizontal_CheckedChanged;
  // popScaleFitVertical
  resources.ApplyResources(popScaleFitVertical, "popScaleFitVertical");
  popScaleFitVertical.GroupIndex = 3;
  popScaleFitVertical.Id = 37;
  popScaleFitVertical.ImageOptions.Image = Resources.ScaleFitVertical_16;
  popScaleFitVertical.Name = "popScaleFitVertical";
  popScaleFitVertical.Tag = "2";
  popScaleFitVertical.CheckedChanged += popScaleFitVertical_CheckedChanged;
  // popScale100
  resources.ApplyResources(popScale100, "popScale100");
  popScale100.GroupIndex = 3;
  popScale100.Id = 38;
  popScale100.ImageOptions.Image = Resources.Scale100_16;
  popScale100.Name = "popScale100";
  popScale100.Tag = "3";
  popScale100.CheckedChanged += popScale100_CheckedChanged;
  // popToolMeasure
  resources.ApplyResources(popToolMeasure, "popToolMeasure");
  popToolMeasure.Id = 55;
  popToolMeasure.ImageOptions.Image = Resources.ToolMeasure_16;
  popToolMeasure.Name = "popToolMeasure";
  popToolMeasure.Tag = "6";
  popToolMeasure.CheckedChanged += popToolMeasure_CheckedChanged;
  // popToolApplyClip
  resources.ApplyResources(popToolApplyClip, "popToolApplyClip");
  popToolApplyClip.Id = 56;
  popToolApplyClip.ImageOptions.Image = Resources.OrgClip_16;
  popToolApplyClip.ItemShortcut = new BarShortcut(Keys.F11);
  popToolApplyClip.Name = "popToolApplyClip";
  popToolApplyClip.ItemClick += popToolApplyClip_ItemClick;
  // popCopyTooltip
  resources.ApplyResources(popCopyTooltip, "popCopyTooltip");
  popCopyTooltip.GroupIndex = 1;
  popCopyTooltip.Id = 57;
  popCopyTooltip.ImageOptions.Image = Resources.OrgCopy_16;
  popCopyTooltip.Name = "popCopyTooltip";
  popCopyTooltip.ItemClick += popCopyTooltip_ItemClick;
  // toolTipController
  toolTipController.KeepWhileHovered = true;
  // btnToolColorPickerColor
  btnToolColorPickerColor.Cursor = Cursors.Default;
  btnToolColorPickerColor.EditValue = Resources.ToolColorPickerColor_32;
  resources.ApplyResources(btnToolColorPickerColor, "btnToolColorPickerColor");
  btnToolColorPickerColor.MenuManager = barManager;
  btnToolColorPickerColor.Name = "btnToolColorPickerColor";
  btnToolColorPickerColor.Properties.AllowFocused = false;
  btnToolColorPickerColor.Properties.BorderStyle = BorderStyles.NoBorder;
  // btnToolColorPicker
  btnToolColorPicker.AllowFocus = false;
  btnToolColorPicker.ButtonStyle = BorderStyles.UltraFlat;
  btnToolColorPicker.GroupIndex = 0;
  btnToolColorPicker.ImageOptions.Image = Resources.ToolColorPicker_32;
  btnToolColorPicker.ImageOptions.Location = ImageLocation.MiddleCenter;
  resources.ApplyResources(btnToolColorPicker, "btnToolColorPicker");
  btnToolColorPicker.Name = "btnToolColorPicker";
  btnToolColorPicker.TabStop = false;
  btnToolColorPicker.Tag = "5";
  btnToolColorPicker.ToolTipController = toolTipController;
  btnToolColorPicker.CheckedChanged += btnToolColorPicker_CheckedChanged;
  // btnToolApplyClip
  btnToolApplyClip.AllowFocus = false;
  btnToolApplyClip.ButtonStyle = BorderStyles.UltraFlat;
  btnToolApplyClip.ImageOptions.Image = Resources.OrgClip_32;
  btnToolApplyClip.ImageOptions.Location = ImageLocation.MiddleCenter;
  resources.ApplyResources(btnToolApplyClip, "btnToolApplyClip");
  btnToolApplyClip.Name = "btnToolApplyClip";
  btnToolApplyClip.TabStop = false;
  btnToolApplyClip.ToolTipController = toolTipController;
  btnToolApplyClip.Click += btnToolApplyClip_Click;
  // btnToolSelectClip
  btnToolSelectClip.AllowFocus = false;
  btnToolSelectClip.ButtonStyle = BorderStyles.UltraFlat;
  btnToolSelectClip.GroupIndex = 0;
  btnToolSelectClip.ImageOptions.Image = Resources.ToolSelectEdit_32;
  btnToolSelectClip.ImageOptions.Location = ImageLocation.MiddleCenter;
  resources.ApplyResources(btnToolSelectClip, "btnToolSelectClip");
  btnToolSelectClip.Name = "btnToolSelectClip";
  btnToolSelectClip.TabStop = false;
  btnToolSelectClip.Tag = "4";
  btnToolSelectClip.ToolTipController = toolTipController;
  btnToolSelectClip.CheckedChanged += btnToolSelectClip_CheckedChanged;
  // btnToolSelectText
  btnToolSelectText.AllowFocus = false;
  btnToolSelectText.ButtonStyle = BorderStyles.UltraFlat;
  btnToolSelectText.GroupIndex = 0;
  btnToolSelectText.ImageOptions.Image = Resources.ToolSelectText_32;
  btnToolSelectText.ImageOptions.Location = ImageLocation.MiddleCenter;
  resources.ApplyResources(btnToolSelectText, "btnToolSelectText");
  btnToolSelectText.Name = "btnToolSelectText";
  btnToolSelectText.TabStop = false;
  btnToolSelectText.Tag = "3";
  btnToolSelectText.ToolTipController = toolTipController;
  btnToolSelectText.CheckedChanged += btnToolSelectText_CheckedChanged;
  // btnScale100
  btnScale100.AllowFocus = false;
  resources.ApplyResources(btnScale100, "btnScale100");
  btnScale100.ButtonStyle = BorderStyles.UltraFlat;
  btnScale100.GroupIndex = 3;
  btnScale100.ImageOptions.Image = Resources.Scale100_32;
  btnScale100.ImageOptions.Location = ImageLocation.MiddleCenter;
  btnScale100.Name = "btnScale100";
  btnScale100.TabStop = false;
  btnScale100.Tag = "3";
  btnScale100.ToolTipController = toolTipController;
  btnScale100.CheckedChanged += btnScale100_CheckedChanged;
  // btnMenuScale
  btnMenuScale.AllowFocus = false;
  resources.ApplyResources(btnMenuScale, "btnMenuScale");
  btnMenuScale.ButtonStyle = BorderStyles.UltraFlat;
  btnMenuScale.DropDownArrowStyle = DropDownArrowStyle.Hide;
  btnMenuScale.DropDownControl = popupMenuScale;
  btnMenuScale.Name = "btnMenuScale";
  btnMenuScale.TabStop = false;
  btnMenuScale.ToolTipController = toolTipController;
  // popupMenuScale
  popupMenuScale.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
    new LinkPersistInfo(mnuScale400),
    new LinkPersistInfo(mnuScale300),
    new LinkPersistInfo(mnuScale250),
    new LinkPersistInfo(mnuScale200),
    new LinkPersistInfo(mnuScale150),
    new LinkPersistInfo(mnuScale120),
    new LinkPersistInfo(mnuScale100),
    new LinkPersistInfo(mnuScale075),
    new LinkPersistInfo(mnuScale050),
    new LinkPersistInfo(mnuScale025),
    new LinkPersistInfo(mnuScale010)});
  popupMenuScale.Manager = barManager;
  popupMenuScale.Name = "popupMenuScale";
  // btnToolSelectSetup
  btnToolSelectSetup.AllowFocus = false;
  btnToolSelectSetup.ButtonStyle = BorderStyles.UltraFlat;
  btnToolSelectSetup.GroupIndex = 0;
  btnToolSelectSetup.ImageOptions.Image = Resources.ToolSelectSetup_32;
  btnToolSelectSetup.ImageOptions.Location = ImageLocation.MiddleCenter;
  resources.ApplyResources(btnToolSelectSetup, "btnToolSelectSetup");
  btnToolSelectSetup.Name = "btnToolSelectSetup";
  btnToolSelectSetup.TabStop = false;
  btnToolSelectSetup.Tag = "2";
  btnToolSelectSetup.ToolTipController = toolTipController;
  btnToolSelectSetup.CheckedChanged += btnToolSelectSetup_CheckedChanged;
  // sldScale
  resources.ApplyResources(sldScale, "sldScale");
  sldScale.MenuManager = barManager;
  sldScale.Name = "sldScale";
  sldScale.Properties.AutoSize = false;
  sldScale.Properties.LabelAppearance.Options.UseTextOptions = true;
  sldScale.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
  sldScale.Properties.LargeChange = 1;
  sldScale.Properties.Maximum = 120;
  sldScale.TabStop = false;
  sldScale.Value = 1;
  sldScale.EditValueChanging += sldScale_EditValueChanging;
  sldScale.MouseDown += sldScale_MouseDown;
  // btnToolSelectCrop
  btnToolSelectCrop.AllowFocus = false;
  btnToolSelectCrop.ButtonStyle = BorderStyles.UltraFlat;
  btnToolSelectCrop.GroupIndex = 2;
  btnToolSelectCrop.ImageOptions.Image = Resources.ToolSelectCrop_32;
  btnToolSelectCrop.ImageOptions.Location = ImageLocation.MiddleCenter;
  resources.ApplyResources(btnToolSelectCrop, "btnToolSelectCrop");
  btnToolSelectCrop.Name = "btnToolSelectCrop";
  btnToolSelectCrop.TabStop = false;
  btnToolSelectCrop.Tag = "0";
  btnToolSelectCrop.ToolTipController = toolTipController;
  btnToolSelectCrop.CheckedChanged += btnToolSelectCrop_CheckedChanged;
  // verticalLine2
  resources.ApplyResources(verticalLine2, "verticalLine2");
  verticalLine2.Name = "verticalLine2";
  verticalLine2.TabStop = false;
  // verticalLine1
  resources.ApplyResources(verticalLine1, "verticalLine1");
  verticalLine1.Name = "verticalLine1";
  verticalLine1.TabStop = false;
  // btnToolSelectEraseOutside
  btnToolSelectEraseOutside.AllowFocus = false;
  btnToolSelectEraseOutside.ButtonStyle = BorderStyles.UltraFlat;
  btnToolSelectEraseOutside.GroupIndex = 2;
  btnToolSelectEraseOutside.ImageOptions.Image = Resources.ToolSelectEraseOutside_32;
  btnToolSelectEraseOutside.ImageOptions.Location = ImageLocation.MiddleCenter;
  resources.ApplyResources(btnToolSelectEraseOutside, "btnToolSelectEraseOutside");
  btnToolSelectEraseOutside.Name = "btnToolSelectEraseOutside";
  btnToolSelectEraseOutside.TabStop = false;
  btnToolSelectEraseOutside.Tag = "2";
  btnToolSelectEraseOutside.ToolTipController = toolTipController;
  btnToolSelectEraseOutside.CheckedChanged += btnToolSelectEraseOutside_CheckedChanged;
  // btnToolSelectEraseInside
  btnToolSelectEraseInside.AllowFocus = false;
  btnToolSelectEraseInside.ButtonStyle = BorderStyles.UltraFlat;
  btnToolSelectEraseInside.GroupIndex = 2;
  btnToolSelectEraseInside.ImageOptions.Image = Resources.ToolSelectEraseInside_32;
  btnToolSelectEraseInside.ImageOptions.Location = ImageLocation.MiddleCenter;
  resources.ApplyResources(btnToolSelectEraseInside, "btnToolSelectEraseInside");
  btnToolSelectEraseInside.Name = "btnToolSelectEraseInside";
  btnToolSelectEraseInside.TabStop = false;
  btnToolSelectEraseInside.Tag = "1";
  btnToolSelectEraseInside.ToolTipController = toolTipController;
  btnToolSelectEraseInside.CheckedChanged += btnToolSelectEraseInside_CheckedChanged;
  // btnToolSelectEraseColorAuto
  btnToolSelectEraseColorAuto.AllowFocus = false;
  btnToolSelectEraseColorAuto.ButtonStyle = BorderStyles.UltraFlat;
  btnToolSelectEraseColorAuto.GroupIndex = 1;
  btnToolSelectEraseColorAuto.ImageOptions.Image = Resources.ToolSelectEraseColorAuto_32;
  btnToolSelectEraseColorAuto.ImageOptions.Location = ImageLocation.MiddleCenter;
  resources.ApplyResources(btnToolSelectEraseColorAuto, "btnToolSelectEraseColorAuto");
  btnToolSelectEraseColorAuto.Name = "btnToolSelectEraseColorAuto";
  btnToolSelectEraseColorAuto.TabStop = false;
  btnToolSelectEraseColorAuto.Tag = "1";
  btnToolSelectEraseColorAuto.ToolTipController = toolTipController;
  btnToolSelectEraseColorAuto.CheckedChanged += btnToolSelectEraseColorAuto_CheckedChanged;
  // btnToolSelectEraseColor
  btnToolSelectEraseColor.AllowFocus = false;
  btnToolSelectEraseColor.ButtonStyle = BorderStyles.UltraFlat;
  btnToolSelectEraseColor.DropDownControl = popupMenuColor;
  btnToolSelectEraseColor.ImageOptions.Image = Resources.ToolSelectEraseColorWhite_32;
  btnToolSelectEraseColor.ImageOptions.Location = ImageLocation.MiddleCenter;
  resources.ApplyResources(btnToolSelectEraseColor, "btnToolSelectEraseColor");
  btnToolSelectEraseColor.Name = "btnToolSelectEraseColor";
  btnToolSelectEraseColor.TabStop = false;
  btnToolSelectEraseColor.Tag = "0";
  btnToolSelectEraseColor.ToolTipController = toolTipController;
  btnToolSelectEraseColor.Click += btnToolSelectEraseColor_Click;
  // popupMenuColor
  popupMenuColor.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
    new LinkPersistInfo(mnuToolSelectEraseColorWhite),
    new LinkPersistInfo(mnuToolSelectEraseColorBlack)});
  popupMenuColor.Manager = barManager;
  popupMenuColor.Name = "popupMenuColor";
  popupMenuColor.BeforePopup += popupMenuColor_BeforePopup;
  // btnToolMeasure
  btnToolMeasure.AllowFocus = false;
  btnToolMeasure.ButtonStyle = BorderStyles.UltraFlat;
  btnToolMeasure.GroupIndex = 0;
  btnToolMeasure.ImageOptions.Image = Resources.ToolMeasure_32;
  btnToolMeasure.ImageOptions.Location = ImageLocation.MiddleCenter;
  resources.ApplyResources(btnToolMeasure, "btnToolMeasure");
  btnToolMeasure.Name = "btnToolMeasure";
  btnToolMeasure.TabStop = false;
  btnToolMeasure.Tag = "6";
  btnToolMeasure.ToolTipController = toolTipController;
  btnToolMeasure.CheckedChanged += btnToolMeasure_CheckedChanged;
  // btnToolPan
  btnToolPan.AllowFocus = false;
  btnToolPan.ButtonStyle = BorderStyles.UltraFlat;
  btnToolPan.GroupIndex = 0;
  btnToolPan.ImageOptions.Image = Resources.ToolPan_32;
  btnToolPan.ImageOptions.Location = ImageLocation.MiddleCenter;
  resources.ApplyResources(btnToolPan, "btnToolPan");
  btnToolPan.Name = "btnToolPan";
  btnToolPan.TabStop = false;
  btnToolPan.Tag = "1";
  btnToolPan.ToolTipController = toolTipController;
  btnToolPan.CheckedChanged += btnToolPan_CheckedChanged;
  // btnScaleFitVertical
  btnScaleFitVertical.AllowFocus = false;
  resources.ApplyResources(btnScaleFitVertical, "btnScaleFitVertical");
  btnScaleFitVertical.ButtonStyle = BorderStyles.UltraFlat;
  btnScaleFitVertical.GroupIndex = 3;
  btnScaleFitVertical.ImageOptions.Image = Resources.ScaleFitVertical_32;
  btnScaleFitVertical.ImageOptions.Location = ImageLocation.MiddleCenter;
  btnScaleFitVertical.Name = "btnScaleFitVertical";
  btnScaleFitVertical.TabStop = false;
  btnScaleFitVertical.Tag = "2";
  btnScaleFitVertical.ToolTipController = toolTipController;
  btnScaleFitVertical.CheckedChanged += btnScaleFitVertical_CheckedChanged;
  // btnScaleFitHorizontal
  btnScaleFitHorizontal.AllowFocus = false;
  resources.ApplyResources(btnScaleFitHorizontal, "btnScaleFitHorizontal");
  btnScaleFitHorizontal.ButtonStyle = BorderStyles.UltraFlat;
  btnScaleFitHorizontal.GroupIndex = 3;
  btnScaleFitHorizontal.ImageOptions.Image = Resources.ScaleFitHorizontal_32;
  btnScaleFitHorizontal.ImageOptions.Location = ImageLocation.MiddleCenter;
  btnScaleFitHorizontal.Name = "btnScaleFitHorizontal";
  btnScaleFitHorizontal.TabStop = false;
  btnScaleFitHorizontal.Tag = "1";
  btnScaleFitHorizontal.ToolTipController = toolTipController;
  btnScaleFitHorizontal.CheckedChanged += btnScaleFitHorizontal_CheckedChanged;
  // btnScaleFitPage
  btnScaleFitPage.AllowFocus = false;
  resources.ApplyResources(btnScaleFitPage, "btnScaleFitPage");
  btnScaleFitPage.ButtonStyle = BorderStyles.UltraFlat;
  btnScaleFitPage.GroupIndex = 3;
  btnScaleFitPage.ImageOptions.Image = Resources.ScaleFitPage_32;
  btnScaleFitPage.ImageOptions.Location = ImageLocation.MiddleCenter;
  btnScaleFitPage.Name = "btnScaleFitPage";
  btnScaleFitPage.TabStop = false;
  btnScaleFitPage.Tag = "0";
  btnScaleFitPage.ToolTipController = toolTipController;
  btnScaleFitPage.CheckedChanged += btnScaleFitPage_CheckedChanged;
  // btnToolZoom
  btnToolZoom.AllowFocus = false;
  btnToolZoom.ButtonStyle = BorderStyles.UltraFlat;
  btnToolZoom.Checked = true;
  btnToolZoom.GroupIndex = 0;
  btnToolZoom.ImageOptions.Image = Resources.ToolZoom_32;
  btnToolZoom.ImageOptions.Location = ImageLocation.MiddleCenter;
  resources.ApplyResources(btnToolZoom, "btnToolZoom");
  btnToolZoom.Name = "btnToolZoom";
  btnToolZoom.Tag = "0";
  btnToolZoom.ToolTipController = toolTipController;
  btnToolZoom.CheckedChanged += btnToolZoom_CheckedChanged;
  // barBackground
  barBackground.AllowFocus = false;
  barBackground.ButtonStyle = BorderStyles.UltraFlat;
  resources.ApplyResources(barBackground, "barBackground");
  barBackground.GroupIndex = 0;
  barBackground.ImageOptions.Location = ImageLocation.MiddleCenter;
  barBackground.Name = "barBackground";
  barBackground.TabStop = false;
  barBackground.Tag = "0";
  // popupMenuRightClick
  popupMenuRightClick.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
    new LinkPersistInfo(popCopyTooltip),
    new LinkPersistInfo(popToolZoom, true),
    new LinkPersistInfo(popToolPan),
    new LinkPersistInfo(popToolMeasure),
    new LinkPersistInfo(popToolSelectSetup),
    new LinkPersistInfo(popToolSelectText),
    new LinkPersistInfo(popToolSelectClip),
    new LinkPersistInfo(popToolApplyClip),
    new LinkPersistInfo(popToolColorPicker),
    new LinkPersistInfo(popScaleFitPage, true),
    new LinkPersistInfo(popScaleFitHorizontal),
    new LinkPersistInfo(popScaleFitVertical),
    new LinkPersistInfo(popScale100)});
  popupMenuRightClick.Manager = barManager;
  popupMenuRightClick.Name = "popupMenuRightClick";
  popupMenuRightClick.CloseUp += popupMenuRightClick_CloseUp;
  popupMenuRightClick.BeforePopup += popupMenuRightClick_BeforePopup;
  // ImageEditor
  resources.ApplyResources(this, "$this");
  AutoScaleMode = AutoScaleMode.Font;
  Controls.Add(splitPages);
  Controls.Add(barButtons);
  Controls.Add(barDockControlLeft);
  Controls.Add(barDockControlRight);
  Controls.Add(barDockControlBottom);
  Controls.Add(barDockControlTop);
  Name = "ImageEditor";
  SizeChanged += ImageEditor_SizeChanged;
  ((ISupportInitialize)splitPages.Panel1).EndInit();
  splitPages.Panel1.ResumeLayout(false);
  ((ISupportInitialize)splitPages.Panel2).EndInit();
  splitPages.Panel2.ResumeLayout(false);
  ((ISupportInitialize)splitPages).EndInit();
  splitPages.ResumeLayout(false);
  ((ISupportInitialize)barButtons).EndInit();
  barButtons.ResumeLayout(false);
  barButtons.PerformLayout();
  ((ISupportInitialize)popupMenuFont).EndInit();
  ((ISupportInitialize)barManager).EndInit();
  ((ISupportInitialize)btnToolColorPickerColor.Properties).EndInit();
  ((ISupportInitialize)popupMenuScale).EndInit();
  ((ISupportInitialize)sldScale.Properties).EndInit();
  ((ISupportInitialize)sldScale).EndInit();
  ((ISupportInitialize)popupMenuColor).EndInit();
  ((ISupportInitialize)popupMenuRightClick).EndInit();
  ResumeLayout(false);
  PerformLayout();
}

#endregion
} // public ImageEditor : DevExpress.XtraEditors.XtraUserControl
} // EvlaNia.Controls
