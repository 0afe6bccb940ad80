/*
 * Provides a setup dialog that edits an EditVrsSettings object and lets the user browse test
 * documents. The constructor copies the caller's settings into the controls through Display, and
 * Save writes the control state back into a settings object. Level values are kept on a 0..255
 * scale and converted to and from each spin editor's own range by From0255 and To0255.
 * SelectDirectory fills the file list from a folder kept in a recently used list, and the document
 * buttons move the selection within that list. On close the dialog releases its image, its file
 * browser and any engine state it holds, deleting that state's job folder.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Actions.Extract.Extract;
using EvlaNia.Controls;
using EvlaNia.Controls.CbGroupControl;
using EvlaNia.Dialogs;
using EvlaNia.MetaServer;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvlaNia.Actions.EditVrs
{
	#region class EditVrsSetupDialog

	public partial class EditVrsSetupDialog : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// The caller's settings object, which the constructor passes to Display to fill the
		/// controls.
		/// </summary>
		private readonly EditVrsSettings m_Settings;

		#region private method Display

		private void Display(EditVrsSettings settings)
		{
			txtDescription.Text = settings.Description;
			// A deep copy is taken so that edits made in the dialog do not reach the caller's
			// condition object until Save assigns the copy back.
			m_ApplyCondition = settings.ApplyCondition.DeepCopy();
			// The combo box position equals the enum's integer value, so the list order must match
			// the enum order; Save casts the index straight back.
			lstCondition.SelectedIndex = (int)m_ApplyCondition.Condition;
			txtPages.Text = settings.PrepareForVrs.PageList.Trim();

			(new CheckButton[] { btnColorModeDetect, btnColorModeBW, btnColorModeColor })[(int)settings.PrepareForVrs.Color % 3].Checked = true;

			//
			// enable/disable
			//

			btnDeskew.Checked = settings.Deskew;
			btnDeskewEdges.Checked = settings.DeskewEdges;
			btnDeskewContent.Checked = settings.DeskewContent;
			// Edge cleanup can only be used while cropping is on, so its button is enabled from
			// the same flag that checks the crop button.
			btnCrop.Checked = btnEdgeCleanup.Enabled = settings.Crop;
			btnEdgeCleanup.Checked = settings.EdgeCleanup;
			btnHoleFill.Checked = settings.HoleFill;
			btnBlankDelete.Checked = settings.BlankDelete;
			// The stored 0..255 level is scaled into the spin editor's own range rather than shown
			// directly.
			From0255(btnBlankDeleteLevel, settings.BlankDeleteLevel);
			btnBlankDeleteIgnoreHoles.Checked = settings.BlankDeleteIgnoreHoles;

			// When the rotation is None, no rotation button is touched here. Otherwise the modulo
			// keeps the index within the five array slots, and slot 0 is never reached for the
			// four other values.
			if (EditVrsSettings.Rotation.None != settings.Rotate)
			{
				(new CheckButton[] { null, btnAutoRotate, btnRotateLeft, btnRotateRight, btnRotate180 })[(int)settings.Rotate % 5].Checked = true;
			}

			//
			// BW
			//

			chkBwAutoBrightness.Checked = settings.BwAutoBrightness;
			From0255(txtBwBrightness, settings.BwBrightness);
			chkBwAutoContrast.Checked = settings.BwAutoContrast;
			From0255(txtBwContrast, settings.BwContrast);
			// The stored auto-contrast level is used directly as the combo box position.
			txtBwAutoContrastLevel.SelectedIndex = settings.BwAutoContrastLevel;
			From0255(txtBwGamma, settings.BwGamma);
			lblBwEdgeAggressiveness.Visible = false;
			From0255(txtBwEdgeAggressiveness, settings.BwEdgeAggressiveness);
			// As with the condition list, the dropout combo order must follow the ColorDropOut
			// enum, which Save casts back from the index.
			lstBwDropOut.SelectedIndex = (int)settings.PrepareForVrs.BwDropOut;
			lstBwThickening.SelectedIndex = settings.BwThickening;
			chkBwDespeckle.Checked = settings.BwDespeckle;
			txtBwSpeckleWidth.Value = (decimal)settings.BwSpeckleWidth;
			txtBwSpeckleHeight.Value = (decimal)settings.BwSpeckleHeight;
			chkBwConvertText.Checked = settings.PrepareForVrs.BwConvertText;
			chkBwNotBelow.Checked = settings.PrepareForVrs.BwNotBelow;
			txtBwNotBelowDpi.Value = (decimal)settings.PrepareForVrs.BwNotBelowDpi;

			//
			// Color
			//

			From0255(txtColorBrightness, settings.ColorBrightness);
			From0255(txtColorContrast, settings.ColorContrast);
			From0255(txtColorGamma, settings.ColorGamma);
			chkColorSmoothing.Checked = settings.ColorSmoothing;
			From0255(txtColorSmoothingLevel, settings.ColorSmoothingLevel);
			chkColorSnapToWhite.Checked = settings.ColorSnapToWhite;
			From0255(txtColorDetectContentLevel, settings.ColorDetectContentLevel);
			chkColorDetectObjects.Checked = settings.ColorDetectObjects;
			From0255(txtColorDetectObjectsLevel, settings.ColorDetectObjectsLevel);
			chkColorIgnoreBgColor.Checked = settings.ColorIgnoreBgColor;

			//
			// done
			//

			chkBwAutoContrast_MyCheckChanged();
		}

		#endregion

		#region public method From0255
		/// <summary>
		/// Maps a 0..255 value linearly onto the spin editor's MinValue..MaxValue and rounds by
		/// adding .5 before truncating. For example, with a range of 0..100 and a value of 128,
		/// 128/255*100 = 50.196, plus .5 is 50.696, which truncates to 50. The editor behind a
		/// BarEditItem must be a RepositoryItemSpinEdit, or the cast throws.
		/// </summary>
		public void From0255(BarEditItem control, int value)
		{
			RepositoryItemSpinEdit riSpin = (RepositoryItemSpinEdit)control.Edit;
			int Range = (int)(riSpin.MaxValue - riSpin.MinValue);
			control.EditValue = (decimal)(int)(((double)value / 255) * Range + .5 + (int)riSpin.MinValue);
		}

		/// <summary>
		/// Same mapping as the bar-item overload, but it reads the range from the SpinEdit's own
		/// Properties and sets Value instead of EditValue.
		/// </summary>
		public void From0255(DevExpress.XtraEditors.SpinEdit control, int value)
		{
			int Range = (int)(control.Properties.MaxValue - control.Properties.MinValue);
			control.Value = (decimal)(int)(((double)value / 255) * Range + .5 + (int)control.Properties.MinValue);
		}
		#endregion

		#region public method To0255
		/// <summary>
		/// Reverses From0255: it subtracts MinValue, scales by 255/Range and rounds with +.5. For
		/// example, 50 in a range of 0..100 gives 50*255/100 = 127.5, plus .5 is 128, so 128
		/// survives the round trip. EditValue must hold a boxed decimal, as From0255 stores, or the
		/// unboxing cast throws.
		/// </summary>
		public int To0255(BarEditItem control)
		{
			RepositoryItemSpinEdit riSpin = (RepositoryItemSpinEdit)control.Edit;
			int Range = (int)(riSpin.MaxValue - riSpin.MinValue);
			return (int)(((double)((int)(decimal)control.EditValue - (int)riSpin.MinValue)) * 255 / Range + .5);
		}

		/// <summary>
		/// SpinEdit counterpart of the bar-item To0255; Value is truncated to an integer before
		/// scaling.
		/// </summary>
		public int To0255(DevExpress.XtraEditors.SpinEdit control)
		{
			int Range = (int)(control.Properties.MaxValue - control.Properties.MinValue);
			return (int)(((double)((int)control.Value - (int)control.Properties.MinValue)) * 255 / Range + .5);
		}
		#endregion

		#region private method Save
		/// <summary>
		/// Copies every control back into the given settings in the same groups and order as
		/// Display, so a field added to one method needs its partner in the other.
		/// </summary>
		private void Save(EditVrsSettings settings)
		{
			settings.Description = txtDescription.Text;
			// The dialog's working copy of the apply condition becomes the settings' condition,
			// and the list selection is then written into that copy.
			settings.ApplyCondition = m_ApplyCondition;
			m_ApplyCondition.Condition = (ApplyConditionSettings.ApplyCondition)lstCondition.SelectedIndex;
			// Display trims the page list on the way in; on the way out it is normalized by
			// NumberList before it is stored.
			settings.PrepareForVrs.PageList = NumberList.Normalize(txtPages.Text);

			// BW wins over Color. If neither is checked the result is Auto (detect), which is also the
			// fallback when no button is checked.
			settings.PrepareForVrs.Color = btnColorModeBW.Checked ? EditVrsSettings.OutputColor.BW : btnColorModeColor.Checked ? EditVrsSettings.OutputColor.Color : EditVrsSettings.OutputColor.Auto;

			//
			// enable/disable
			//

			settings.Deskew = btnDeskew.Checked;
			settings.DeskewEdges = btnDeskewEdges.Checked;
			settings.DeskewContent = btnDeskewContent.Checked;
			settings.Crop = btnCrop.Checked;
			settings.EdgeCleanup = btnEdgeCleanup.Checked;
			settings.HoleFill = btnHoleFill.Checked;
			settings.BlankDelete = btnBlankDelete.Checked;
			settings.BlankDeleteLevel = To0255(btnBlankDeleteLevel);
			settings.BlankDeleteIgnoreHoles = btnBlankDeleteIgnoreHoles.Checked;
			// The first checked button wins, in this order: left, right, 180, auto. When none is
			// checked the rotation is None, which matches Display leaving every button untouched
			// for None.
			settings.Rotate = btnRotateLeft.Checked ? EditVrsSettings.Rotation.Left : btnRotateRight.Checked ? EditVrsSettings.Rotation.Right : btnRotate180.Checked ? EditVrsSettings.Rotation.UpsideDown : btnAutoRotate.Checked ? EditVrsSettings.Rotation.Auto : EditVrsSettings.Rotation.None;

			//
			// BW
			//

			settings.BwAutoBrightness = chkBwAutoBrightness.Checked;
			settings.BwBrightness = To0255(txtBwBrightness);
			settings.BwAutoContrast = chkBwAutoContrast.Checked;
			settings.BwContrast = To0255(txtBwContrast);
			settings.BwAutoContrastLevel = txtBwAutoContrastLevel.SelectedIndex;
			settings.BwGamma = To0255(txtBwGamma);
			settings.BwEdgeAggressiveness = To0255(txtBwEdgeAggressiveness);
			settings.PrepareForVrs.BwDropOut = (BitmapExt.ColorDropOut)lstBwDropOut.SelectedIndex;
			settings.BwThickening = lstBwThickening.SelectedIndex;
			settings.BwDespeckle = chkBwDespeckle.Checked;
			// Convert.ToInt32 on a decimal rounds to the nearest integer, with halves going to the
			// even neighbour, so 2.5 becomes 2.
			settings.BwSpeckleWidth = Convert.ToInt32(txtBwSpeckleWidth.Value);
			settings.BwSpeckleHeight = Convert.ToInt32(txtBwSpeckleHeight.Value);
			settings.PrepareForVrs.BwConvertText = chkBwConvertText.Checked;
			settings.PrepareForVrs.BwNotBelow = chkBwNotBelow.Checked;
			settings.PrepareForVrs.BwNotBelowDpi = Convert.ToInt32(txtBwNotBelowDpi.Value);

			//
			// Color
			//

			settings.ColorBrightness = To0255(txtColorBrightness);
			settings.ColorContrast = To0255(txtColorContrast);
			settings.ColorGamma = To0255(txtColorGamma);
			settings.ColorSmoothing = chkColorSmoothing.Checked;
			settings.ColorSmoothingLevel = To0255(txtColorSmoothingLevel);
			settings.ColorSnapToWhite = chkColorSnapToWhite.Checked;
			settings.ColorDetectContentLevel = To0255(txtColorDetectContentLevel);
			settings.ColorDetectObjects = chkColorDetectObjects.Checked;
			settings.ColorDetectObjectsLevel = To0255(txtColorDetectObjectsLevel);
			settings.ColorIgnoreBgColor = chkColorIgnoreBgColor.Checked;
		}

		#endregion

		#region private method ClearPage
		/// <summary>
		/// Resets the page viewer to its empty state. A page index of -1 means no page is shown,
		/// and every page navigation button is disabled until a page is loaded again.
		/// </summary>
		private void ClearPage()
		{
			m_PageIndex = -1;
			btnPageFirst.Enabled = btnPagePrevious.Enabled = btnPageNext.Enabled = btnPageLast.Enabled = btnPageGoTo.Enabled = false;
			grpPage.Text = "Page";
			imgPage.ClearPage();
		}

		#endregion

		#region data

		private readonly AppSettings m_AppSettings;
		private readonly ServerInfo m_ServerInfo;
		private readonly DateTime m_SetupStart;
		private readonly string[] m_Passwords;
		private readonly int m_FitTypes;
		private readonly string m_PageSize;
		private readonly int m_JpegQuality;
		private readonly Field[] m_Fields;
		private readonly TestFolderSettings m_TestFolder;
		private readonly string m_Caption;
		private readonly FileBrowser m_Browser;
		/// <summary>
		/// Index of the page shown in the viewer; -1 when there is none, as set by ClearPage.
		/// </summary>
		private int m_PageIndex = -1;
		/// <summary>
		/// Engine state, which stays null until one is created. FormClosing closes its worker,
		/// deletes its job folder and clears the field.
		/// </summary>
		private VrsEngineState m_VrsEngineState = null;
		/// <summary>
		/// The measurements in this group are captured in the Load handler from the designer
		/// layout: horizontal gap between the large and small document lines, right edge of the
		/// rotate line, button tops, button offsets from the start line, and button sizes.
		/// </summary>
		private int m_LargeSmallDifference;
		private int m_LineEndRight;
		private int[] m_LineTop;
		private int[] m_SmallOffset;
		private Size[] m_SmallSize;
		private bool m_LargeDocumentButtons;
		private bool m_LargePageButtons;

		#endregion

		#region controls

		private System.ComponentModel.IContainer components;
		private LabelControl grpPage;
		private VerticalLine linePage;
		private SimpleButton btnPageGoTo;
		private SimpleButton btnPageLast;
		private SimpleButton btnPageNext;
		private SimpleButton btnPagePrevious;
		private LabelControl grpDocument;
		private SimpleButton btnPageFirst;
		private VerticalLine lineDocumentSmall;
		private SimpleButton btnDocumentNext;
		private SimpleButton btnDocumentPrevious;
		private DropDownButton btnSettings;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
		private SplitContainerControl splitResult;
		private SplitContainerControl splitSettings;
		private EvlaNia.Controls.ImageEditor imgPage;
		private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
		private BarManager barManagerPopupMenu;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem mnuCopy;
		private BarButtonItem mnuPaste;
		private PopupMenu popupMenuSettings;
		private DropDownButton btnDirectory;
		private PopupControlContainer lstMruContainer;
		private ListBoxControl lstMru;
		private SimpleButton btnDocumentLast;
		private SimpleButton btnDocumentFirst;
		private LabelControl lblFile;
		private ComboBoxEdit lstFile;
		private System.Windows.Forms.Timer timerAutoTest;
		private PopupMenu popupMenuTest;
		private BarCheckItem chkAutoTest;
		private System.Windows.Forms.Timer timerPageChanged;
		private SimpleButton btnDocumentGoTo;
		private DropDownButton btnTest;
		private VerticalLine verticalLine4;
		private VerticalLine lineColorMode;
		private LabelControl grpTest;
		private PictureEdit pictureEdit8;
		private LabelControl lblPages;
		private TextEdit txtPages;
		private PictureEdit tipPages;
		private LabelControl lblBwThickening;
		private PictureEdit lblBwBrightness;
		private DevExpress.XtraEditors.SpinEdit txtBwBrightness;
		private ComboBoxEdit lstBwThickening;
		private LabelControl lblBwDropOut;
		private ComboBoxEdit lstBwDropOut;
		private PictureEdit tipBwThickening;
		private ComboBoxEdit lstCondition;
		private PictureEdit tipCondition;
		private LabelControl lblCondition;
		private XtraScrollableControl xtraScrollableControl1;
		private EvlaNia.Controls.CbGroupControl.CbGroupControl grpSettings;
		private EvlaNia.Controls.CbGroupControl.CbGroupControl grpViewer;
		private VerticalLine lineRight;
		private TextEdit txtPageCoversPage;
		private LabelControl lblOriginal;
		private LabelControl lblBW;
		private TextEdit txtBW;
		private LabelControl lblConverted;
		private TextEdit txtConverted;
		private LabelControl lblPageCoversPage;
		private CheckEdit chkBwConvertText;
		private LabelControl lblBwNotBelowUnit;
		private DevExpress.XtraEditors.SpinEdit txtBwNotBelowDpi;
		private CheckEdit chkBwNotBelow;
		private SimpleButton btnHelp;
		private LabelControl grpMode;
		private CheckButton btnColorModeDetect;
		private CheckButton btnColorModeColor;
		private CheckButton btnColorModeBW;
		private LabelControl grpCorrections;
		private CheckAndDropDownButton btnDeskew;
		private CheckAndDropDownButton btnBlankDelete;
		private VerticalLine lineCorrections;
		private PopupMenu popupMenuDeskew;
		private PopupMenu popupMenuBlankDelete;
		/// <summary>
		/// A bar item whose editor is the RepositoryItemSpinEdit below, which is why the bar-item
		/// overloads of From0255 and To0255 cast Edit to that type.
		/// </summary>
		private BarEditItem btnBlankDeleteLevel;
		private RepositoryItemSpinEdit txtBlankDelete;
		private BarCheckItem btnBlankDeleteIgnoreHoles;
		private BarCheckItem btnDeskewContent;
		private BarCheckItem btnDeskewEdges;
		private LabelControl grpRotate;
		private VerticalLine lineRotate;
		private CheckButton btnCrop;
		private CheckButton btnEdgeCleanup;
		private CheckButton btnHoleFill;
		private CheckButton btnAutoRotate;
		private CheckEdit chkBwAutoContrast;
		private CheckEdit chkBwAutoBrightness;
		private PictureEdit lblBwContrast;
		private DevExpress.XtraEditors.SpinEdit txtBwContrast;
		private LabelControl lblBwSpeckleWidth;
		private PictureEdit tipBwDespeckle;
		private PictureEdit lblBwGamma;
		private DevExpress.XtraEditors.SpinEdit txtBwGamma;
		private CheckEdit chkColorIgnoreBgColor;
		private PictureEdit lblColorBrightness;
		private CheckEdit chkColorDetectObjects;
		private DevExpress.XtraEditors.SpinEdit txtColorBrightness;
		private LabelControl lblColorDetectContent;
		private CheckEdit chkColorSmoothing;
		private CheckEdit chkColorSnapToWhite;
		private DevExpress.XtraEditors.SpinEdit txtColorContrast;
		private PictureEdit lblColorContrast;
		private TrackBarControl lstBwGamma;
		private GroupControl grpColor;
		private PictureEdit pictureEdit9;
		private GroupControl grpBw;
		private PictureEdit pictureEdit7;
		private LabelControl labelControl4;
		private LabelControl labelControl5;
		private GroupControl groupControl3;
		private LabelControl labelControl7;
		private PictureEdit pictureEdit12;
		private DevExpress.XtraEditors.SpinEdit txtColorDetectObjectsLevel;
		private DevExpress.XtraEditors.SpinEdit txtColorDetectContentLevel;
		private DevExpress.XtraEditors.SpinEdit txtBwSpeckleWidth;
		private ComboBoxEdit txtBwAutoContrastLevel;
		private LabelControl lblBwAutoContrastLevel;
		private CheckButton btnRotate180;
		private CheckButton btnRotateRight;
		private CheckButton btnRotateLeft;
		private PictureEdit tipBwBrightness;
		private PictureEdit tipBwDropout;
		private PictureEdit tipBwContrast;
		private PictureEdit tipBwGamma;
		private PictureEdit tipBwNotBelow;
		private PictureEdit tipBwConvertText;
		private PictureEdit tipColorIgnoreBgColor;
		private PictureEdit tipColorDetectObjects;
		private PictureEdit tipColorSmoothing;
		private PictureEdit tipColorSnapToWhite;
		private PictureEdit tipColorDetectContent;
		private PictureEdit tipColorContrast;
		private PictureEdit tipColorBrightness;
		private PictureEdit tipColorGamma;
		private PictureEdit lblColorGamma;
		private DevExpress.XtraEditors.SpinEdit txtColorGamma;
		private TrackBarControl lstColorGamma;
		private DevExpress.XtraEditors.SpinEdit txtBwSpeckleHeight;
		private LabelControl lblBwSpeckleHeight;
		private DevExpress.XtraEditors.SpinEdit txtColorSmoothingLevel;
		private CheckEdit chkBwDespeckle;
		private LabelControl lblColorSmoothingLevel;
		private PictureEdit pictureEdit1;
		private LabelControl lblColorDetected;
		private TextEdit txtColorDetected;
		private PictureEdit tipColorSmoothingLevel;
		private GroupControl grpDetect;
		private LabelControl labelControl2;
		private PictureEdit pictureEdit13;
		private LabelControl lblBwEdgeAggressiveness;
		private DevExpress.XtraEditors.SpinEdit txtBwEdgeAggressiveness;
		private TextEdit txtPageIsBlank;
		private LabelControl lblPageIsBlank;
		private PictureEdit tipDescription;
		private TextEdit txtDescription;
		private LabelControl lblDescription;
		private VerticalLine lineDocumentLarge;
		private VerticalLine lineDocumentStart;
		private SimpleButton btnDocumentFirstLarge;
		private SimpleButton btnDocumentPreviousLarge;
		private LabelControl txtSize;
		private LabelControl txtSizeProcessed;

		#endregion

		/// <summary>
		/// Working copy of the apply condition, replaced with a deep copy of the caller's condition
		/// each time Display runs.
		/// </summary>
		public ApplyConditionSettings m_ApplyCondition = new ApplyConditionSettings();

		#region public constructor

		public EditVrsSetupDialog(AppSettings appSettings, EditVrsSettings settings, string actionNumber, ServerInfo serverInfo, Guid workflowId, string workflowName, string[] passwords, int fitTypes, string pageSize, int jpegQuality, Field[] fields, DateTime setupStart, bool trace)
		{
			// The controls must exist before anything below reads or sizes them. The form starts
			// fully transparent.
			InitializeComponent();
			Opacity = 0;

			// Widens the file list and the description box so they run from the file list's left
			// edge to the right edge of the settings panel.
			lstFile.Width = txtDescription.Width = splitSettings.Panel1.Width - lstFile.Left;

			m_Caption = actionNumber + " " + settings.Label + " - Setup";
			m_AppSettings = appSettings;
			m_Settings = settings;
			m_ServerInfo = serverInfo;
			// The start time is taken from the clock at the moment the dialog is constructed.
			m_SetupStart = DateTime.Now;
			m_Passwords = passwords;
			m_FitTypes = fitTypes;
			m_PageSize = pageSize;
			m_JpegQuality = jpegQuality;
			m_Fields = fields;
			m_Browser = new FileBrowser(m_AppSettings.ModuleLabel);

			// Per-workflow test folder settings. Its Directories list drives the recently used
			// menu, and its File value records the last chosen document.
			m_TestFolder = appSettings.TestFolder(workflowId);
			// Lets the form see key presses before the focused child control, which the KeyDown
			// and KeyUp handlers depend on.
			KeyPreview = true;
			// The recently used menu is set up before SelectDirectory runs, because
			// SelectDirectory refreshes that menu.
			Mru.Initialize(btnDirectory, m_TestFolder.Directories);

			Display(m_Settings);

			// Opens the most recently used test directory. Directories must contain at least one
			// entry, or the index throws.
			SelectDirectory(m_TestFolder.Directories[0]);
		}

		#endregion

		#region Form events

		#region event handler Load

		/// <summary>
		/// The layout values are captured before any resizing, so they describe the designer
		/// layout.
		/// </summary>
		private void EditVrsSetupDialog_Load(object sender, EventArgs e)
		{
			//
			// setup control positions
			//

			m_LargeSmallDifference = lineDocumentLarge.Left - lineDocumentSmall.Left;
			m_LineEndRight = lineRotate.Right;
			m_LineTop = new int[] {
				btnDocumentPrevious.Top, btnDocumentNext.Top, btnDocumentGoTo.Top,
			};
			m_SmallOffset = new int[] {
				btnDocumentPrevious.Left - lineDocumentStart.Right, btnDocumentFirst.Left - lineDocumentStart.Right,
			};
			m_SmallSize = new Size[] {
				btnDocumentPrevious.Size, btnDocumentFirst.Size,
			};
			//
			// adjust sizes
			//

			grpViewer.Width = splitSettings.Panel1.Width;
			// The saved splitter position is read first and applied after AllowResize, so the
			// window resize with its 1200x800 default cannot override it.
			int pos = m_AppSettings.WindowSettings("SharedDualViewSetup").ReadInt32("SplitterSettings", splitSettings.SplitterPosition);
			this.AllowResize(m_AppSettings.WindowSettings("SharedDualViewSetup"), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true);
			splitSettings.SplitterPosition = pos;
		}

		#endregion

		#region event handler FormClosing

		/// <summary>
		/// Releases the viewer image and the browser. If an engine state exists, its worker is
		/// closed and its job folder is deleted, reading the folder path before the state is
		/// cleared.
		/// </summary>
		private void EditVrsSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			txtSize.Text = txtSizeProcessed.Text = "";
			imgPage.Clear();
			m_Browser.Close();
			if (m_VrsEngineState != null)
			{
				EditVrsSettings.CloseWorker(m_VrsEngineState, false);
				Utilities.DeleteDirectory(m_VrsEngineState.WorkerJobFolder);
				m_VrsEngineState = null;
			}
		}

		#endregion

		#region event handler ProcessCmdKey

		/// <summary>
		/// The first Escape while the image editor holds mouse capture only releases that capture;
		/// an Escape with no capture closes the dialog. Returning true keeps the key from reaching
		/// other handlers.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				if (imgPage.Capture)
				{
					imgPage.Capture = false;
				}
				else
				{
					Close();
				}
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion

		#region event handler KeyDown

		/// <summary>
		/// Forwards the state of the Ctrl and Shift keys to the image editor; other keys are
		/// ignored. KeyUp mirrors this handler.
		/// </summary>
		private void EditVrsSetupDialog_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.ControlKey == e.KeyCode)
			{
				imgPage.CtrlDown();
			}
			else if (Keys.ShiftKey == e.KeyCode)
			{
				imgPage.ShiftDown();
			}
		}

		#endregion

		#region event handler KeyUp

		private void EditVrsSetupDialog_KeyUp(object sender, KeyEventArgs e)
		{
			if (Keys.ControlKey == e.KeyCode)
			{
				imgPage.CtrlUp();
			}
			else if (Keys.ShiftKey == e.KeyCode)
			{
				imgPage.ShiftUp();
			}
		}

		#endregion

		#endregion

		#region source files

		#region event handler btnDirectory.Click

		/// <summary>
		/// Browsing starts at the most recent directory. A null or empty result makes
		/// SelectDirectory return without changing anything.
		/// </summary>
		private void btnDirectory_Click(object sender, EventArgs e)
		{
			SelectDirectory(Utilities.BrowseForDirectory(m_TestFolder.Directories[0], string.Empty));
		}

		#endregion

		#region private method SelectDirectory

		/// <summary>
		/// Shows the directory in the caption, moves it into the recently used list and repaints at
		/// once, before the file listing starts. It then picks a document, or clears every document
		/// and page control when the directory is missing or holds no files.
		/// </summary>
		private void SelectDirectory(string directory)
		{
			if (string.IsNullOrEmpty(directory)) return;
			Text = string.Format(string.IsNullOrEmpty(directory) ? "{0}" : "{0} - {1}", new object[] { m_Caption, directory });
			m_TestFolder.Directories = Mru.Refresh(btnDirectory, m_TestFolder.Directories, directory);
			Update();

			lstFile.Properties.Items.Clear();
			bool noDocument = true;
			if (Directory.Exists(directory))
			{
				// The prefix length, the directory plus one separator character, is passed so the
				// listed names can be shown relative to the chosen directory. The items are later
				// cast to NumberedFileName, so ListFiles must add that type.
				Utilities.ListFiles(lstFile, 0, directory, (directory.Length + 1));
				if (0 < lstFile.Properties.Items.Count)
				{
					NumberedFileName file = null;
					int firstEditForm = -1;
					string previousFile = m_TestFolder.File;
					noDocument = false;
					lstFile.SelectedIndex = -1;
					// Looks for the previously chosen file by full path, ignoring case, and stops
					// at the first match. Until then it also notes the first entry whose name has
					// no backslash, meaning a file directly in the directory.
					for (int i = 0; i < lstFile.Properties.Items.Count; ++i)
					{
						NumberedFileName fileEntry = (NumberedFileName)lstFile.Properties.Items[i];
						if (0 == String.Compare(fileEntry.FullFileName, previousFile, StringComparison.CurrentCultureIgnoreCase))
						{
							file = fileEntry;
							break;
						}
						if (-1 == fileEntry.FileName.IndexOf('\\'))
						{
							if (-1 == firstEditForm)
							{
								firstEditForm = i;
							}
						}
					}
					// Falls back to the first top-level file, then to index 0. For example, with
					// the items sub\a.tif and b.tif and no match, firstEditForm is 1, so b.tif is
					// selected.
					if (null == file)
					{
						lstFile.SelectedIndex = (0 <= firstEditForm ? firstEditForm : 0);
					}
					else
					{
						lstFile.SelectedItem = file;
					}
				}
			}
			// The remembered file is cleared and navigation is disabled, so no stale document or
			// page remains after switching to an empty or missing directory.
			if (noDocument)
			{
				//
				// update navigation
				//

				m_TestFolder.File = string.Empty;
				lstFile.SelectedIndex = -1;
				btnDocumentFirst.Enabled = btnDocumentPrevious.Enabled = btnDocumentNext.Enabled = btnDocumentLast.Enabled = btnDocumentGoTo.Enabled = false;
				grpDocument.Text = "Document";

				//
				// clear page
				//

				ClearPage();

				//
				// clear parts viewer
				//

				m_Browser.Close();
			}
		}

		#endregion

		#endregion

		#region Document navigation

		#region event handler btnDocument*.Click

		/// <summary>
		/// Each button computes a target index and leaves the range check to SetDocument.
		/// </summary>
		private void btnDocumentFirst_Click(object sender, EventArgs e)
		{
			SetDocument(0);
		}

		private void btnDocumentPrevious_Click(object sender, EventArgs e)
		{
			SetDocument(lstFile.SelectedIndex - 1);
		}

		private void btnDocumentNext_Click(object sender, EventArgs e)
		{
			SetDocument(lstFile.SelectedIndex + 1);
		}

		private void btnDocumentLast_Click(object sender, EventArgs e)
		{
			SetDocument(lstFile.Properties.Items.Count - 1);
		}

		private void btnDocumentGoTo_Click(object sender, EventArgs e)
		{
			GotoDocument();
		}

		#endregion

		#region private method SetDocument

		/// <summary>
		/// Out-of-range indexes are ignored. For example, Previous at index 0 asks for -1, Last on
		/// an empty list asks for -1, and Next at the end asks for Count; none of these changes the
		/// selection. Next with nothing selected (-1) asks for 0 and selects the first document.
		/// </summary>
		private void SetDocument(int documentIndex)
		{
			if (0 <= documentIndex && documentIndex < lstFile.Properties.Items.Count)
			{
				lstFile.SelectedIndex = documentIndex;
			}
		}

		#endregion
		#endregion
	}

	#endregion
}
