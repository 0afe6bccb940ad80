/*
 * Edits an ordered list of entries in a tree list, where each row holds a tag object and a text in
 * the condition column, next to a row-number column and move up, move down and delete buttons. The
 * Value property turns rows into tag/text pairs and rebuilds rows from them, keeping one extra row
 * after the data. Focus changes append a new empty row whenever the last row gets focus, up to 999
 * rows, and refresh which buttons are enabled. The editor's combo button opens a popup menu whose
 * items type a label into the focused editor with SendKeys. Resizing keeps the buttons on the
 * right edge and fits the list to the space left of them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DiskDocument = EvlaNia.Document.DiskDocument;
using ImageFileFormat = EvlaNia.Document.ImageFileFormat;

namespace EvlaNia.Controls
{
    public partial class ActionList : XtraUserControl
    {
        #region Value Property

        /// <summary>
        /// Get or change the list of label assignment pairs.
        /// </summary>
        public object[][] Value {
            // Rows whose text is null or empty are skipped, so the empty trailing row is never
            // returned. The pairs keep the list order as {tag, text}.
            get {
                List<object[]> managed = new List<object[]>();
                foreach (TreeListNode node in lstActions.Nodes) {
                    string lblFieldName = node[colCondition] as string;
                    if (!string.IsNullOrEmpty(lblFieldName)) {
                        object tag = node.Tag;
                        managed.Add(new object[] { tag, lblFieldName });
                    }
                }

                return managed.ToArray();
            }

            // The loop runs value.Length + 1 times, so one row always follows the data. For
            // example, 2 pairs and 1 existing row reuse row 0 and append rows 1 and 2. That last
            // row receives no values.
            set {
                // Extend to required size.
                for (int index = 0; index < value.Length + 1; index++) {
                    if (index >= lstActions.Nodes.Count) {
                        AppendNewNode(lstActions);
                    }

                    // Fill in the values.
                    TreeListNode node = lstActions.Nodes[index];
                    if (index < value.Length) {
                        node.Tag = value[index][0];
                        node[colCondition] = value[index][1];
                    }
                }

                // Clear the focused row.
                lstActions.FocusedNode = null;

                // Truncate the list.
                int count = lstActions.AllNodesCount;
                // Focus was cleared first so that deleting rows cannot move it. The pre-decrement
                // deletes the row at index value.Length until value.Length + 1 rows remain. For
                // example, with 5 rows and 2 pairs, count goes 4, then 3, so two rows are deleted,
                // and it stops at 2, leaving 3 rows.
                while (--count > value.Length) {
                    lstActions.DeleteNode(lstActions.Nodes[value.Length]);
                }

                // Initialize the focus to the first field.
                if (0 < lstActions.Nodes.Count) {
                    // Setting focus raises FocusedNodeChanged, which refreshes the buttons and
                    // appends a row if this is the last row.
                    lstActions.FocusedNode = lstActions.Nodes[0];
                }
            }
        }

        #endregion

        public ActionList() {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the first visible column with a 1-based row number. The check leaves the last row
        /// blank: with 3 rows, the row at visible index 2 gives 3, which is not below 3.
        /// </summary>
        private void lstFields_GetNodeDisplayValue( object sender, GetNodeDisplayValueEventArgs e ) {
            if (e.Column.VisibleIndex == 0) {
                TreeList l = e.Column.TreeList;
                int index = 1 + l.GetVisibleIndexByNode(e.Node);
                if (index < l.Nodes.Count) {
                    e.Value = Convert.ToString(index);
                }
            }
        }

        /// <summary>
        /// The index comes from the root collection, because every row is a root row. The call
        /// below refreshes the buttons for the row's new position.
        /// </summary>
        private void btnMoveUp_Click( object sender, EventArgs e ) {
            if (null != lstActions.FocusedNode && null != lstActions.FocusedNode.PrevNode) {
                int index = lstActions.Nodes.IndexOf(lstActions.FocusedNode);
                lstActions.SetNodeIndex(lstActions.FocusedNode, index - 1);
                MakeFocusedLineVisible();
            }
        }

        /// <summary>
        /// This mirrors the move up, shifting the row one place toward the end. NextNode being null
        /// on the last row keeps the index inside the list.
        /// </summary>
        private void btnMoveDown_Click( object sender, EventArgs e ) {
            if (null != lstActions.FocusedNode && null != lstActions.FocusedNode.NextNode) {
                int index = lstActions.Nodes.IndexOf(lstActions.FocusedNode);
                lstActions.SetNodeIndex(lstActions.FocusedNode, index + 1);
                MakeFocusedLineVisible();
            }
        }

        /// <summary>
        /// The handler is called directly with lstActions as sender, so the append check runs as
        /// well. Its event args are not read, so null is enough.
        /// </summary>
        private void MakeFocusedLineVisible() {
            lstActions.MakeNodeVisible(lstActions.FocusedNode);
            lstFields_FocusedNodeChanged(lstActions, null);
        }

        private void lstFields_FocusedNodeChanged( object sender, FocusedNodeChangedEventArgs e ) {
            TreeList list = sender as TreeList;
            if (null != list) {
                if (null != list.Nodes && 0 < list.Nodes.Count) {
                    // New rows stop being appended at 999 rows. AllNodesCount equals Nodes.Count
                    // here because every row is appended at root level.
                    if (list.AllNodesCount < 999) {
                        if (list.FocusedNode == list.Nodes[list.AllNodesCount - 1]) {
                            list.MakeNodeVisible(AppendNewNode(list));
                        }
                    }
                }
            }

            // Move up and move down also need a neighbour on that side.
            bool focused = HasFocusedLine();
            btnDelete.Enabled = focused;
            btnMoveUp.Enabled = focused && null != lstActions.FocusedNode.PrevNode;
            btnMoveDown.Enabled = focused && null != lstActions.FocusedNode.NextNode;
        }

        private TreeListNode AppendNewNode( TreeList list ) {
            // A null parent appends a root row. The empty text keeps it out of Value until the
            // user types into it.
            TreeListNode node = list.AppendNode(null, -1, -1);
            node[colCondition] = string.Empty;
            return node;
        }

        private bool HasFocusedLine() {
            return null != lstActions.FocusedNode;
        }

        private void btnDelete_Click( object sender, EventArgs e ) {
            if (HasFocusedLine()) {
                lstActions.Nodes.Remove(lstActions.FocusedNode);
                // One row is always kept so that the user has a row to type into.
                if (0 == lstActions.Nodes.Count) {
                    AppendNewNode(lstActions);
                }
                MakeFocusedLineVisible();
            }
        }

        /// <summary>
        /// Index 0 is the combo button added to txtText. The menu opens in screen coordinates at
        /// the bottom-left corner of that button.
        /// </summary>
        private void txtText_ButtonClick( object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e ) {
            // Is the [...] button pushed?
            if (0 == e.Button.Index) {
                ButtonEdit edit = (ButtonEdit)sender;
                DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo info = (DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo)edit.GetViewInfo();
                System.Drawing.Rectangle r = info.RightButtons[0].Bounds;
                popupMenuOptions.ShowPopup(edit.PointToScreen(new System.Drawing.Point(r.X, r.Bottom)));
            }
        }

        /// <summary>
        /// "^a" sends Ctrl+A to select the focused editor's text, so the label typed next replaces
        /// it. SendKeys reads characters such as + ^ % ~ ( ) { } as key codes, not as text.
        /// </summary>
        private static void SetDocumentSource( DiskDocument.DocumentType docType ) {
            SendKeys.Send(@"^a" + DiskDocument.DocTypeLabel(docType));
        }

        private void btnDocumentSourceImported_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e ) {
            SetDocumentSource(DiskDocument.DocumentType.Imported);
        }

        private void btnDocumentSourceBody_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e ) {
            SetDocumentSource(DiskDocument.DocumentType.Body);
        }

        private void btnDocumentSourceAttachment_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e ) {
            SetDocumentSource(DiskDocument.DocumentType.Attachment);
        }

        /// <summary>
        /// This uses the same Ctrl+A-then-type approach as SetDocumentSource, but with a
        /// file-format label.
        /// </summary>
        private static void SetImageFileFormat( ImageFileFormat.Format format ) {
            SendKeys.Send(@"^a" + ImageFileFormat.Label(format));
        }

        private void btnDocumentTypeJpg_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e ) {
            SetImageFileFormat(ImageFileFormat.Format.Jpg);
        }

        private void btnDocumentTypePdfAcroForm_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e ) {
            SetImageFileFormat(ImageFileFormat.Format.PdfAcroForm);
        }

        private void btnDocumentTypePdfImage_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e ) {
            SetImageFileFormat(ImageFileFormat.Format.PdfImage);
        }

        private void btnDocumentTypePdfImageWithText_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e ) {
            SetImageFileFormat(ImageFileFormat.Format.PdfImageWithText);
        }

        private void btnDocumentTypePdfText_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e ) {
            SetImageFileFormat(ImageFileFormat.Format.PdfText);
        }

        private void btnDocumentTypePdfXfa_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e ) {
            SetImageFileFormat(ImageFileFormat.Format.PdfXfa);
        }

        private void btnDocumentTypePdfUnknown_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e ) {
            SetImageFileFormat(ImageFileFormat.Format.PdfUnknown);
        }

        private void btnDocumentTypePng_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e ) {
            SetImageFileFormat(ImageFileFormat.Format.Png);
        }

        private void btnDocumentTypeTif_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e ) {
            SetImageFileFormat(ImageFileFormat.Format.Tif);
        }

        private void btnDocumentTypeUnknown_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e ) {
            SetImageFileFormat(ImageFileFormat.Format.Unknown);
        }

        /// <summary>
        /// The value -1 means the gap has not been measured yet. The first resize stores the list's
        /// designer left offset, 14.
        /// </summary>
        private int m_Gap = -1;

        /// <summary>
        /// At width 250 with 75-wide buttons, every button moves to Left 175, and the list becomes
        /// Left 0 and Width 175 - 14 = 161. These match the designer layout.
        /// </summary>
        private void ActionList_SizeChanged( object sender, EventArgs e ) {
            if (m_Gap == -1) {
                m_Gap = lstActions.Left;
            }

            Control[] items = new Control[] { btnMoveUp, btnMoveDown, btnDelete };
            foreach (Control item in items) {
                item.Left = Width - item.Width;
            }

            lstActions.Height = Height;
            lstActions.Left = 0;
            lstActions.Width = btnMoveUp.Left - m_Gap;
        }
    }
}
