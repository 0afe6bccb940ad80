/*
 * Lets the user pick a document file somewhere below a root folder. The constructor walks the
 * folder tree and fills the folder combo with the relative paths of folders that hold at least one
 * file with a listed extension. Choosing a folder refills one shared list of ExplorerItem objects,
 * which is shown both by an icon grid and by a details tree list placed over it; the check buttons
 * swap which one is visible. Two timers then work through the rows one per tick, thumbnails first
 * and then page counts, sharing the row cursor and a busy flag that closing waits on. FileName
 * joins the chosen folder with the focused grid row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.WinExplorer;
using DevExpress.XtraGrid.Views.WinExplorer.ViewInfo;
using DevExpress.XtraTreeList;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Controls;
using EvlaNia.PdfLib;
using Convert = System.Convert;

namespace EvlaNia.Dialogs
{
	/// <summary>Dialog for selecting a document file.</summary>
	public class DocumentGoToDialog : XtraForm
	{
		/// <summary>
		/// Initializes a new instance of the DocumentGoToDialog class.
		/// </summary>
		/// <param name="appSettings">The application settings.</param>
		/// <param name="rootDirectory">The root directory.</param>
		/// <param name="fileName">Name of the file.</param>
		public DocumentGoToDialog(AppSettings appSettings, string rootDirectory, string fileName)
		{
			InitializeComponent();
			Opacity = 0;

			m_AppSettings = appSettings;
			m_RootDirectory = rootDirectory;
			m_FileName = fileName;

			// The title gets the root folder appended, so it reads "Go To Document - <root>".
			Text += " - " + rootDirectory;

			// The grid is bound to this one list instance; RefreshFileList empties and refills it
			// in place and then calls RefreshDataSource, so the list is never replaced.
			lstFile1.DataSource = m_FileList;

			// Checking this button raises CheckedChanged, which runs SelectView; that switches the
			// grid from its designer default Details style to the style in this button's Tag.
			btnViewLarge.Checked = true;
			// These column names are properties of ExplorerItem that the grid reads for the
			// picture, caption and description of each tile.
			winExplorerView.ColumnSet.LargeImageColumn = winExplorerView.Columns["Image"];
			winExplorerView.ColumnSet.TextColumn = winExplorerView.Columns["NumberFileName"];
			winExplorerView.ColumnSet.DescriptionColumn = winExplorerView.Columns["ToolTip"];

			// The tree list is laid exactly over the grid, so SelectView can switch views just by
			// toggling Visible.
			lstFile2.Anchor = lstFile1.Anchor;
			lstFile2.Location = lstFile1.Location;
			lstFile2.Size = lstFile1.Size;

			// rootLength skips the root and its separator: for root "C:\Docs" (7 chars) it is 8,
			// so "C:\Docs\A" is listed as "A" and the root itself as an empty entry.
			ParseDirectory(rootDirectory, rootDirectory.Length + 1);

			// Combo entries are relative to the root, so this match only works when the start file
			// name is relative too. Changing the selection raises SelectedIndexChanged, which
			// loads the files and starts the thumbnail timer.
			lstDirectory.SelectedItem = Path.GetDirectoryName(m_FileName);
		}

		/// <summary>Gets the file name.</summary>
		/// <value>The file name.</value>
		public string FileName
		{
			get
			{
				// With no focused row the handle is negative and an empty string is returned. The
				// result stays relative to the root, because the combo entry is relative.
				int row = winExplorerView.FocusedRowHandle;
				if (0 <= row)
				{
					return Path.Combine(lstDirectory.SelectedItem as string, ((ExplorerItem)winExplorerView.GetRow(row)).FileName);
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Parses a directory structure looking for documents.
		/// </summary>
		/// <param name="directory">The directory.</param>
		private void ParseDirectory(string directory, int rootLength)
		{
			try
			{
				if (Directory.EnumerateFiles(directory).Any(
					(fileName) =>
					{
						// The extension keeps its dot and is upper-cased before the lookup, so
						// matching ignores case as long as ValidExtensions holds upper-case
						// entries.
						return FileBrowser.ValidExtensions.Contains(Path.GetExtension(fileName).ToUpper());
					}))
				{
					// A folder is listed only if it holds a matching file, but its subfolders are
					// searched either way. The depth-first walk puts each parent before its
					// children.
					string text = (rootLength <= directory.Length) ? directory.Substring(rootLength) : string.Empty;
					lstDirectory.Properties.Items.Add(text);
				}
				foreach (string subdirectory in Directory.EnumerateDirectories(directory))
				{
					ParseDirectory(subdirectory, rootLength);
				}
			}
			catch (UnauthorizedAccessException)
			{
				// Folders that cannot be read are not listed.
			}
		}

		/// <summary>Refreshes the file list.</summary>
		/// <param name="path">Full pathname of the file.</param>
		private void RefreshFileList(string path)
		{
			using (new WaitCursor(this))
			{
				try
				{
					// Items are removed one by one rather than replacing the list, because the
					// grid is bound to this instance.
					while (0 < m_FileList.Count)
					{
						m_FileList.RemoveAt(0);
					}
					// The query is lazy, so the counter only advances as the foreach below takes
					// items. Because the Select comes after every filter, numbering starts at 1
					// and counts only the files that are kept.
					int rowHandle = 0;
					var items = Directory.EnumerateFiles(
						path).Where(
						(fileName) =>
						{
							return FileBrowser.ValidExtensions.Contains(Path.GetExtension(fileName).ToUpper());
						}).Where(
						(fileName) =>
						{
							// desktop.ini is dropped by name with a case-insensitive comparison,
							// whatever its extension.
							return (0 != string.Compare(Path.GetFileName(fileName), "desktop.ini", StringComparison.CurrentCultureIgnoreCase));
						}).Select(
						(fileName) =>
						{
							return new { fileName, info = new FileInfo(fileName) };
						}).Where(
						(a) =>
						{
							// Hidden files are skipped; this needs a FileInfo per file, which is
							// why each name is paired with one first.
							return FileAttributes.Hidden != (a.info.Attributes & FileAttributes.Hidden);
						}).Select(
						(a) =>
						{
							return new ExplorerItem(++rowHandle, a.fileName);
						});
					foreach (ExplorerItem item in items)
					{
						m_FileList.Add(item);
					}
				}
				catch
				{
				}
				finally
				{
					// The finally block runs even if listing stopped partway, so both views show
					// whatever was added. Tree nodes are rebuilt at root level (parent -1) in list
					// order with an empty Pages cell that timerPageCount fills in later.
					lstFile1.RefreshDataSource();
					lstFile2.ClearNodes();
					foreach (var item in m_FileList)
					{
						lstFile2.AppendNode(new object[] { item, string.Empty, item.FormattedSize }, -1);
					}
					if (0 < m_FileList.Count)
					{
						// The first row gets focus so FileName returns a file right away.
						winExplorerView.FocusedRowHandle = 0;
					}
				}
			}
		}

		#region Private Instance Event Handlers

		#region DocumentGoToDialog

		/// <summary> Handle the load event.</summary>
		private void DocumentGoToDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 750, true);
		}

		/// <summary> Handle the closing event.</summary>
		private void DocumentGoToDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// For iterating, we need to tell which file we're on.
			// Since this happens rarely, we'll just busy loop for safety.
			m_Closing = true;
			// Both timers are stopped before the wait, so no new tick can start a row; the loop
			// then waits until m_Refreshing is cleared.
			timerThumbnails.Stop();
			timerPageCount.Stop();
			while (m_Refreshing) ;
		}

		/// <summary> Handle the closed event.</summary>
		private void DocumentGoToDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			foreach (ExplorerItem item in m_FileList)
			{
				// Each item is disposed only after the form has closed, when the views no longer
				// draw them; the list itself is not cleared.
				item.Dispose();
			}
		}

		#endregion DocumentGoToDialog

		#region timerThumbnails

		/// <summary> Handle the tick event.</summary>
		private void timerThumbnails_Tick(object sender, EventArgs e)
		{
			// Only at the start of a pass does it look for the start file, by bare name and
			// ignoring case. Clearing m_FileName after a match keeps later folder changes from
			// moving the focus back.
			if (0 == m_Row)
			{
				int count = winExplorerView.RowCount;
				for (int i = 0; i < count; i++)
				{
					if (0 == string.Compare(((ExplorerItem)winExplorerView.GetRow(i)).FileName, Path.GetFileName(m_FileName), StringComparison.CurrentCultureIgnoreCase))
					{
						winExplorerView.FocusedRowHandle = winExplorerView.GetRowHandle(i);
						m_FileName = string.Empty;
						break;
					}
				}
			}

			// To peform the iteration properly, we need to know where we left off at.
			// Since this is a Timer, it could fire again while we're busy but since
			// we're single threaded, the timer will always fire after we're finished,
			// so we only have to worry about the busy state when we close.

			m_Refreshing = true;
			// The timer is stopped while one row is handled and restarted with a 1 ms interval, so
			// the UI can process messages between thumbnails.
			timerThumbnails.Stop();
			// Once every row is done, the cursor is reset and the page-count pass begins. With 3
			// rows, ticks handle rows 0, 1 and 2, and the fourth tick sees 3 >= 3 and hands off.
			if (m_Row >= winExplorerView.RowCount)
			{
				m_Row = 0;
				timerPageCount.Start();
			}
			else
			{
				ExplorerItem item = (ExplorerItem)winExplorerView.GetRow(m_Row);
				try
				{
					// Thumbnails are always made at the Large image width, whatever view is
					// showing.
					item.Image = Thumbnail.GetThumbnail(item.FullFileName, winExplorerView.OptionsViewStyles.Large.ImageSize.Width);
					winExplorerView.RefreshData();
				}
				catch
				{
					// We can't display the icon, so we'll just display nothing.
				}
				// While closing, the timer is not restarted, which ends the chain.
				if (!m_Closing)
				{
					m_Row++;
					timerThumbnails.Interval = 1;
					timerThumbnails.Start();
				}
			}
			m_Refreshing = false;
		}

		#endregion timerThumbnails

		#region timerPageCount

		/// <summary> Handle the tick event.</summary>
		private void timerPageCount_Tick(object sender, EventArgs e)
		{
			m_Refreshing = true;
			timerPageCount.Stop();
			// When the cursor passes the last row, the timer stays stopped and the page-count pass
			// ends.
			if (m_Row < winExplorerView.RowCount)
			{
				ExplorerItem item = (ExplorerItem)winExplorerView.GetRow(m_Row);
				try
				{
					string extension = Path.GetExtension(item.FullFileName).ToLower();
					string pageCount = string.Empty;
					// PDFs are counted through Pdf and images by their frame count along the page
					// dimension. Any other extension throws, and the catch below leaves its count
					// empty.
					switch (extension)
					{
						case ".pdf":
							using (Pdf pdf = new Pdf(2))
							{
								pdf.OpenDocument(item.FullFileName, (string[])null);
								// XFA documents are opened but left without a page count.
								if (PdfType.Xfa != pdf.Type)
								{
									pageCount = pdf.PageCount(false).ToString();
								}
							}
							break;

						case ".jpg":
						case ".jpe":
						case ".jif":
						case ".jpeg":
						case ".jfif":
						case ".tif":
						case ".tiff":
						case ".png":
							using (Image image = Image.FromFile(item.FullFileName))
							{
								pageCount = image.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page).ToString();
							}
							break;

						default:
							throw new Exception("Invalid file extension: " + extension);
					}
					// Row m_Row in the grid and node m_Row in the tree are the same item, because
					// both were filled from m_FileList in the same order.
					lstFile2.Nodes[m_Row][colPages] = item.PageCount = pageCount;
					winExplorerView.RefreshData();
				}
				catch
				{
					// Leave page count empty.
				}
				if (!m_Closing)
				{
					m_Row++;
					timerPageCount.Interval = 1;
					timerPageCount.Start();
				}
			}
			m_Refreshing = false;
		}

		#endregion timerPageCount

		#region setViewStyle_Click

		/// <summary> Handle the click event.</summary>
		private void btnViewDetails_Click(object sender, EventArgs e)
		{
		}

		/// <summary> Handle the click event.</summary>
		private void btnViewMedium_Click(object sender, EventArgs e)
		{
		}

		/// <summary> Handle the click event.</summary>
		private void btnViewLarge_Click(object sender, EventArgs e)
		{
		}

		/// <summary> Handle the checked changed event.</summary>
		private void btnViewDetails_CheckedChanged(object sender, EventArgs e)
		{
			SelectView((CheckButton)sender);
		}

		/// <summary> Handle the checked changed event.</summary>
		private void btnViewMedium_CheckedChanged(object sender, EventArgs e)
		{
			SelectView((CheckButton)sender);
		}

		/// <summary> Handle the checked changed event.</summary>
		private void btnViewLarge_CheckedChanged(object sender, EventArgs e)
		{
			SelectView((CheckButton)sender);
		}

		/// <summary>Selects the view.</summary>
		/// <param name="button">The button which called this method.</param>
		private void SelectView(CheckButton button)
		{
			// Unchecking the other buttons below raises CheckedChanged again; those calls see
			// Checked false and do nothing. Setting a button only when its value differs avoids
			// extra events.
			if (button.Checked)
			{
				CheckButton[] items = new CheckButton[]
				{
					btnViewDetails, btnViewMedium, btnViewLarge
				};
				foreach (CheckButton item in items)
				{
					bool value = (item == button);
					if (value != item.Checked)
					{
						item.Checked = value;
					}
				}
				// The Tag string set in the designer is parsed to an int and cast to the view
				// style.
				WinExplorerViewStyle style = (WinExplorerViewStyle)Convert.ToInt32(button.Tag);
				if (WinExplorerViewStyle.Details == style)
				{
					if (!lstFile2.Visible)
					{
						// Row handles and node indexes line up, so the grid focus carries straight
						// over to the tree.
						if (0 <= winExplorerView.FocusedRowHandle)
						{
							lstFile2.FocusedNode = lstFile2.Nodes[winExplorerView.FocusedRowHandle];
							lstFile2.MakeNodeVisible(lstFile2.FocusedNode);
						}
						lstFile1.Visible = false;
						lstFile2.Visible = true;
						FitColumns();
					}
				}
				else
				{
					if (!lstFile1.Visible)
					{
						// Going back to the grid, the focus is copied from the tree the same way
						// before the swap.
						winExplorerView.FocusedRowHandle = lstFile2.GetNodeIndex(lstFile2.FocusedNode);
						lstFile2.Visible = false;
						lstFile1.Visible = true;
					}
					WinExplorerViewStyle currentStyle = style;
					if (currentStyle != winExplorerView.OptionsView.Style)
					{
						winExplorerView.OptionsView.Style = currentStyle;
					}
					// There's a bug where the image doesn't display unless you change the focus.
					int rowHandle = winExplorerView.FocusedRowHandle;
					winExplorerView.FocusedRowHandle = -1;
					winExplorerView.FocusedRowHandle = winExplorerView.GetRowHandle(rowHandle);
				}
			}
		}

		#endregion setViewStyle_Click

		#region toolTipController

		/// <summary> Handle the get active object info event.</summary>
		private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			// The tooltip shows the description column's text for the item under the mouse, and
			// only when a description column is set.
			GridControl control = e.SelectedControl as GridControl;
			if (null != control)
			{
				WinExplorerView view = control.GetViewAt(e.ControlMousePosition) as WinExplorerView;
				if (null != view && null != view.ColumnSet.DescriptionColumn)
				{
					var info = view.CalcHitInfo(e.ControlMousePosition);
					if (info.InItem)
					{
						string displayText = view.GetRowCellDisplayText(info.RowHandle, view.ColumnSet.DescriptionColumn);
						e.Info = new ToolTipControlInfo(info.RowHandle, displayText);
					}
				}
			}
		}

		#endregion toolTipController

		#region lstFile2

		/// <summary> Handle the resize event.</summary>
		private void lstFile2_Resize(object sender, EventArgs e)
		{
			FitColumns();
		}

		#endregion lstFile2

		#region List

		/// <summary> Handle the mouse double click event.</summary>
		private void lstFile1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// A double-click on an item accepts the dialog; a click on empty space does nothing.
			WinExplorerViewHitInfo info = ((WinExplorerView)((GridControl)sender).GetViewAt(e.Location)).CalcHitInfo(e.Location);
			if (info.InItem)
			{
				// Select the item and close.
				btnOK.PerformClick();
			}
		}

		/// <summary> Handle the mouse double click event.</summary>
		private void lstFile2_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			TreeListHitInfo info = ((TreeList)sender).CalcHitInfo(e.Location);
			if (null != info.Node)
			{
				// Select the item and close.
				winExplorerView.FocusedRowHandle = lstFile2.GetNodeIndex(lstFile2.FocusedNode);
				btnOK.PerformClick();
			}
		}

		#endregion List

		#region lstDirectory

		/// <summary> Handle the selected index changed event.</summary>
		private void lstDirectory_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The page-count timer is stopped before the list is cleared, so a pending tick cannot
			// read rows from the old folder. The cursor is reset before the thumbnail pass
			// restarts.
			timerPageCount.Stop();
			RefreshFileList(Path.Combine(m_RootDirectory, lstDirectory.SelectedItem as string));
			m_Row = 0;
			timerThumbnails.Start();
		}

		#endregion lstDirectory

		#endregion Private Instance Event Handlers

		#region Customized methods

		/// <summary>
		/// Resize the grid columns to fit the text.
		/// </summary>
		private void FitColumns()
		{
			// The padding column keeps a fixed 16 px, and the other three are sized to their
			// content.
			colPadding.Width = 16;
			colFile.BestFit();
			colPages.BestFit();
			colSize.BestFit();
		}
		#endregion Customized methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be
		/// disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.timerThumbnails = new System.Windows.Forms.Timer();
			this.lstFile1 = new DevExpress.XtraGrid.GridControl();
			this.winExplorerView = new DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView();
			this.toolTipController = new DevExpress.Utils.ToolTipController();
			this.lstFile2 = new DevExpress.XtraTreeList.TreeList();
			this.colFile = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colPages = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colSize = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colPadding = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.timerPageCount = new System.Windows.Forms.Timer();
			this.btnViewDetails = new DevExpress.XtraEditors.CheckButton();
			this.btnViewMedium = new DevExpress.XtraEditors.CheckButton();
			this.btnViewLarge = new DevExpress.XtraEditors.CheckButton();
			this.lblDirectory = new DevExpress.XtraEditors.LabelControl();
			this.lstDirectory = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.lstFile1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.winExplorerView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFile2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDirectory.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(397, 377);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(308, 377);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			// 
			// timerThumbnails
			// 
			this.timerThumbnails.Tick += new System.EventHandler(this.timerThumbnails_Tick);
			// 
			// lstFile1
			// 
			this.lstFile1.AllowDrop = true;
			this.lstFile1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstFile1.Location = new System.Drawing.Point(12, 38);
			this.lstFile1.MainView = this.winExplorerView;
			this.lstFile1.Name = "lstFile1";
			this.lstFile1.Size = new System.Drawing.Size(460, 326);
			this.lstFile1.TabIndex = 2;
			this.lstFile1.ToolTipController = this.toolTipController;
			this.lstFile1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.winExplorerView});
			this.lstFile1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstFile1_MouseDoubleClick);
			// 
			// winExplorerView
			// 
			this.winExplorerView.GridControl = this.lstFile1;
			this.winExplorerView.Name = "winExplorerView";
			this.winExplorerView.OptionsView.Style = WinExplorerViewStyle.Details;
			this.winExplorerView.OptionsViewStyles.Content.ImageSize = new System.Drawing.Size(29, 29);
			this.winExplorerView.OptionsViewStyles.Content.ItemWidth = 782;
			this.winExplorerView.OptionsViewStyles.ExtraLarge.ImageSize = new System.Drawing.Size(244, 244);
			this.winExplorerView.OptionsViewStyles.Large.ImageSize = new System.Drawing.Size(95, 95);
			this.winExplorerView.OptionsViewStyles.Large.ItemWidth = 150;
			this.winExplorerView.OptionsViewStyles.Medium.ImageSize = new System.Drawing.Size(47, 47);
			this.winExplorerView.OptionsViewStyles.Medium.ItemWidth = 100;
			// 
			// toolTipController
			// 
			this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
			// 
			// lstFile2
			// 
			this.lstFile2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lstFile2.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFile,
            this.colPages,
            this.colSize,
            this.colPadding});
			this.lstFile2.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstFile2.Location = new System.Drawing.Point(38, 1);
			this.lstFile2.Name = "lstFile2";
			this.lstFile2.OptionsFind.AllowIncrementalSearch = true;
			this.lstFile2.OptionsMenu.EnableColumnMenu = false;
			this.lstFile2.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstFile2.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this.lstFile2.OptionsView.ShowHorzLines = false;
			this.lstFile2.OptionsView.ShowIndicator = false;
			this.lstFile2.OptionsView.ShowRoot = false;
			this.lstFile2.OptionsView.ShowVertLines = false;
			this.lstFile2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repositoryItemPictureEdit1});
			this.lstFile2.Size = new System.Drawing.Size(345, 162);
			this.lstFile2.TabIndex = 3;
			this.lstFile2.Visible = false;
			this.lstFile2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstFile2_MouseDoubleClick);
			this.lstFile2.Resize += new System.EventHandler(this.lstFile2_Resize);
			// 
			// colFile
			// 
			this.colFile.Caption = "File";
			this.colFile.FieldName = "File";
			this.colFile.Name = "colFile";
			this.colFile.OptionsColumn.AllowEdit = false;
			this.colFile.OptionsColumn.AllowMove = false;
			this.colFile.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colFile.OptionsColumn.AllowSort = false;
			this.colFile.OptionsColumn.ReadOnly = true;
			this.colFile.OptionsFilter.AllowFilter = false;
			this.colFile.Visible = true;
			this.colFile.VisibleIndex = 0;
			this.colFile.Width = 1000;
			// 
			// colPages
			// 
			this.colPages.Caption = "Pages";
			this.colPages.FieldName = "Pages";
			this.colPages.MinWidth = 50;
			this.colPages.Name = "colPages";
			this.colPages.OptionsColumn.AllowEdit = false;
			this.colPages.OptionsColumn.AllowMove = false;
			this.colPages.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colPages.OptionsColumn.AllowSort = false;
			this.colPages.OptionsColumn.ReadOnly = true;
			this.colPages.OptionsFilter.AllowFilter = false;
			this.colPages.Visible = true;
			this.colPages.VisibleIndex = 1;
			this.colPages.Width = 50;
			// 
			// colSize
			// 
			this.colSize.AppearanceCell.Options.UseTextOptions = true;
			this.colSize.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colSize.Caption = "Size";
			this.colSize.FieldName = "Size";
			this.colSize.MinWidth = 50;
			this.colSize.Name = "colSize";
			this.colSize.OptionsColumn.AllowEdit = false;
			this.colSize.OptionsColumn.AllowMove = false;
			this.colSize.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colSize.OptionsColumn.AllowSort = false;
			this.colSize.OptionsColumn.ReadOnly = true;
			this.colSize.OptionsFilter.AllowFilter = false;
			this.colSize.Visible = true;
			this.colSize.VisibleIndex = 2;
			this.colSize.Width = 50;
			// 
			// colPadding
			// 
			this.colPadding.MinWidth = 16;
			this.colPadding.Name = "colPadding";
			this.colPadding.OptionsColumn.AllowEdit = false;
			this.colPadding.OptionsColumn.AllowMove = false;
			this.colPadding.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colPadding.OptionsColumn.AllowSize = false;
			this.colPadding.OptionsColumn.AllowSort = false;
			this.colPadding.OptionsColumn.ReadOnly = true;
			this.colPadding.OptionsFilter.AllowFilter = false;
			this.colPadding.Visible = true;
			this.colPadding.VisibleIndex = 3;
			this.colPadding.Width = 16;
			// 
			// repositoryItemButtonEdit1
			// 
			this.repositoryItemButtonEdit1.AutoHeight = false;
			this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
			this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// repositoryItemPictureEdit1
			// 
			this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
			this.repositoryItemPictureEdit1.NullText = " ";
			// 
			// timerPageCount
			// 
			this.timerPageCount.Tick += new System.EventHandler(this.timerPageCount_Tick);
			// 
			// btnViewDetails
			// 
			this.btnViewDetails.AllowFocus = false;
			this.btnViewDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnViewDetails.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgViewDetails_16;
			this.btnViewDetails.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.btnViewDetails.Location = new System.Drawing.Point(210, 377);
			this.btnViewDetails.Name = "btnViewDetails";
			this.btnViewDetails.Size = new System.Drawing.Size(24, 23);
			toolTipItem1.Text = "Details\r\n";
			superToolTip1.Items.Add(toolTipItem1);
			this.btnViewDetails.SuperTip = superToolTip1;
			this.btnViewDetails.TabIndex = 4;
			this.btnViewDetails.Tag = "6";
			this.btnViewDetails.CheckedChanged += new System.EventHandler(this.btnViewDetails_CheckedChanged);
			this.btnViewDetails.Click += new System.EventHandler(this.btnViewDetails_Click);
			// 
			// btnViewMedium
			// 
			this.btnViewMedium.AllowFocus = false;
			this.btnViewMedium.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnViewMedium.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgViewMedium_16;
			this.btnViewMedium.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.btnViewMedium.Location = new System.Drawing.Point(240, 377);
			this.btnViewMedium.Name = "btnViewMedium";
			this.btnViewMedium.Size = new System.Drawing.Size(24, 23);
			toolTipItem2.Text = "Medium icons";
			superToolTip2.Items.Add(toolTipItem2);
			this.btnViewMedium.SuperTip = superToolTip2;
			this.btnViewMedium.TabIndex = 5;
			this.btnViewMedium.Tag = "3";
			this.btnViewMedium.Text = "checkButton2";
			this.btnViewMedium.CheckedChanged += new System.EventHandler(this.btnViewMedium_CheckedChanged);
			this.btnViewMedium.Click += new System.EventHandler(this.btnViewMedium_Click);
			// 
			// btnViewLarge
			// 
			this.btnViewLarge.AllowFocus = false;
			this.btnViewLarge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnViewLarge.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgViewLarge_16;
			this.btnViewLarge.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.btnViewLarge.Location = new System.Drawing.Point(270, 377);
			this.btnViewLarge.Name = "btnViewLarge";
			this.btnViewLarge.Size = new System.Drawing.Size(24, 23);
			toolTipItem3.Text = "Large icons";
			superToolTip3.Items.Add(toolTipItem3);
			this.btnViewLarge.SuperTip = superToolTip3;
			this.btnViewLarge.TabIndex = 6;
			this.btnViewLarge.Tag = "2";
			this.btnViewLarge.Text = "checkButton3";
			this.btnViewLarge.CheckedChanged += new System.EventHandler(this.btnViewLarge_CheckedChanged);
			this.btnViewLarge.Click += new System.EventHandler(this.btnViewLarge_Click);
			// 
			// lblDirectory
			// 
			this.lblDirectory.Location = new System.Drawing.Point(12, 15);
			this.lblDirectory.Name = "lblDirectory";
			this.lblDirectory.Size = new System.Drawing.Size(34, 13);
			this.lblDirectory.TabIndex = 0;
			this.lblDirectory.Text = "Folder:";
			// 
			// lstDirectory
			// 
			this.lstDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstDirectory.Location = new System.Drawing.Point(52, 12);
			this.lstDirectory.Name = "lstDirectory";
			this.lstDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDirectory.Properties.DropDownRows = 15;
			this.lstDirectory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstDirectory.Size = new System.Drawing.Size(420, 20);
			this.lstDirectory.TabIndex = 1;
			this.lstDirectory.SelectedIndexChanged += new System.EventHandler(this.lstDirectory_SelectedIndexChanged);
			// 
			// DocumentGoToDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(484, 412);
			this.Controls.Add(this.lstDirectory);
			this.Controls.Add(this.lblDirectory);
			this.Controls.Add(this.btnViewLarge);
			this.Controls.Add(this.btnViewMedium);
			this.Controls.Add(this.btnViewDetails);
			this.Controls.Add(this.lstFile2);
			this.Controls.Add(this.lstFile1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.MinimizeBox = false;
			this.Name = "DocumentGoToDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Go To Document";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DocumentGoToDialog_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DocumentGoToDialog_FormClosed);
			this.Load += new System.EventHandler(this.DocumentGoToDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.lstFile1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.winExplorerView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFile2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstDirectory.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion Component Designer generated code

		#region Private instance fields

		private readonly AppSettings m_AppSettings;
		/// <summary>
		/// The one list shared by the grid binding, the tree nodes and both timers.
		/// </summary>
		private readonly List<ExplorerItem> m_FileList = new List<ExplorerItem>();
		/// <summary>
		/// The file to focus when the dialog opens; it is cleared once that row has been found.
		/// </summary>
		private string m_FileName;
		private readonly string m_RootDirectory;
		/// <summary>
		/// Closing flag is needed to stop the timers.
		/// </summary>
		private bool m_Closing;
		/// <summary>
		/// The row cursor shared by both timers; it is reset for each folder and between the two
		/// passes.
		/// </summary>
		private int m_Row;
		/// <summary>
		/// Refreshing flag is used to busy loop until the timer handlers have finished.
		/// </summary>
		private bool m_Refreshing;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
		private System.Windows.Forms.Timer timerThumbnails;
		/// <summary>
		/// The icon view, driven by winExplorerView; it stays visible for every style except
		/// Details.
		/// </summary>
		private DevExpress.XtraGrid.GridControl lstFile1;
		private DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView winExplorerView;
		/// <summary>
		/// The details view, shown only for the Details style.
		/// </summary>
		private DevExpress.XtraTreeList.TreeList lstFile2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colFile;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colPages;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colSize;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colPadding;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
		private System.Windows.Forms.Timer timerPageCount;
		private ToolTipController toolTipController;
		private CheckButton btnViewDetails;
		private CheckButton btnViewMedium;
		private CheckButton btnViewLarge;
		private LabelControl lblDirectory;
		private ComboBoxEdit lstDirectory;
		#endregion Private instance fields
	}
}
