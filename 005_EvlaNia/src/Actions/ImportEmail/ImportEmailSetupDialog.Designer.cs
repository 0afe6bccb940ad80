using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using EvlaNia.Controls;

namespace EvlaNia.Actions.ImportEmail
{
    public partial class ImportEmailSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The dialog's controls in their plainest layout: one column of labelled rows a group; the
        /// source panels (IMAP, Gmail, Office 365, folder) share a place and lstSource shows one.
        /// </summary>
        void InitializeComponent()
        {
            components = new Container();
            grpServer = new EvlaNia.Controls.CbGroupControl.CbGroupControl { Text = "Mailbox", AutoSize = true };
            grpSettings = new EvlaNia.Controls.CbGroupControl.CbGroupControl { Text = "Settings", AutoSize = true };
            btnTest = new SimpleButton { Text = "Test" };
            btnOK = new SimpleButton { Text = "OK" };
            btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnHelp = new SimpleButton { Text = "Help" };
            btnSettings = new DropDownButton { Text = "Settings" };
            btnNetworkFolders = new SimpleButton { Text = "Network folders..." };
            btnBodySetup = new SimpleButton { Text = "Setup..." };
            btnConvertSetup = new SimpleButton { Text = "Setup..." };
            btnGmailTest = new SimpleButton { Text = "Test" };
            btnOfficeConnect = new SimpleButton { Text = "Sign in" };
            btnOfficeTest = new SimpleButton { Text = "Test" };
            btnGmailConnect = new PictureEdit();

            T Label<T>(T label, string text) where T : LabelControl { label.Text = text; label.AutoSize = true; return label; }
            lblSource = Label(new LabelControl(), "Source:");
            lblName = Label(new LabelControl(), "Name:");
            lblUrl = Label(new LabelControl(), "Server:");
            lblPort = Label(new LabelControl(), "Port:");
            lblSecurity = Label(new LabelControl(), "Security:");
            lblUserName = Label(new LabelControl(), "User name:");
            lblPassword = Label(new LabelControl(), "Password:");
            lblWatchedFolder = Label(new LabelControl(), "Watched folder:");
            lblWhitelist = Label(new LabelControl(), "Whitelist:");
            lblGmailName = Label(new LabelControl(), "Name:");
            txtGmailUserName = Label(new LabelControl(), "");
            lblGmailWatchedFolder = Label(new LabelControl(), "Watched folder:");
            lblGmailWhitelist = Label(new LabelControl(), "Whitelist:");
            lblOfficeName = Label(new LabelControl(), "Name:");
            txtOfficeUserName = Label(new LabelControl(), "");
            lblOfficeMailbox = Label(new LabelControl(), "Shared mailbox:");
            lblOfficeWatchedFolder = Label(new LabelControl(), "Watched folder:");
            lblOfficeWhitelist = Label(new LabelControl(), "Whitelist:");
            lblWatchedDirectory = Label(new LabelControl(), "Watched folder:");
            lblDescription = Label(new LabelControl(), "Description:");
            lblImport = Label(new LabelControl(), "Import:");
            lblBody = Label(new LabelControl(), "Email body:");
            lblFileTypes = Label(new LabelControl(), "File types:");
            lblPasswords = Label(new LabelControl(), "PDF passwords:");
            lblImportDelay = Label(new LabelControl(), "Import delay (s):");
            lblDocCreation = Label(new LabelControl(), "Documents:");
            lblArchive = Label(new LabelControl(), "After import:");
            lblPFolder = Label(new LabelControl(), "Folder:");
            lblPSubfolder = Label(new LabelControl(), "Subfolder:");
            lblEFolder = Label(new LabelControl(), "Folder:");
            lblESubfolder = Label(new LabelControl(), "Subfolder:");
            lblSFolder = Label(new LabelControl(), "Folder:");
            lblSSubfolder = Label(new LabelControl(), "Subfolder:");
            lblDFolder = Label(new LabelControl(), "Folder:");
            lblDSubfolder = Label(new LabelControl(), "Subfolder:");
            lblReject = Label(new LabelControl(), "Reject message:");
            lblAfterImport = Label(new LabelControl(), "Imported files:");

            txtName = new TextEdit();
            txtUrl = new TextEdit();
            txtPort = new TextEdit();
            txtUserName = new TextEdit();
            txtGmailName = new TextEdit();
            txtOfficeName = new TextEdit();
            txtOfficeMailbox = new TextEdit();
            txtDescription = new TextEdit();
            txtReject = new TextEdit();
            txtImportDelayS = new SpinEdit();
            lstSource = new ComboBoxEdit();
            lstSource.Properties.Items.AddRange(new object[] { "Gmail", "Office 365", "IMAP server", "Folder" });
            lstSecurity = new ComboBoxEdit();
            lstSecurity.Properties.Items.AddRange(new object[] { "None", "SSL/TLS", "STARTTLS" });
            lstImport = new ComboBoxEdit();
            lstImport.Properties.Items.AddRange(new object[] { "Attachments", "Email body", "Email body and attachments" });
            lstMergeBody = new ComboBoxEdit();
            lstMergeBody.Properties.Items.AddRange(new object[] { "No", "Before the attachments", "After the attachments" });
            txtPassword = new ComboBoxEdit();
            txtPassword.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Glyph) { Visible = false } });
            txtWatchedFolder = new ComboBoxEdit();
            txtGmailWatchedFolder = new ComboBoxEdit();
            txtOfficeWatchedFolder = new ComboBoxEdit();
            txtWatchedDirectory = new ComboBoxEdit();
            txtArchiveDirectory = new ComboBoxEdit();
            lstWhitelist = new ComboBoxEdit();
            lstGmailWhitelist = new ComboBoxEdit();
            lstOfficeWhitelist = new ComboBoxEdit();
            txtPFolder = new ComboBoxEdit();
            txtRFolder = new ComboBoxEdit();
            txtSFolder = new ComboBoxEdit();
            txtDFolder = new ComboBoxEdit();
            txtPSubfolder = new Formula();
            txtRSubfolder = new Formula();
            txtSSubfolder = new Formula();
            txtDSubfolder = new Formula();
            lstFileTypes = new CheckedComboBoxEdit();
            foreach (var fileType in new[] { "Excel", "PDF", "TIFF", "Rich text", "Images", "Messages", "PDF to recognize" })
                lstFileTypes.Properties.Items.Add(new CheckedListBoxItem(fileType, fileType));
            lstPasswords = new StringList();

            // Index 0 opens the list; index 1 browses (folders) or refreshes (whitelists, file types).
            foreach (var editButtons in new[] { txtWatchedFolder.Properties.Buttons, txtGmailWatchedFolder.Properties.Buttons, txtOfficeWatchedFolder.Properties.Buttons,
                txtWatchedDirectory.Properties.Buttons, txtArchiveDirectory.Properties.Buttons, lstWhitelist.Properties.Buttons, lstGmailWhitelist.Properties.Buttons,
                lstOfficeWhitelist.Properties.Buttons, txtPFolder.Properties.Buttons, txtRFolder.Properties.Buttons, txtSFolder.Properties.Buttons,
                txtDFolder.Properties.Buttons, lstFileTypes.Properties.Buttons })
                editButtons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Ellipsis) });
            foreach (var list in new[] { lstSource, lstSecurity, lstImport, lstMergeBody })
                list.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            chkEnabled = new CheckEdit { Text = "Enabled" };
            chkProcessInvalidFiles = new CheckEdit { Text = "Process invalid files" };
            chkProcessPasswordProtectedFiles = new CheckEdit { Text = "Process password protected files" };
            chkRepairPdf = new CheckEdit { Text = "Repair PDF files" };
            chkConvertToImage = new CheckEdit { Text = "Convert to image PDF" };
            chkDeleteEmptyDirectories = new CheckEdit { Text = "Delete empty folders" };

            RadioGroup Radio(params string[] items)
            {
                var radio = new RadioGroup();
                for (var i = 0; i < items.Length; i++)
                    radio.Properties.Items.Add(new RadioGroupItem(i, items[i]));
                return radio;
            }
            string[] archiveModes = { "Keep in the inbox", "Delete", "Move to folder" };
            lstPArchive = Radio(archiveModes);
            lstRArchive = Radio(archiveModes);
            lstSArchive = Radio(archiveModes);
            lstDArchive = Radio(archiveModes);
            lstArchiveFile = Radio("Delete", "Move to folder");

            tipPasswords = new PictureEdit();
            tipDescription = new PictureEdit();
            tipImport = new PictureEdit();
            tipMailbox = new PictureEdit();
            tipArchiveValid = new PictureEdit();
            tipArchiveNoValid = new PictureEdit();
            tipArchiveDeleted = new PictureEdit();
            tipArchiveWithout = new PictureEdit();
            pictureEdit1 = new PictureEdit();

            // One column of controls a container.
            T Rows<T>(T container, params Control[] controls) where T : Control
            {
                var rows = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Dock = DockStyle.Fill };
                rows.Controls.AddRange(controls);
                container.Controls.Add(rows);
                return container;
            }
            panelImap = Rows(new PanelControl { AutoSize = true }, lblName, txtName, lblUrl, txtUrl, lblPort, txtPort, lblSecurity, lstSecurity, lblUserName, txtUserName, lblPassword, txtPassword, lblWatchedFolder, txtWatchedFolder, lblWhitelist, lstWhitelist, btnTest);
            panelGmail = Rows(new PanelControl { AutoSize = true }, lblGmailName, txtGmailName, btnGmailConnect, txtGmailUserName, lblGmailWatchedFolder, txtGmailWatchedFolder, lblGmailWhitelist, lstGmailWhitelist, btnGmailTest);
            panelOffice = Rows(new PanelControl { AutoSize = true }, lblOfficeName, txtOfficeName, btnOfficeConnect, txtOfficeUserName, lblOfficeMailbox, txtOfficeMailbox, lblOfficeWatchedFolder, txtOfficeWatchedFolder, lblOfficeWhitelist, lstOfficeWhitelist, btnOfficeTest);
            panelDisk = Rows(new PanelControl { AutoSize = true }, lblWatchedDirectory, txtWatchedDirectory, btnNetworkFolders);
            Rows(grpServer, lblSource, lstSource, panelImap, panelGmail, panelOffice, panelDisk);

            panelFileTypes = Rows(new GroupControl { Text = "Attachments", AutoSize = true }, lblFileTypes, lstFileTypes);
            panelProcessed = Rows(new GroupControl { Text = "Processed", AutoSize = true }, lblPFolder, txtPFolder, lblPSubfolder, txtPSubfolder);
            panelRejected = Rows(new GroupControl { Text = "Rejected", AutoSize = true }, lblEFolder, txtRFolder, lblESubfolder, txtRSubfolder);
            panelSpam = Rows(new GroupControl { Text = "Spam", AutoSize = true }, lblSFolder, txtSFolder, lblSSubfolder, txtSSubfolder);
            panelDeleted = Rows(new GroupControl { Text = "Deleted", AutoSize = true }, lblDFolder, txtDFolder, lblDSubfolder, txtDSubfolder);
            pageProcessed = Rows(new XtraTabPage { Text = "Processed" }, lstPArchive, panelProcessed);
            pageRejected = Rows(new XtraTabPage { Text = "Rejected" }, lstRArchive, panelRejected);
            pageSpam = Rows(new XtraTabPage { Text = "Spam" }, lstSArchive, panelSpam);
            pageDeleted = Rows(new XtraTabPage { Text = "Deleted" }, lstDArchive, panelDeleted);
            tabArchive = new XtraTabControl { Height = 260, Width = 420 };
            tabArchive.TabPages.AddRange(new[] { pageProcessed, pageRejected, pageSpam, pageDeleted });
            Rows(grpSettings, chkEnabled, lblDescription, txtDescription, lblImport, lstImport, lblBody, lstMergeBody, btnBodySetup, panelFileTypes,
                lblPasswords, lstPasswords, chkProcessInvalidFiles, chkProcessPasswordProtectedFiles, chkRepairPdf, chkConvertToImage, btnConvertSetup,
                lblDocCreation, lblImportDelay, txtImportDelayS, lblArchive, tabArchive, lblReject, txtReject,
                lblAfterImport, lstArchiveFile, txtArchiveDirectory, chkDeleteEmptyDirectories);

            barManagerPopupMenu = new BarManager(components);
            toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            mnuCopy = new BarButtonItem { Caption = "Copy settings" };
            mnuCopyImap = new BarButtonItem { Caption = "Copy mail server" };
            mnuPaste = new BarButtonItem { Caption = "Paste" };
            popupMenuSettings = new PopupMenu(barManagerPopupMenu);
            popupMenuSettings.ItemLinks.Add(mnuCopy);
            popupMenuSettings.ItemLinks.Add(mnuCopyImap);
            popupMenuSettings.ItemLinks.Add(mnuPaste);
            btnSettings.DropDownControl = popupMenuSettings;

            var body = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Dock = DockStyle.Fill };
            body.Controls.AddRange(new Control[] { grpServer, grpSettings });
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, Height = 36 };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK, btnHelp, btnSettings });
            Controls.Add(body);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Name = "ImportEmailSetupDialog";
            Width = 520;
            Height = 760;

            Load += ImportEmailSetupDialog_Load;
            btnOK.Click += btnOK_Click;
            btnHelp.Click += btnHelp_Click;
            btnTest.Click += btnTest_Click;
            btnGmailTest.Click += btnGmailTest_Click;
            btnGmailConnect.MouseDown += btnGmailConnect_MouseDown;
            btnGmailConnect.MouseUp += btnGmailConnect_MouseUp;
            btnOfficeConnect.Click += btnOfficeConnect_Click;
            btnOfficeTest.Click += btnOfficeTest_Click;
            btnNetworkFolders.Click += btnNetworkFolders_Click;
            btnBodySetup.Click += btnBodySetup_Click;
            btnConvertSetup.Click += btnConvertSetup_Click;
            popupMenuSettings.BeforePopup += popupMenuSettings_BeforePopup;
            mnuCopy.ItemClick += mnuCopy_ItemClick;
            mnuCopyImap.ItemClick += mnuCopyImap_ItemClick;
            mnuPaste.ItemClick += mnuPaste_ItemClick;
            foreach (var folder in new[] { txtPFolder, txtRFolder, txtSFolder, txtDFolder })
                folder.Properties.ButtonClick += txtFolder_Properties_ButtonClick;
            txtPassword.Properties.ButtonPressed += txtPassword_Properties_ButtonPressed;
            txtPassword.MouseUp += txtPassword_Properties_MouseUp;
            txtPassword.EditValueChanging += txtPassword_EditValueChanging;
            chkEnabled.CheckedChanged += chkEnabled_CheckedChanged;
            txtWatchedFolder.Properties.ButtonClick += txtWatchedFolder_Properties_ButtonClick;
            txtGmailWatchedFolder.Properties.ButtonClick += txtGmailWatchedFolder_Properties_ButtonClick;
            txtOfficeWatchedFolder.Properties.ButtonClick += txtOfficeWatchedFolder_Properties_ButtonClick;
            lstSource.SelectedIndexChanged += lstSource_SelectedIndexChanged;
            txtWatchedDirectory.ButtonClick += txtWatchedDirectory_ButtonClick;
            lstArchiveFile.SelectedIndexChanged += lstArchiveFile_SelectedIndexChanged;
            txtArchiveDirectory.ButtonClick += txtArchiveDirectory_ButtonClick;
            lstImport.SelectedIndexChanged += lstImport_SelectedIndexChanged;
            lstWhitelist.Properties.ButtonClick += lstWhitelist_Properties_ButtonClick;
            lstGmailWhitelist.Properties.ButtonClick += lstGmailWhitelist_Properties_ButtonClick;
            lstOfficeWhitelist.Properties.ButtonClick += lstOfficeWhitelist_Properties_ButtonClick;
            lstFileTypes.Properties.ButtonClick += lstFileTypes_Properties_ButtonClick;
        }
    }
}
