/*
 * A DevExpress dialog that edits one HTTP request's settings (method, URL, query parameters,
 * headers, body, timeout), previews the resulting URL and can send a test request. Its response
 * can be shown as raw text, a JSON or XML tree or HTML, and values from it can be mapped onto
 * fields. The constructor builds one mapping row and one "Map Value" menu item per field, hands
 * one evaluator to all formula editors, then calls Display(RequestSettings) to fill the controls.
 * Test and Copy Save into a new or copied RequestSettings, while OK first runs CheckSettings and
 * then Saves into the settings object passed in. m_RequestResponse holds the last response shown;
 * the result-format handler and Save read it, and Display(RequestResponse) replaces it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik.Extensions;
using EvlaNia.Actions.ExportToFolder.Formatter;
using EvlaNia.Actions.ExportToRestApi.Controls;
using EvlaNia.Controls;
using EvlaNia.Controls.CbGroupControl;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.MetaServer;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.Text;
using Newtonsoft.Json.Linq;

namespace EvlaNia.Actions.ExportToRestApi.Dialogs {
  public class RequestDialog : XtraForm {
    readonly RaltaVik.AppSettings m_AppSettings;
    /// <summary>
    /// The settings object that OK writes into through Save. Test and Copy write into separate
    /// objects, so they leave it unchanged.
    /// </summary>
    readonly RequestSettings m_Settings;
    readonly ServerInfo m_ServerInfo;
    readonly DateTime m_SetupStart;
    readonly WfDocument m_Document;
    readonly SelectedFile m_SelectedFile;
    readonly ExportToRestApiSettings m_RestApiSettings;
    readonly ExporterFieldsSettings m_ExporterSettings;
    /// <summary>
    /// The response on screen, replaced by Display(RequestResponse).
    /// lstResultFormat_SelectedIndexChanged renders it, and Save stores it as settings.Response.
    /// </summary>
    RequestResponse m_RequestResponse;
    readonly Fields m_Fields;
    /// <summary>
    /// Its Evaluator is set to the constructor's evaluator, and UpdateRequestPreview passes it to
    /// HttpWrapper.Url.
    /// </summary>
    readonly EvlaNia.Controls.EvaluateMenu m_Menu = new EvlaNia.Controls.EvaluateMenu();

    IContainer components;
    PictureEdit tipDescription;
    ToolTipController toolTipControllerPopupMenu;
    TextEdit txtDescription;
    LabelControl lblDescription;
    XtraTabControl tabCommand;
    XtraTabPage tabParameters;
    BarManager barManagerPopupMenu;
    BarDockControl barDockControlTop;
    BarDockControl barDockControlBottom;
    BarDockControl barDockControlLeft;
    BarDockControl barDockControlRight;
    LabelControl lblUrl;
    SimpleButton btnHelp;
    DropDownButton btnSettings;
    PopupMenu popupMenuSettings;
    BarButtonItem mnuCopy;
    BarButtonItem mnuPaste;
    SimpleButton btnCancel;
    SimpleButton btnOK;
    ComboBoxEdit lstMethod;
    LabelControl lblMethod;
    XtraTabPage tabHeaders;
    LabelControl txtQueryPreview;
    ToolTipController toolTipController;
    EvlaNia.Controls.CbGroupControl.CbGroupControl grpFields;
    SplitContainerControl splitResult;
    EvlaNia.Controls.CbGroupControl.CbGroupControl grpResult;
    MemoEdit txtResult;
    XtraTabPage tabBody;
    XtraTabPage tabSettings;
    XtraTabPage tabResponse;
    LabelControl lblBody;
    ComboBoxEdit lstBody;
    XtraTabControl tabBodyBody;
    XtraTabPage tabBodyNone;
    XtraTabPage tabBodyText;
    XtraTabPage tabBodyFile;
    LabelControl lblBodyContentType;
    ComboBoxEdit lstBodyContentType;
    EvlaNia.Controls.FormulaMultiLine txtBodyContent;
    XtraTabControl tabBodyUpload;
    XtraTabPage tabBodyMultipart;
    TextEdit txtBodyMultipartFieldName;
    LabelControl lblBodyMultipartFieldName;
    XtraTabPage tabBodyRaw;
    XtraTabPage tabBodyBase64;
    EvlaNia.Controls.FormulaMultiLine txtBodyBase64;
    LabelControl lblBodyFileUpload;
    ComboBoxEdit lstBodyFileUpload;
    LabelControl lblBodyMultipartExtra;
    SpinEdit txtTimeout;
    LabelControl lblSeconds;
    LabelControl lblTimeout;
    SpinEdit txtResponseCacheDuration;
    LabelControl lblResponseCacheHours;
    CheckEdit chkResponseCaching;
    LabelControl lblResponseCacheDuration;
    CheckEdit chkCommandEnabled;
    SimpleButton btnMappingAddOAuth2;
    SimpleButton btnMappingAdd;
    SimpleButton btnMappingDelete;
    TreeList lstMapping;
    TreeListColumn treeListColumn6;
    TreeListColumn treeListColumn7;
    RepositoryItemCheckEdit repositoryItemCheckEdit2;
    TreeListColumn treeListColumn8;
    TreeListColumn treeListColumn9;
    RepositoryItemButtonEdit repositoryItemButtonEdit2;
    TreeListColumn treeListColumn10;
    RepositoryItemPictureEdit repositoryItemPictureEdit2;
    PictureEdit pictureEdit1;
    PictureEdit pictureEdit2;
    TextEdit txtSize;
    TextEdit txtTime;
    TextEdit txtStatus;
    SimpleButton btnTest;
    LabelControl txtQueryPreviewMethod;
    LabelControl lblBodyMultipartChunkSize;
    CheckEdit chkBodyMultipartChunks;
    ComboBoxEdit lstBodyMultipartChunkSize;
    EvlaNia.Controls.FieldAndValueList lstBodyMultipartExtra;
    EvlaNia.Actions.ExportToRestApi.Controls.QueryParameterList lstHeaders;
    EvlaNia.Actions.ExportToRestApi.Controls.QueryParameterList lstParameters;
    LabelControl lblResultFormat;
    ComboBoxEdit lstResultFormat;
    TreeList lstResultTree;
    XtraTabControl tabResult;
    XtraTabPage tabResultRaw;
    XtraTabPage tabResultTree;
    SplitContainerControl splitMap;
    RepositoryItemCheckEdit repositoryItemCheckEdit1;
    RepositoryItemButtonEdit repositoryItemButtonEdit1;
    DropDownButton btnMapValue;
    PopupMenu popupMenuMapValue;
    TreeList lstResponseMapping;
    TreeListColumn colMapField;
    TreeListColumn colMapPath;
    XtraTabPage tabBodyInsert;
    LabelControl lblBodyInsertField;
    ComboBoxEdit lstBodyInsertField;
    LabelControl lblBodyInsertFormat;
    ComboBoxEdit lstBodyInsertFormat;
    EvlaNia.Controls.FormulaMultiLine txtBodyInsertText;
    TreeListColumn colExportValue;
    SpinEdit txtRetryCount;
    LabelControl lblRetreCount;
    SpinEdit txtRetryDelay;
    LabelControl lblRetrySeconds;
    LabelControl lblRetryDelay;
    TreeListColumn colTreeProperty;
    TreeListColumn colTreeValue;
    TreeListColumn colTreePath;
    XtraTabControl tabResultSettings;
    XtraTabPage tabResultBody;
    XtraTabPage tabResultHeaders;
    TreeList lstResultHeaders;
    TreeListColumn colHeaderNumber;
    TreeListColumn colHeader;
    TreeListColumn colHeaderValue;
    XtraTabPage tabResultCookies;
    TreeList lstResultCookies;
    TreeListColumn colCookieNumber;
    TreeListColumn colCookie;
    TreeListColumn colCookieValue;
    XtraTabPage tabResultHtml;
    HtmlContentControl lstResultHtml;
    MemoEdit txtResultHtmlBorder;
    EvlaNia.Controls.Formula txtBodyMultipartFileName;
    LabelControl lblBodyMultipartFileName;
    EvlaNia.Controls.Formula lstUrl;
    SimpleButton btnDocumentFirstLarge;

    /// <summary>
    /// Call order matters here. The layout and tab tweaks come first, then the field rows and menu
    /// items, then the evaluators, and Display(settings) comes last because it ends in
    /// UpdateRequestPreview, which needs m_Menu.Evaluator.
    /// </summary>
    public RequestDialog(RaltaVik.AppSettings appSettings, RequestSettings settings, ServerInfo serverInfo, WfDocument document, SelectedFile selectedFile, ExportToRestApiSettings restApiSettings, ExporterFieldsSettings exporterSettings, EvlaNia.Actions.Fields fields) {
      InitializeComponent();
      Opacity = 0.0;
      // These three tab controls never show their tabs. Their pages are picked in code from
      // lstBody, lstBodyFileUpload and lstResultFormat.
      XtraTabControl[] array = new XtraTabControl[3]
      {
        tabBodyBody,
        tabBodyUpload,
        tabResult
      };
      for (int index = 0; index < array.Length; ++index)
      {
        XtraTabControl tabControl = array[index];
        tabControl.ShowTabHeader = DefaultBoolean.False;
        tabControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
        tabControl.LookAndFeel.UseDefaultLookAndFeel = false;
      }
      // The list height runs from its top down to the chunk-size combo, less the field-name top as
      // a margin. With the designer values this is 91 - 58 - 6 = 27 pixels.
      lstBodyMultipartExtra.Size = new Size(lstBodyMultipartExtra.Width, lstBodyMultipartChunkSize.Top - lstBodyMultipartExtra.Top - txtBodyMultipartFieldName.Top);
      // The HTML control sits 1 pixel inside the memo on every side, so the memo's border frames
      // it. With the designer's 288x24 memo it becomes 286x22 at (1,1).
      lstResultHtml.Location = new Point(txtResultHtmlBorder.Left + 1, txtResultHtmlBorder.Top + 1);
      lstResultHtml.Size = new Size(txtResultHtmlBorder.Width - 2, txtResultHtmlBorder.Height - 2);
      m_AppSettings = appSettings;
      m_Settings = settings;
      m_ServerInfo = serverInfo;
      m_SetupStart = DateTime.Now;
      m_Document = document;
      m_SelectedFile = selectedFile;
      m_RestApiSettings = restApiSettings;
      m_ExporterSettings = exporterSettings;
      m_Fields = fields;
      // Exporter fields come first, then all document fields. A field whose Id is in both lists
      // gets two rows and two menu items, but the map click and Display only touch the first
      // matching row.
      var expFields = new List<Field>(exporterSettings.ExporterFields);
      expFields.AddRange(fields.AllFields);
      foreach (Field field in expFields)
        if (ExporterFieldsSettings.OAuth2Fields.All(f => f.Id != field.Id) && field.Id != ExporterFieldsSettings.BodyInsert.Id) {
          var mapValueItem = new BarButtonItem(barManagerPopupMenu, field.FieldLabel);
          mapValueItem.Tag = field;
          mapValueItem.ItemClick += popupMenuMapValue_Click;
          popupMenuMapValue.ItemLinks.Add(mapValueItem);
          // Row cells are field, mapping path (empty until set) and exporter test value. Since
          // each menu item is created with its row, the map click always finds a row for its
          // field.
          lstResponseMapping.AppendNode(new object[]
            {
              field,
              "",
              field.Value
            }, -1);
        }

      // The items are the enum values themselves, not strings. That is why UpdateRequestPreview
      // can cast SelectedItem and lstMethod_DrawItem can test for HttpMethodType.
      lstMethod.Properties.Items.AddRange(Enum.GetValues(typeof(HttpMethodType)));

      var exp = new EvlaNia.Evaluate.Values.EvaluateRequest(m_AppSettings, m_Fields.AllFields, m_ExporterSettings.ExporterFields);
      // The evaluator runs on a deep copy whose field values are set to each field's label.
      // Formula editors therefore work against labels, and the real document is left unchanged.
      var mockDocument = m_Document.DeepCopy();
      mockDocument.FieldValues = m_Fields.AllFields.ToDictionary(fld => fld.Id, fld => new FieldValue(new Block(fld.FieldLabel)));
      exp.Evaluate("", m_ServerInfo, mockDocument, m_SelectedFile);
      // One evaluator instance is shared by every formula editor and by the menu.
      lstUrl.Evaluator = lstParameters.Evaluator = lstHeaders.Evaluator = txtBodyBase64.Evaluator = txtBodyContent.Evaluator = txtBodyMultipartFileName.Evaluator = lstBodyMultipartExtra.Evaluator = txtBodyInsertText.Evaluator = m_Menu.Evaluator = exp;

      Display(settings);
    }

    /// <summary>
    /// Only acts in JSON (1) or XML (2) view with a tree node focused; other formats do nothing.
    /// The clicked item's Tag field selects the mapping row, and the node's path and value are
    /// copied into it.
    /// </summary>
    private void popupMenuMapValue_Click(object sender, ItemClickEventArgs e) {
      switch (lstResultFormat.SelectedIndex) {
        case 1:
        case 2:
          if (lstResultTree.FocusedNode == null)
            break;
          var field = (Field)e.Item.Tag;
          var node = lstResponseMapping.Nodes.First(n => field == (Field)n[colMapField]);
          node[colMapPath] = lstResultTree.FocusedNode[colTreePath] as string;
          node[colExportValue] = lstResultTree.FocusedNode[colTreeValue] as string;
          break;
      }
    }

    /// <summary>
    /// The splitter positions are read before AllowResize and applied after it. The designer
    /// positions are the defaults when nothing was saved.
    /// </summary>
    private void RequestDialog_Load(object sender, EventArgs e) {
      var ws = m_AppSettings.WindowSettings(Name);
      var treeWidth = ws.ReadInt32("SplitterResult", splitResult.SplitterPosition);
      var mapWidth = ws.ReadInt32("SplitterMap", splitMap.SplitterPosition);
      this.AllowResize(m_AppSettings.WindowSettings(Name), RaltaVik.Extensions.XtraFormExtension.ResizeMode.WidthAndHeight, 1200, 800, true);

      splitResult.SplitterPosition = treeWidth;
      splitMap.SplitterPosition = mapWidth;
    }

    private void btnOK_Click(object sender, EventArgs e) {
      // DialogResult is reset first so that a failing check or save keeps the dialog open. The
      // exception text is shown and the user can correct the input.
      DialogResult = DialogResult.None;
      try {
        CheckSettings();
        Save(m_Settings);
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex) {
        XtraMessageBox.Show(this, ex.Message, this.Text);
      }
    }

    /// <summary>
    /// lstUrl.Value holds the URL as an array of lines, so a length of zero means no URL lines at
    /// all. Focus moves to the URL before the throw, and callers turn the exception into a message.
    /// </summary>
    void CheckSettings() {
      if (lstUrl.Value.Length == 0) {
        lstUrl.Focus();
        throw new Exception("This field is required.");
      }
    }

    private void lstMethod_SelectedIndexChanged(object sender, EventArgs e) {
      UpdateRequestPreview();
    }

    private void lstMethod_TextChanged(object sender, EventArgs e) {
      // If the text does not parse, method keeps its default value and that value's colour is
      // used.
      Enum.TryParse(lstMethod.Text, out HttpMethodType method);
      lstMethod.ForeColor = HttpWrapper.MethodColor(method);
    }

    private void lstMethod_DrawItem(object sender, ListBoxDrawItemEventArgs e) {
      if (e.Item is HttpMethodType method) {
        e.Appearance.Font = lstMethod.Font;
        e.Appearance.ForeColor = HttpWrapper.MethodColor(method);
      }
    }

    /// <summary>
    /// Saving into a new RequestSettings tests the current input without changing m_Settings. Save
    /// still writes mapped test values into the field objects, though. This evaluator uses the real
    /// document, not the label mock from the constructor.
    /// </summary>
    private void btnTest_Click(object sender, EventArgs e) {
      using (new RaltaVik.WaitCursor(this)) {
        try {
          CheckSettings();
          var settings = new RequestSettings();
          Save(settings);
          var exp = new EvlaNia.Evaluate.Values.EvaluateRequest(m_AppSettings, m_Fields.AllFields);
          exp.Evaluate("", m_ServerInfo, m_Document, null, m_ExporterSettings.ExporterFields);
          var log = new Log(Log.DirectoryName(m_RestApiSettings.Log, m_AppSettings.ModuleLabel), "RestApi");
          var accessToken = "";
          // When an OAuth2 provider is set, the stored user tokens are loaded from the server.
          // They are written back only when RefreshTokens returns true, and the resulting access
          // token goes with the request. With no provider, an empty token is passed.
          if (!string.IsNullOrEmpty(m_RestApiSettings.OAuth2Settings.Provider)) {
            var user = RestUser.FromBytes(Server.UserInfo(m_ServerInfo.Url, "RestApi", m_RestApiSettings.InstanceId.ToString()));
            if (RestConnector.RefreshTokens(m_RestApiSettings.OAuth2Settings, user, log))
              Server.SaveUserInfo(m_ServerInfo.Url, "RestApi", m_RestApiSettings.InstanceId.ToString(), user.ToBytes());
            accessToken = user.AccessToken;
          }
          var response = HttpWrapper.SendRequest(settings, accessToken, exp, m_SelectedFile, log, -1);
          Display(response);
        }
        catch (Exception ex) {
          // On any failure an empty response is shown, so the result panes clear before the error
          // box appears.
          Display(new RequestResponse());
          RaltaVik.Extensions.RalritorMessageBox.Show(ex, Text);
        }
      }
    }

    /// <summary>
    /// lstParameters_ValueChanging passes the list being edited, so the preview follows edits that
    /// have not yet reached lstParameters.Parameters. Any exception, including one from a missing
    /// method selection, blanks only the URL text; the method label keeps its last value.
    /// </summary>
    public void UpdateRequestPreview(QueryParameter[] parameters = null) {
      try {
        var exp = new EvlaNia.Evaluate.Values.EvaluateRequest(m_AppSettings, m_Fields.AllFields);
        exp.Evaluate("", m_ServerInfo, m_Document, null, m_ExporterSettings.ExporterFields);
        // The URL lines are evaluated against the real document, and HttpWrapper.Url then combines
        // the result with the query parameters.
        var url = exp.Evaluate(lstUrl.Value, m_SelectedFile).Text(false);
        url = HttpWrapper.Url(url, parameters ?? lstParameters.Parameters, m_Menu.Evaluator);
        var method = (HttpMethodType)lstMethod.SelectedItem;
        txtQueryPreviewMethod.Text = method.ToString();
        txtQueryPreviewMethod.Appearance.ForeColor = HttpWrapper.MethodColor(method);
        txtQueryPreview.Text = url;
      }
      catch {
        txtQueryPreview.Text = "";
      }
    }

    /// <summary>
    /// Display(RequestResponse) sets the index to -1 first. That pass only clears the tree and
    /// leaves DisplayFormat alone, because no case matches -1.
    /// </summary>
    private void lstResultFormat_SelectedIndexChanged(object sender, EventArgs e) {
      lstResultTree.Nodes.Clear();
      // A failed response shows its error message through the same formats as a successful body.
      var raw = m_RequestResponse.IsSuccess ? m_RequestResponse.Body : m_RequestResponse.ErrorMessage;
      if (lstResultFormat.SelectedIndex != -1)
        m_RequestResponse.DisplayFormat = (DisplayFormatType)lstResultFormat.SelectedIndex;
      try {
        switch (lstResultFormat.SelectedIndex) {
          case 0:
            tabResult.SelectedTabPage = tabResultRaw;
            txtResult.Text = raw;
            btnMapValue.Enabled = false;
            break;
          case 1:
            tabResult.SelectedTabPage = tabResultTree;
            FormatJson(raw);
            // Mapping is possible only from the Body page; the Headers and Cookies pages disable
            // the button.
            btnMapValue.Enabled = tabResultBody == tabResultSettings.SelectedTabPage;
            break;
          case 2:
            tabResult.SelectedTabPage = tabResultTree;
            FormatXml(raw);
            btnMapValue.Enabled = tabResultBody == tabResultSettings.SelectedTabPage;
            break;
          case 3:
            tabResult.SelectedTabPage = tabResultHtml;
            FormatHtml(raw);
            btnMapValue.Enabled = tabResultBody == tabResultSettings.SelectedTabPage;
            break;
        }
      }
      catch {
        tabResult.SelectedTabPage = tabResultRaw;
        txtResult.Text = raw;
        btnMapValue.Enabled = false;
      }
    }

    private void tabResultSettings_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
      // Both conditions are needed: the Body page must be selected and the tree view must be
      // showing.
      btnMapValue.Enabled = tabResultBody == tabResultSettings.SelectedTabPage && tabResultTree == tabResult.SelectedTabPage;
    }

    /// <summary>
    /// JObject.Parse accepts only a top-level object. An array or invalid text throws, the empty
    /// catch swallows it, and the tree stays empty.
    /// </summary>
    private void FormatJson(string raw) {
      lstResultTree.Nodes.Clear();
      if (string.IsNullOrWhiteSpace(raw))
        return;
      try {
        var json = JObject.Parse(raw);
        FillTreeJson(lstResultTree, json);
        lstResultTree.ExpandAll();
        foreach (var node in lstResponseMapping.Nodes) {
          var path = node[colMapPath] as string;
          if (!string.IsNullOrEmpty(path)) {
            // Stored paths use backslashes and are turned into JSONPath. For example,
            // \data\items[0]\id becomes $.data.items[0].id.
            var value = json.SelectToken("$" + path.Replace('\\', '.'));
            if (value == null)
              throw new Exception("JSON value not found: " + path);
            node[colExportValue] = value.ToString();
          }
        }
      }
      catch {
      }
    }

    /// <summary>
    /// Every node's hidden path cell holds the backslash path later used for mapping. Given
    /// {"a":[5,6]}, this yields node a (\a), child 0 (\a[0], value 5) and child 1 (\a[1], value 6).
    /// </summary>
    private void FillTreeJson(DevExpress.XtraTreeList.TreeList list, JToken token, TreeListNode parentNode = null, string path = "") {
      switch (token.Type) {
        case JTokenType.Object:
          foreach (var property in ((JObject)token).Properties()) {
            var newPath = path + "\\" + property.Name;
            var node = list.AppendNode(new object[] { property.Name, "", newPath }, parentNode?.Id ?? -1);
            if (JTokenType.Object == property.Value.Type || JTokenType.Array == property.Value.Type)
              FillTreeJson(list, property.Value, node, newPath);
            else {
              var value = property.Value.ToString();
              node[colTreeValue] = value;
            }
          }
          break;
        case JTokenType.Array:
          // Only the first 10 items of any array are added to the tree.
          const int MaxArrayItemsParsedByValueTypes = 10;
          var jArray = (JArray)token;
          for (int i = 0; i < jArray.Count && i < MaxArrayItemsParsedByValueTypes; i++) { // Loop through the array;
            var newPath = path + "[" + i + "]";
            var node = list.AppendNode(new object[] { i.ToString(), "", newPath }, parentNode?.Id ?? -1);
            FillTreeJson(list, jArray[i], node, newPath);
          }
          break;
        // A scalar reached through an array index sets its value on that index node, its parent.
        // FormatJson always starts from an object, so the root call never reaches this case.
        default: {
          var value = token.ToString();
          parentNode[colTreeValue] = value;
          break;
        }
      }
    }

    private void FormatXml(string raw) {
      lstResultTree.Nodes.Clear();
      if (string.IsNullOrWhiteSpace(raw))
        return;
      try {
        var xml = XDocument.Parse(raw);
        FillTreeXml(lstResultTree, xml.Document.Root);
        lstResultTree.ExpandAll();
        foreach (var node in lstResponseMapping.Nodes) {
          var path = node[colMapPath] as string;
          if (!string.IsNullOrEmpty(path)) {
            // The backslash path becomes an absolute XPath, so \root\item becomes /root/item.
            // XPathSelectElement returns the first matching element, and Value joins all of its
            // descendant text.
            var value = xml.XPathSelectElement(path.Replace('\\', '/'));
            if (value == null)
              throw new Exception("XML value not found: " + path);
            node[colExportValue] = value.Value;
          }
        }
      }
      catch { 
      }
    }

    /// <summary>
    /// Elements with children show an empty value, and leaf elements show their text. Paths are
    /// built from local names only, and attributes are not listed.
    /// </summary>
    private static void FillTreeXml(DevExpress.XtraTreeList.TreeList list, XElement xml, TreeListNode parentNode = null, string path = "") {
      var newPath = path + "\\" + xml.Name.LocalName;
      var node = list.AppendNode(new object[]
      {
        xml.Name.LocalName,
        xml.HasElements ? "" : xml.Value,
        newPath
      }, parentNode?.Id ?? -1);
      foreach (var element in xml.Elements())
        FillTreeXml(list, element, node, newPath);
    }

    /// <summary>
    /// The raw text is used directly as the HTML template. Exceptions are ignored and the previous
    /// content stays.
    /// </summary>
    private void FormatHtml(string raw) {
      try {
        lstResultHtml.HtmlTemplate.Template = raw;
      }
      catch {
      }
    }

    private void splitResult_SplitterMoved(object sender, EventArgs e) {
      SaveWindowSettings();
    }

    private void splitMap_SplitterMoved(object sender, EventArgs e) {
      SaveWindowSettings();
    }

    /// <summary>
    /// Both positions are written and the whole application settings object is serialized on every
    /// splitter move.
    /// </summary>
    private void SaveWindowSettings() {
      var ws = m_AppSettings.WindowSettings(Name);
      ws.Write("SplitterResult", splitResult.SplitterPosition);
      ws.Write("SplitterMap", splitMap.SplitterPosition);
      m_AppSettings.Serialize();
    }

    /// <summary>
    /// Indexes 0, 1 and 2 pick None, Text and File, in the same order as the lstBody items and as
    /// the cases in BodyType().
    /// </summary>
    private void lstBody_SelectedIndexChanged(object sender, EventArgs e) {
      var tabs = new XtraTabPage[3] { tabBodyNone, tabBodyText, tabBodyFile };
      tabBodyBody.SelectedTabPage = tabs[lstBody.SelectedIndex];
    }

    /// <summary>
    /// tabBodyText and tabBodyBase64 have a turquoise page colour in the designer. These Paint
    /// handlers clear the pages to the form's BackColor at run time.
    /// </summary>
    private void tabBodyText_Paint(object sender, PaintEventArgs e) {
      e.Graphics.Clear(BackColor);
    }

    private void tabBodyNone_Paint(object sender, PaintEventArgs e) {
      e.Graphics.Clear(BackColor);
    }

    private void tabBodyFile_Paint(object sender, PaintEventArgs e) {
      e.Graphics.Clear(BackColor);
    }

    private void tabBodyBase64_Paint(object sender, PaintEventArgs e) {
      e.Graphics.Clear(BackColor);
    }

    private void tabBodyRaw_Paint(object sender, PaintEventArgs e) {
      e.Graphics.Clear(BackColor);
    }

    private void tabBodyMultipart_Paint(object sender, PaintEventArgs e) {
      e.Graphics.Clear(BackColor);
    }

    private void lstBodyMultipartExtra_Paint(object sender, PaintEventArgs e) {
      e.Graphics.Clear(BackColor);
    }

    private void tabJson_Paint(object sender, PaintEventArgs e) {
      e.Graphics.Clear(BackColor);
    }

    private void splitMap_Panel1_Paint(object sender, PaintEventArgs e) {
      e.Graphics.Clear(BackColor);
    }

    private void splitMap_Panel2_Paint(object sender, PaintEventArgs e) {
      e.Graphics.Clear(BackColor);
    }

    /// <summary>
    /// Indexes 0, 1 and 2 pick Base64, Raw and Multipart, matching the lstBodyFileUpload items.
    /// </summary>
    void lstBodyFileUpload_SelectedIndexChanged(object sender, EventArgs e) {
      var tabs = new XtraTabPage[3] { tabBodyBase64, tabBodyRaw, tabBodyMultipart };
      tabBodyUpload.SelectedTabPage = tabs[lstBodyFileUpload.SelectedIndex];
    }

    private void txtUrl_EditValueChanged(object sender, EventArgs e) {
      UpdateRequestPreview();
    }

    private void lstParameters_ValueChanging(object sender, QueryParametersChangedEventArgs e) {
      UpdateRequestPreview(e.Parameters);
    }

    private void chkResponseCaching_CheckedChanged(object sender, EventArgs e) {
      foreach (var control in new Control[3] {
        lblResponseCacheDuration,
        txtResponseCacheDuration,
        lblResponseCacheHours
      })
        control.Enabled = chkResponseCaching.Checked;
    }

    void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e) {
      // Paste is enabled only when the clipboard holds data that reads back as a RequestSettings.
      mnuPaste.Enabled = RaltaVik.Extensions.ClipBoard.FromClipboard<RequestSettings>() != null;
    }

    void mnuCopy_ItemClick(object sender, ItemClickEventArgs e) {
      // The copy takes the dialog's current input by saving into a deep copy, so m_Settings itself
      // stays unchanged.
      var copy = m_Settings.DeepCopy();
      try {
        Save(copy);
        RaltaVik.Extensions.ClipBoard.ToClipboard(copy);
      }
      catch {
        XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
      }
    }

    /// <summary>
    /// Pasting loads all the pasted settings into the controls, including the stored response and
    /// the mapping paths.
    /// </summary>
    void mnuPaste_ItemClick(object sender, ItemClickEventArgs e) {
      RequestSettings payload = RaltaVik.Extensions.ClipBoard.FromClipboard<RequestSettings>();
      if (payload != null)
        Display(payload);
    }

    void Display(RequestSettings settings) {
      txtDescription.Text = settings.Description;
      lstMethod.SelectString(settings.Method.ToString());
      // Line endings are normalised to \n before splitting. Save joins the lines with \r\n, so a
      // URL round-trips as the same lines.
      lstUrl.Value = settings.BaseUrl.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
      lstParameters.Parameters = settings.QueryParameters;
      lstHeaders.Parameters = settings.Headers;

      Display(settings.BodyType);
      lstBodyContentType.Text = settings.ContentType;
      txtBodyContent.Value = settings.TextBody;
      txtBodyBase64.Value = settings.BodyBase64;
      txtBodyMultipartFieldName.Text = settings.MultipartFieldName;
      txtBodyMultipartFileName.Value = settings.MultipartFileName;
      lstBodyMultipartExtra.Fields = settings.MultipartExtra;
      chkBodyMultipartChunks.Checked = !settings.MultipartNoChunk;
      // The byte size becomes the combo index. For example, 128 * 1024 = 131072 gives index 1; a
      // size not in the list gives -1, which leaves the combo unselected.
      lstBodyMultipartChunkSize.SelectedIndex = new List<int> { 64 * 1024, 128 * 1024, 256 * 1024, 512 * 1024, 1024 * 1024, 2 * 1024 * 1024, 4 * 1024 * 1024 }.IndexOf(settings.MultipartChunkSize);
      lstBodyInsertFormat.SelectedIndex = (int)settings.BodyInsertFormat;
      txtBodyInsertText.Value = settings.BodyInsertText;

      txtTimeout.Value = settings.TimeoutSeconds;
      txtRetryCount.Value = settings.RetryCount;
      txtRetryDelay.Value = settings.RetryDelaySeconds;
      chkResponseCaching.Checked = settings.ResponseCaching;
      txtResponseCacheDuration.Value = (decimal)settings.CacheHours;

      // Only rows that already exist receive a path. Paths for fields without a row are ignored,
      // and rows with no entry keep their current path.
      foreach (var kvp in settings.ResponseMapping) {
        var n = lstResponseMapping.Nodes.FirstOrDefault(map => kvp.Key == ((Field)map[colMapField]).Id);
        if (n != null)
          n[colMapPath] = kvp.Value;
      }

      Display(settings.Response);
      UpdateRequestPreview();
    }

    /// <summary>
    /// Text and any other unlisted type select body index 1. When the body is not a file, the
    /// upload combo is set to Multipart (2).
    /// </summary>
    void Display(BodyContentType bodyType) {
      switch (bodyType) {
        case BodyContentType.Base64Json:
          lstBody.SelectedIndex = 2;
          lstBodyFileUpload.SelectedIndex = 0;
          break;
        case BodyContentType.DocumentFile:
          lstBody.SelectedIndex = 2;
          lstBodyFileUpload.SelectedIndex = 1;
          break;
        case BodyContentType.MultipartFormData:
          lstBody.SelectedIndex = 2;
          lstBodyFileUpload.SelectedIndex = 2;
          break;
        case BodyContentType.None:
          lstBody.SelectedIndex = 0;
          lstBodyFileUpload.SelectedIndex = 2;
          break;
        default:
          lstBody.SelectedIndex = 1;
          lstBodyFileUpload.SelectedIndex = 2;
          break;
      }
    }

    void Display(RequestResponse response) {
      m_RequestResponse = response;
      // Going through -1 raises SelectedIndexChanged even when the format stays the same, so the
      // new response is always rendered.
      lstResultFormat.SelectedIndex = -1;
      lstResultFormat.SelectedIndex = (int)response.DisplayFormat;

      lstResultHeaders.Nodes.Clear();
      // The first column of each header row is left null.
      foreach (var kvp in response.Headers)
        lstResultHeaders.AppendNode(new object[3] {
          null,
          kvp.Key,
          kvp.Value
        }, -1);

      lstResultCookies.Nodes.Clear();
      foreach (var kvp in response.Cookies)
        lstResultCookies.AppendNode(new object[3] {
          null,
          kvp.Key,
          kvp.Value
        }, -1);

      txtStatus.Text = response.Status;
      txtTime.Text = response.Time;
      txtSize.Text = response.Size;
    }

    /// <summary>
    /// Besides filling settings, Save writes each mapping row's test value into the Value of the
    /// matching exporter field and document field. This happens on OK, Test and Copy alike.
    /// </summary>
    void Save(RequestSettings settings) {
      settings.Description = txtDescription.Text.Trim();
      // If EditValue is not an HttpMethodType, the enum's default value is stored.
      settings.Method = lstMethod.EditValue is HttpMethodType m ? m : default(HttpMethodType);
      settings.BaseUrl = string.Join("\r\n", lstUrl.Value);
      settings.QueryParameters = lstParameters.Parameters;
      settings.Headers = lstHeaders.Parameters;
      settings.BodyType = BodyType();
      settings.ContentType = lstBodyContentType.Text.Trim();
      settings.TextBody = txtBodyContent.Value;
      settings.BodyBase64 = txtBodyBase64.Value;
      settings.MultipartFieldName = txtBodyMultipartFieldName.Text.Trim();
      settings.MultipartFileName = txtBodyMultipartFileName.Value;
      settings.MultipartExtra = lstBodyMultipartExtra.Fields;
      settings.MultipartNoChunk = !chkBodyMultipartChunks.Checked;
      // The reverse of the lookup in Display(RequestSettings): index 2 gives 256 * 1024 = 262144
      // bytes. With no selection the size already in settings is kept.
      if (lstBodyMultipartChunkSize.SelectedIndex != -1)
        settings.MultipartChunkSize = new List<int>() { 64 * 1024, 128 * 1024, 256 * 1024, 512 * 1024, 1024 * 1024, 2 * 1024 * 1024, 4 * 1024 * 1024 }[lstBodyMultipartChunkSize.SelectedIndex];
      settings.BodyInsertFormat = (InsertFormatType)lstBodyInsertFormat.SelectedIndex;
      settings.BodyInsertText = txtBodyInsertText.Value;
      settings.TimeoutSeconds = Convert.ToInt32(txtTimeout.Value);
      settings.RetryCount = (int)txtRetryCount.Value;
      settings.RetryDelaySeconds = (int)txtRetryDelay.Value;
      settings.ResponseCaching = chkResponseCaching.Checked;
      settings.CacheHours = Convert.ToDouble(txtResponseCacheDuration.Value);
      settings.Response = m_RequestResponse;
      // The mapping is rebuilt from scratch each time, so rows whose path is blank drop out of it.
      settings.ResponseMapping = new Dictionary<Guid, string>();
      foreach (TreeListNode n in lstResponseMapping.Nodes) {
        var fieldId = ((Field)n[colMapField]).Id;
        if (n[colMapPath] is string path && !string.IsNullOrWhiteSpace(path))
          settings.ResponseMapping.Add(((Field)n[colMapField]).Id, path);

        var f = m_ExporterSettings.ExporterFields.FirstOrDefault(fld => fld.Id == fieldId);
        if (f != null)
          f.Value = n[colExportValue] as string;

        f = m_Fields.AllFields.FirstOrDefault(fld => fld.Id == fieldId);
        if (f != null)
          f.Value = n[colExportValue] as string;
      }
    }

    /// <summary>
    /// This is the inverse of Display(BodyContentType). For example, body index 2 with upload index
    /// 1 gives DocumentFile, and body index 1 gives Text whatever the upload index.
    /// </summary>
    BodyContentType BodyType() {
      switch (lstBody.SelectedIndex) {
        case 1:
          return BodyContentType.Text;
        case 2:
          switch (lstBodyFileUpload.SelectedIndex) {
            case 0:
              return BodyContentType.Base64Json;
            case 2:
              return BodyContentType.MultipartFormData;
            default:
              return BodyContentType.DocumentFile;
          }
        default:
          return BodyContentType.None;
      }
    }

    void btnHelp_Click(object sender, EventArgs e) {
      Process.Start("https://www.dorrenia.com/metaserver/help/export/030-150");
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out every control and attaches the event handlers. The combo item orders set
    /// here must stay aligned with the code that reads them by index: BodyType,
    /// Display(BodyContentType), the result-format switch, the InsertFormatType cast and the
    /// chunk-size byte list in Display and Save.
    /// </summary>
    void InitializeComponent() {
      components = new System.ComponentModel.Container();
      var tipDescriptionSuperTip = new SuperToolTip();
      var tipDescriptionItem = new ToolTipItem();
      var bodySuperTip = new SuperToolTip();
      var bodyItem = new ToolTipItem();
      var cachingSuperTip = new SuperToolTip();
      var cachingItem = new ToolTipItem();
      var resources = new ComponentResourceManager(typeof(RequestDialog));
      var documentFirstSuperTip = new SuperToolTip();
      var documentFirstItem = new ToolTipItem();
      repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
      repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
      tipDescription = new PictureEdit();
      toolTipControllerPopupMenu = new ToolTipController(components);
      txtDescription = new TextEdit();
      lblDescription = new LabelControl();
      tabCommand = new XtraTabControl();
      tabParameters = new XtraTabPage();
      lstParameters = new EvlaNia.Actions.ExportToRestApi.Controls.QueryParameterList();
      txtQueryPreviewMethod = new LabelControl();
      txtQueryPreview = new LabelControl();
      tabHeaders = new XtraTabPage();
      lstHeaders = new EvlaNia.Actions.ExportToRestApi.Controls.QueryParameterList();
      tabBody = new XtraTabPage();
      tabBodyBody = new XtraTabControl();
      tabBodyFile = new XtraTabPage();
      tabBodyUpload = new XtraTabControl();
      tabBodyMultipart = new XtraTabPage();
      txtBodyMultipartFileName = new EvlaNia.Controls.Formula();
      barManagerPopupMenu = new BarManager(components);
      barDockControlTop = new BarDockControl();
      barDockControlBottom = new BarDockControl();
      barDockControlLeft = new BarDockControl();
      barDockControlRight = new BarDockControl();
      mnuCopy = new BarButtonItem();
      mnuPaste = new BarButtonItem();
      lblBodyMultipartFileName = new LabelControl();
      lblBodyMultipartChunkSize = new LabelControl();
      lblBodyMultipartExtra = new LabelControl();
      txtBodyMultipartFieldName = new TextEdit();
      chkBodyMultipartChunks = new CheckEdit();
      lstBodyMultipartChunkSize = new ComboBoxEdit();
      lblBodyMultipartFieldName = new LabelControl();
      lstBodyMultipartExtra = new EvlaNia.Controls.FieldAndValueList();
      tabBodyBase64 = new XtraTabPage();
      txtBodyBase64 = new EvlaNia.Controls.FormulaMultiLine();
      tabBodyRaw = new XtraTabPage();
      lblBodyFileUpload = new LabelControl();
      lstBodyFileUpload = new ComboBoxEdit();
      tabBodyNone = new XtraTabPage();
      tabBodyText = new XtraTabPage();
      txtBodyContent = new EvlaNia.Controls.FormulaMultiLine();
      lblBodyContentType = new LabelControl();
      lstBodyContentType = new ComboBoxEdit();
      lblBody = new LabelControl();
      lstBody = new ComboBoxEdit();
      pictureEdit2 = new PictureEdit();
      tabBodyInsert = new XtraTabPage();
      lblBodyInsertField = new LabelControl();
      lstBodyInsertField = new ComboBoxEdit();
      lblBodyInsertFormat = new LabelControl();
      lstBodyInsertFormat = new ComboBoxEdit();
      txtBodyInsertText = new EvlaNia.Controls.FormulaMultiLine();
      tabSettings = new XtraTabPage();
      chkCommandEnabled = new CheckEdit();
      tabResponse = new XtraTabPage();
      lstMapping = new TreeList();
      treeListColumn6 = new TreeListColumn();
      treeListColumn7 = new TreeListColumn();
      repositoryItemCheckEdit2 = new RepositoryItemCheckEdit();
      treeListColumn8 = new TreeListColumn();
      treeListColumn9 = new TreeListColumn();
      repositoryItemButtonEdit2 = new RepositoryItemButtonEdit();
      treeListColumn10 = new TreeListColumn();
      repositoryItemPictureEdit2 = new RepositoryItemPictureEdit();
      btnMappingAddOAuth2 = new SimpleButton();
      btnMappingAdd = new SimpleButton();
      btnMappingDelete = new SimpleButton();
      pictureEdit1 = new PictureEdit();
      txtResponseCacheDuration = new SpinEdit();
      lblResponseCacheHours = new LabelControl();
      txtTimeout = new SpinEdit();
      chkResponseCaching = new CheckEdit();
      lblResponseCacheDuration = new LabelControl();
      lblSeconds = new LabelControl();
      lblTimeout = new LabelControl();
      lblUrl = new LabelControl();
      lblMethod = new LabelControl();
      lstMethod = new ComboBoxEdit();
      popupMenuSettings = new PopupMenu(components);
      btnHelp = new SimpleButton();
      btnSettings = new DropDownButton();
      btnCancel = new SimpleButton();
      btnOK = new SimpleButton();
      toolTipController = new ToolTipController(components);
      splitResult = new SplitContainerControl();
      grpFields = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
      lstUrl = new EvlaNia.Controls.Formula();
      txtRetryCount = new SpinEdit();
      lblRetreCount = new LabelControl();
      txtRetryDelay = new SpinEdit();
      lblRetrySeconds = new LabelControl();
      lblRetryDelay = new LabelControl();
      btnTest = new SimpleButton();
      grpResult = new EvlaNia.Controls.CbGroupControl.CbGroupControl();
      splitMap = new SplitContainerControl();
      tabResultSettings = new XtraTabControl();
      tabResultBody = new XtraTabPage();
      lblResultFormat = new LabelControl();
      tabResult = new XtraTabControl();
      tabResultRaw = new XtraTabPage();
      txtResult = new MemoEdit();
      tabResultTree = new XtraTabPage();
      lstResultTree = new TreeList();
      colTreeProperty = new TreeListColumn();
      colTreeValue = new TreeListColumn();
      colTreePath = new TreeListColumn();
      tabResultHtml = new XtraTabPage();
      lstResultHtml = new HtmlContentControl();
      txtResultHtmlBorder = new MemoEdit();
      lstResultFormat = new ComboBoxEdit();
      tabResultHeaders = new XtraTabPage();
      lstResultHeaders = new TreeList();
      colHeaderNumber = new TreeListColumn();
      colHeader = new TreeListColumn();
      colHeaderValue = new TreeListColumn();
      tabResultCookies = new XtraTabPage();
      lstResultCookies = new TreeList();
      colCookieNumber = new TreeListColumn();
      colCookie = new TreeListColumn();
      colCookieValue = new TreeListColumn();
      btnMapValue = new DropDownButton();
      popupMenuMapValue = new PopupMenu(components);
      lstResponseMapping = new TreeList();
      colMapField = new TreeListColumn();
      colMapPath = new TreeListColumn();
      colExportValue = new TreeListColumn();
      txtSize = new TextEdit();
      txtTime = new TextEdit();
      txtStatus = new TextEdit();
      btnDocumentFirstLarge = new SimpleButton();
      ((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
      ((ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
      ((ISupportInitialize)tipDescription.Properties).BeginInit();
      ((ISupportInitialize)txtDescription.Properties).BeginInit();
      ((ISupportInitialize)tabCommand).BeginInit();
      tabCommand.SuspendLayout();
      tabParameters.SuspendLayout();
      tabHeaders.SuspendLayout();
      tabBody.SuspendLayout();
      ((ISupportInitialize)tabBodyBody).BeginInit();
      tabBodyBody.SuspendLayout();
      tabBodyFile.SuspendLayout();
      ((ISupportInitialize)tabBodyUpload).BeginInit();
      tabBodyUpload.SuspendLayout();
      tabBodyMultipart.SuspendLayout();
      ((ISupportInitialize)barManagerPopupMenu).BeginInit();
      ((ISupportInitialize)txtBodyMultipartFieldName.Properties).BeginInit();
      ((ISupportInitialize)chkBodyMultipartChunks.Properties).BeginInit();
      ((ISupportInitialize)lstBodyMultipartChunkSize.Properties).BeginInit();
      tabBodyBase64.SuspendLayout();
      ((ISupportInitialize)lstBodyFileUpload.Properties).BeginInit();
      tabBodyText.SuspendLayout();
      ((ISupportInitialize)lstBodyContentType.Properties).BeginInit();
      ((ISupportInitialize)lstBody.Properties).BeginInit();
      ((ISupportInitialize)pictureEdit2.Properties).BeginInit();
      tabBodyInsert.SuspendLayout();
      ((ISupportInitialize)lstBodyInsertField.Properties).BeginInit();
      ((ISupportInitialize)lstBodyInsertFormat.Properties).BeginInit();
      tabSettings.SuspendLayout();
      ((ISupportInitialize)chkCommandEnabled.Properties).BeginInit();
      tabResponse.SuspendLayout();
      ((ISupportInitialize)lstMapping).BeginInit();
      ((ISupportInitialize)repositoryItemCheckEdit2).BeginInit();
      ((ISupportInitialize)repositoryItemButtonEdit2).BeginInit();
      ((ISupportInitialize)repositoryItemPictureEdit2).BeginInit();
      ((ISupportInitialize)pictureEdit1.Properties).BeginInit();
      ((ISupportInitialize)txtResponseCacheDuration.Properties).BeginInit();
      ((ISupportInitialize)txtTimeout.Properties).BeginInit();
      ((ISupportInitialize)chkResponseCaching.Properties).BeginInit();
      ((ISupportInitialize)lstMethod.Properties).BeginInit();
      ((ISupportInitialize)popupMenuSettings).BeginInit();
      ((ISupportInitialize)splitResult).BeginInit();
      ((ISupportInitialize)splitResult.Panel1).BeginInit();
      splitResult.Panel1.SuspendLayout();
      ((ISupportInitialize)splitResult.Panel2).BeginInit();
      splitResult.Panel2.SuspendLayout();
      splitResult.SuspendLayout();
      ((ISupportInitialize)grpFields).BeginInit();
      grpFields.SuspendLayout();
      ((ISupportInitialize)txtRetryCount.Properties).BeginInit();
      ((ISupportInitialize)txtRetryDelay.Properties).BeginInit();
      ((ISupportInitialize)grpResult).BeginInit();
      grpResult.SuspendLayout();
      ((ISupportInitialize)splitMap).BeginInit();
      ((ISupportInitialize)splitMap.Panel1).BeginInit();
      splitMap.Panel1.SuspendLayout();
      ((ISupportInitialize)splitMap.Panel2).BeginInit();
      splitMap.Panel2.SuspendLayout();
      splitMap.SuspendLayout();
      ((ISupportInitialize)tabResultSettings).BeginInit();
      tabResultSettings.SuspendLayout();
      tabResultBody.SuspendLayout();
      ((ISupportInitialize)tabResult).BeginInit();
      tabResult.SuspendLayout();
      tabResultRaw.SuspendLayout();
      ((ISupportInitialize)txtResult.Properties).BeginInit();
      tabResultTree.SuspendLayout();
      ((ISupportInitialize)lstResultTree).BeginInit();
      tabResultHtml.SuspendLayout();
      ((ISupportInitialize)lstResultHtml).BeginInit();
      ((ISupportInitialize)txtResultHtmlBorder.Properties).BeginInit();
      ((ISupportInitialize)lstResultFormat.Properties).BeginInit();
      tabResultHeaders.SuspendLayout();
      ((ISupportInitialize)lstResultHeaders).BeginInit();
      tabResultCookies.SuspendLayout();
      ((ISupportInitialize)lstResultCookies).BeginInit();
      ((ISupportInitialize)popupMenuMapValue).BeginInit();
      ((ISupportInitialize)lstResponseMapping).BeginInit();
      ((ISupportInitialize)txtSize.Properties).BeginInit();
      ((ISupportInitialize)txtTime.Properties).BeginInit();
      ((ISupportInitialize)txtStatus.Properties).BeginInit();
      SuspendLayout();

      repositoryItemCheckEdit1.AutoHeight = false;
      repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";

      repositoryItemButtonEdit1.AutoHeight = false;
      repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Ellipsis) });
      repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";

      tipDescription.Cursor = Cursors.Default;
      tipDescription.EditValue = EvlaNia.Properties.Resources.Info;
      tipDescription.Location = new Point(80, 18);
      tipDescription.Name = "tipDescription";
      tipDescription.Properties.AllowFocused = false;
      tipDescription.Properties.Appearance.BackColor = Color.Transparent;
      tipDescription.Properties.Appearance.Options.UseBackColor = true;
      tipDescription.Properties.BorderStyle = BorderStyles.NoBorder;
      tipDescription.Size = new Size(24, 24);
      tipDescriptionItem.Text = "Describe the purpose of the command here (optional). ";
      tipDescriptionSuperTip.Items.Add(tipDescriptionItem);
      tipDescription.SuperTip = tipDescriptionSuperTip;
      tipDescription.TabIndex = 1;
      tipDescription.ToolTipController = toolTipControllerPopupMenu;

      toolTipControllerPopupMenu.AutoPopDelay = 20000;
      toolTipControllerPopupMenu.KeepWhileHovered = true;

      txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      txtDescription.Location = new Point(110, 20);
      txtDescription.Name = "txtDescription";
      txtDescription.Size = new Size(495, 20);
      txtDescription.TabIndex = 2;

      lblDescription.Location = new Point(9, 23);
      lblDescription.Name = "lblDescription";
      lblDescription.Size = new Size(57, 13);
      lblDescription.TabIndex = 0;
      lblDescription.Text = "Description:";

      tabCommand.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      tabCommand.Location = new Point(9, 100);
      tabCommand.Name = "tabCommand";
      tabCommand.SelectedTabPage = tabParameters;
      tabCommand.ShowHeaderFocus = DefaultBoolean.True;
      tabCommand.Size = new Size(692, 244);
      tabCommand.TabIndex = 13;
      tabCommand.TabPages.AddRange(new XtraTabPage[] { tabParameters, tabHeaders, tabBody, tabBodyInsert, tabSettings, tabResponse });

      tabParameters.Controls.Add(lstParameters);
      tabParameters.Controls.Add(txtQueryPreviewMethod);
      tabParameters.Controls.Add(txtQueryPreview);
      tabParameters.Name = "tabParameters";
      tabParameters.Size = new Size(690, 219);
      tabParameters.Text = "Parameters";

      lstParameters.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      lstParameters.Caption = "Name";
      lstParameters.Evaluator = null;
      lstParameters.Location = new Point(6, 6);
      lstParameters.Name = "lstParameters";
      lstParameters.Parameters = new QueryParameter[0];
      lstParameters.Size = new Size(678, 168);
      lstParameters.TabIndex = 0;
      lstParameters.ValueChanging += new EvlaNia.Actions.ExportToRestApi.Controls.QueryParametersChangedEventHandler(lstParameters_ValueChanging);

      txtQueryPreviewMethod.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      txtQueryPreviewMethod.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
      txtQueryPreviewMethod.Appearance.Options.UseFont = true;
      txtQueryPreviewMethod.Appearance.Options.UseTextOptions = true;
      txtQueryPreviewMethod.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      txtQueryPreviewMethod.Appearance.TextOptions.VAlignment = VertAlignment.Top;
      txtQueryPreviewMethod.AutoSizeMode = LabelAutoSizeMode.None;
      txtQueryPreviewMethod.Location = new Point(6, 180);
      txtQueryPreviewMethod.Name = "txtQueryPreviewMethod";
      txtQueryPreviewMethod.Size = new Size(59, 38);
      txtQueryPreviewMethod.TabIndex = 1;
      txtQueryPreviewMethod.Tag = "";
      txtQueryPreviewMethod.UseMnemonic = false;

      txtQueryPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      txtQueryPreview.Appearance.Options.UseTextOptions = true;
      txtQueryPreview.Appearance.TextOptions.VAlignment = VertAlignment.Top;
      txtQueryPreview.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
      txtQueryPreview.AutoSizeMode = LabelAutoSizeMode.None;
      txtQueryPreview.Location = new Point(71, 180);
      txtQueryPreview.Name = "txtQueryPreview";
      txtQueryPreview.Size = new Size(612, 38);
      txtQueryPreview.TabIndex = 2;
      txtQueryPreview.Tag = "";
      txtQueryPreview.UseMnemonic = false;

      tabHeaders.Controls.Add(lstHeaders);
      tabHeaders.Name = "tabHeaders";
      tabHeaders.Size = new Size(690, 219);
      tabHeaders.Text = "Headers";

      lstHeaders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      lstHeaders.Caption = "Name";
      lstHeaders.CommonHeaders = true;
      lstHeaders.Evaluator = null;
      lstHeaders.Location = new Point(6, 6);
      lstHeaders.Name = "lstHeaders";
      lstHeaders.Parameters = new QueryParameter[0];
      lstHeaders.Size = new Size(678, 207);
      lstHeaders.TabIndex = 4;

      tabBody.Controls.Add(tabBodyBody);
      tabBody.Controls.Add(lblBody);
      tabBody.Controls.Add(lstBody);
      tabBody.Controls.Add(pictureEdit2);
      tabBody.Name = "tabBody";
      tabBody.Size = new Size(690, 219);
      tabBody.Text = "Body";

      tabBodyBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      tabBodyBody.BorderStyle = BorderStyles.NoBorder;
      tabBodyBody.BorderStylePage = BorderStyles.NoBorder;
      tabBodyBody.Location = new Point(0, 26);
      tabBodyBody.Name = "tabBodyBody";
      tabBodyBody.SelectedTabPage = tabBodyFile;
      tabBodyBody.ShowHeaderFocus = DefaultBoolean.True;
      tabBodyBody.Size = new Size(690, 193);
      tabBodyBody.TabIndex = 3;
      tabBodyBody.TabPages.AddRange(new XtraTabPage[] { tabBodyNone, tabBodyText, tabBodyFile });

      tabBodyFile.Controls.Add(tabBodyUpload);
      tabBodyFile.Controls.Add(lblBodyFileUpload);
      tabBodyFile.Controls.Add(lstBodyFileUpload);
      tabBodyFile.Name = "tabBodyFile";
      tabBodyFile.Size = new Size(688, 168);
      tabBodyFile.Text = "File";
      tabBodyFile.Paint += new PaintEventHandler(tabBodyFile_Paint);

      tabBodyUpload.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      tabBodyUpload.BorderStyle = BorderStyles.NoBorder;
      tabBodyUpload.BorderStylePage = BorderStyles.NoBorder;
      tabBodyUpload.Location = new Point(0, 26);
      tabBodyUpload.Name = "tabBodyUpload";
      tabBodyUpload.SelectedTabPage = tabBodyMultipart;
      tabBodyUpload.ShowHeaderFocus = DefaultBoolean.True;
      tabBodyUpload.Size = new Size(690, 143);
      tabBodyUpload.TabIndex = 2;
      tabBodyUpload.TabPages.AddRange(new XtraTabPage[] { tabBodyBase64, tabBodyRaw, tabBodyMultipart });

      tabBodyMultipart.Controls.Add(txtBodyMultipartFileName);
      tabBodyMultipart.Controls.Add(lblBodyMultipartFileName);
      tabBodyMultipart.Controls.Add(lblBodyMultipartChunkSize);
      tabBodyMultipart.Controls.Add(lblBodyMultipartExtra);
      tabBodyMultipart.Controls.Add(txtBodyMultipartFieldName);
      tabBodyMultipart.Controls.Add(chkBodyMultipartChunks);
      tabBodyMultipart.Controls.Add(lstBodyMultipartChunkSize);
      tabBodyMultipart.Controls.Add(lblBodyMultipartFieldName);
      tabBodyMultipart.Controls.Add(lstBodyMultipartExtra);
      tabBodyMultipart.Name = "tabBodyMultipart";
      tabBodyMultipart.Size = new Size(688, 118);
      tabBodyMultipart.Text = "Multipart";
      tabBodyMultipart.Paint += new PaintEventHandler(tabBodyMultipart_Paint);

      txtBodyMultipartFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      txtBodyMultipartFileName.Evaluator = null;
      txtBodyMultipartFileName.Location = new Point(100, 32);
      txtBodyMultipartFileName.Manager = barManagerPopupMenu;
      txtBodyMultipartFileName.Name = "txtBodyMultipartFileName";
      txtBodyMultipartFileName.PreviewPrefix = "";
      txtBodyMultipartFileName.Size = new Size(489, 20);
      txtBodyMultipartFileName.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
      txtBodyMultipartFileName.TabIndex = 3;
      txtBodyMultipartFileName.Value = new string[0];

      barManagerPopupMenu.DockControls.Add(barDockControlTop);
      barManagerPopupMenu.DockControls.Add(barDockControlBottom);
      barManagerPopupMenu.DockControls.Add(barDockControlLeft);
      barManagerPopupMenu.DockControls.Add(barDockControlRight);
      barManagerPopupMenu.Form = this;
      barManagerPopupMenu.Items.AddRange(new BarItem[] { mnuCopy, mnuPaste });
      barManagerPopupMenu.MaxItemId = 14;
      barManagerPopupMenu.ToolTipController = toolTipControllerPopupMenu;

      barDockControlTop.CausesValidation = false;
      barDockControlTop.Dock = DockStyle.Top;
      barDockControlTop.Location = new Point(0, 0);
      barDockControlTop.Manager = barManagerPopupMenu;
      barDockControlTop.Size = new Size(734, 0);

      barDockControlBottom.CausesValidation = false;
      barDockControlBottom.Dock = DockStyle.Bottom;
      barDockControlBottom.Location = new Point(0, 611);
      barDockControlBottom.Manager = barManagerPopupMenu;
      barDockControlBottom.Size = new Size(734, 0);

      barDockControlLeft.CausesValidation = false;
      barDockControlLeft.Dock = DockStyle.Left;
      barDockControlLeft.Location = new Point(0, 0);
      barDockControlLeft.Manager = barManagerPopupMenu;
      barDockControlLeft.Size = new Size(0, 611);

      barDockControlRight.CausesValidation = false;
      barDockControlRight.Dock = DockStyle.Right;
      barDockControlRight.Location = new Point(734, 0);
      barDockControlRight.Manager = barManagerPopupMenu;
      barDockControlRight.Size = new Size(0, 611);

      mnuCopy.Caption = "Copy";
      mnuCopy.Id = 0;
      mnuCopy.Name = "mnuCopy";
      mnuCopy.ItemClick += new ItemClickEventHandler(mnuCopy_ItemClick);

      mnuPaste.Caption = "Paste";
      mnuPaste.Id = 1;
      mnuPaste.Name = "mnuPaste";
      mnuPaste.ItemClick += new ItemClickEventHandler(mnuPaste_ItemClick);

      lblBodyMultipartFileName.Location = new Point(9, 35);
      lblBodyMultipartFileName.Name = "lblBodyMultipartFileName";
      lblBodyMultipartFileName.Size = new Size(49, 13);
      lblBodyMultipartFileName.TabIndex = 2;
      lblBodyMultipartFileName.Text = "File name:";

      lblBodyMultipartChunkSize.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      lblBodyMultipartChunkSize.Location = new Point(237, 94);
      lblBodyMultipartChunkSize.Name = "lblBodyMultipartChunkSize";
      lblBodyMultipartChunkSize.Size = new Size(55, 13);
      lblBodyMultipartChunkSize.TabIndex = 7;
      lblBodyMultipartChunkSize.Text = "Chunk size:";

      lblBodyMultipartExtra.Location = new Point(9, 60);
      lblBodyMultipartExtra.Name = "lblBodyMultipartExtra";
      lblBodyMultipartExtra.Size = new Size(83, 13);
      lblBodyMultipartExtra.TabIndex = 4;
      lblBodyMultipartExtra.Text = "Extra form fields:";

      txtBodyMultipartFieldName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      txtBodyMultipartFieldName.Location = new Point(100, 6);
      txtBodyMultipartFieldName.Name = "txtBodyMultipartFieldName";
      txtBodyMultipartFieldName.Size = new Size(489, 20);
      txtBodyMultipartFieldName.TabIndex = 1;

      chkBodyMultipartChunks.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      chkBodyMultipartChunks.Location = new Point(99, 91);
      chkBodyMultipartChunks.Name = "chkBodyMultipartChunks";
      chkBodyMultipartChunks.Properties.Caption = "Upload file in chunks";
      chkBodyMultipartChunks.Size = new Size(130, 19);
      chkBodyMultipartChunks.TabIndex = 6;

      lstBodyMultipartChunkSize.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      lstBodyMultipartChunkSize.Location = new Point(298, 91);
      lstBodyMultipartChunkSize.Name = "lstBodyMultipartChunkSize";
      lstBodyMultipartChunkSize.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      lstBodyMultipartChunkSize.Properties.DropDownRows = 15;
      lstBodyMultipartChunkSize.Properties.Items.AddRange(new object[] { "64 KB", "128 KB", "256 KB", "512 KB", "1 MB", "2 MB", "4 MB" });
      lstBodyMultipartChunkSize.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      lstBodyMultipartChunkSize.Size = new Size(90, 20);
      lstBodyMultipartChunkSize.TabIndex = 8;

      lblBodyMultipartFieldName.Location = new Point(9, 9);
      lblBodyMultipartFieldName.Name = "lblBodyMultipartFieldName";
      lblBodyMultipartFieldName.Size = new Size(72, 13);
      lblBodyMultipartFieldName.TabIndex = 0;
      lblBodyMultipartFieldName.Text = "File field name:";

      lstBodyMultipartExtra.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      lstBodyMultipartExtra.Caption = "Name";
      lstBodyMultipartExtra.Evaluator = null;
      lstBodyMultipartExtra.Fields = new FieldAndValue[0];
      lstBodyMultipartExtra.Location = new Point(100, 58);
      lstBodyMultipartExtra.Name = "lstBodyMultipartExtra";
      lstBodyMultipartExtra.Size = new Size(578, 28);
      lstBodyMultipartExtra.TabIndex = 5;
      lstBodyMultipartExtra.Paint += new PaintEventHandler(lstBodyMultipartExtra_Paint);

      tabBodyBase64.Appearance.PageClient.BackColor = Color.Turquoise;
      tabBodyBase64.Appearance.PageClient.Options.UseBackColor = true;
      tabBodyBase64.Controls.Add(txtBodyBase64);
      tabBodyBase64.Name = "tabBodyBase64";
      tabBodyBase64.Size = new Size(688, 118);
      tabBodyBase64.Text = "Base64";
      tabBodyBase64.Paint += new PaintEventHandler(tabBodyBase64_Paint);

      txtBodyBase64.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      txtBodyBase64.Evaluator = null;
      txtBodyBase64.Location = new Point(9, 6);
      txtBodyBase64.Manager = barManagerPopupMenu;
      txtBodyBase64.Name = "txtBodyBase64";
      txtBodyBase64.PreviewPrefix = "";
      txtBodyBase64.Size = new Size(670, 103);
      txtBodyBase64.TabIndex = 23;
      txtBodyBase64.Value = new string[0];

      tabBodyRaw.Name = "tabBodyRaw";
      tabBodyRaw.Size = new Size(688, 118);
      tabBodyRaw.Text = "Raw";
      tabBodyRaw.Paint += new PaintEventHandler(tabBodyRaw_Paint);

      lblBodyFileUpload.Location = new Point(9, 9);
      lblBodyFileUpload.Name = "lblBodyFileUpload";
      lblBodyFileUpload.Size = new Size(76, 13);
      lblBodyFileUpload.TabIndex = 0;
      lblBodyFileUpload.Text = "Upload method:";

      lstBodyFileUpload.EditValue = "Base64";
      lstBodyFileUpload.Location = new Point(100, 6);
      lstBodyFileUpload.Name = "lstBodyFileUpload";
      lstBodyFileUpload.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      lstBodyFileUpload.Properties.DropDownRows = 15;
      lstBodyFileUpload.Properties.Items.AddRange(new object[] { "Base64 in JSON body", "Raw file", "Multipart form" });
      lstBodyFileUpload.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      lstBodyFileUpload.Size = new Size(220, 20);
      lstBodyFileUpload.TabIndex = 1;
      lstBodyFileUpload.SelectedIndexChanged += new EventHandler(lstBodyFileUpload_SelectedIndexChanged);

      tabBodyNone.Name = "tabBodyNone";
      tabBodyNone.Size = new Size(688, 168);
      tabBodyNone.Text = "None";
      tabBodyNone.Paint += new PaintEventHandler(tabBodyNone_Paint);

      tabBodyText.Appearance.PageClient.BackColor = Color.Turquoise;
      tabBodyText.Appearance.PageClient.Options.UseBackColor = true;
      tabBodyText.Controls.Add(txtBodyContent);
      tabBodyText.Controls.Add(lblBodyContentType);
      tabBodyText.Controls.Add(lstBodyContentType);
      tabBodyText.Name = "tabBodyText";
      tabBodyText.Size = new Size(688, 168);
      tabBodyText.Text = "Text";
      tabBodyText.Paint += new PaintEventHandler(tabBodyText_Paint);

      txtBodyContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      txtBodyContent.Evaluator = null;
      txtBodyContent.Location = new Point(9, 32);
      txtBodyContent.Manager = barManagerPopupMenu;
      txtBodyContent.Name = "txtBodyContent";
      txtBodyContent.PreviewPrefix = "";
      txtBodyContent.Size = new Size(670, 127);
      txtBodyContent.TabIndex = 2;
      txtBodyContent.Value = new string[0];

      lblBodyContentType.Location = new Point(9, 9);
      lblBodyContentType.Name = "lblBodyContentType";
      lblBodyContentType.Size = new Size(68, 13);
      lblBodyContentType.TabIndex = 0;
      lblBodyContentType.Text = "Content type:";

      lstBodyContentType.EditValue = "application/json";
      lstBodyContentType.Location = new Point(100, 6);
      lstBodyContentType.Name = "lstBodyContentType";
      lstBodyContentType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      lstBodyContentType.Properties.DropDownRows = 15;
      lstBodyContentType.Properties.Items.AddRange(new object[] { "application/json", "application/xml", "application/x-www-form-urlencoded", "text/plain", "text/xml" });
      lstBodyContentType.Size = new Size(220, 20);
      lstBodyContentType.TabIndex = 1;

      lblBody.Location = new Point(9, 9);
      lblBody.Name = "lblBody";
      lblBody.Size = new Size(28, 13);
      lblBody.TabIndex = 0;
      lblBody.Text = "Body:";

      lstBody.EditValue = "Text";
      lstBody.Location = new Point(100, 6);
      lstBody.Name = "lstBody";
      lstBody.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      lstBody.Properties.DropDownRows = 15;
      lstBody.Properties.Items.AddRange(new object[] { "None", "Text (JSON, XML...)", "A file" });
      lstBody.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      lstBody.Size = new Size(150, 20);
      lstBody.TabIndex = 2;
      lstBody.SelectedIndexChanged += new EventHandler(lstBody_SelectedIndexChanged);

      pictureEdit2.Cursor = Cursors.Default;
      pictureEdit2.EditValue = EvlaNia.Properties.Resources.Info;
      pictureEdit2.Location = new Point(70, 4);
      pictureEdit2.Name = "pictureEdit2";
      pictureEdit2.Properties.AllowFocused = false;
      pictureEdit2.Properties.Appearance.BackColor = Color.Transparent;
      pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
      pictureEdit2.Properties.BorderStyle = BorderStyles.NoBorder;
      pictureEdit2.Size = new Size(24, 24);
      bodyItem.Text = "None is typically used for GET or DELETE requests.\r\n";
      bodySuperTip.Items.Add(bodyItem);
      pictureEdit2.SuperTip = bodySuperTip;
      pictureEdit2.TabIndex = 1;
      pictureEdit2.ToolTipController = toolTipControllerPopupMenu;

      tabBodyInsert.Controls.Add(lblBodyInsertField);
      tabBodyInsert.Controls.Add(lstBodyInsertField);
      tabBodyInsert.Controls.Add(lblBodyInsertFormat);
      tabBodyInsert.Controls.Add(lstBodyInsertFormat);
      tabBodyInsert.Controls.Add(txtBodyInsertText);
      tabBodyInsert.Name = "tabBodyInsert";
      tabBodyInsert.Size = new Size(690, 219);
      tabBodyInsert.Text = "Body Insert";

      lblBodyInsertField.Enabled = false;
      lblBodyInsertField.Location = new Point(284, 9);
      lblBodyInsertField.Name = "lblBodyInsertField";
      lblBodyInsertField.Size = new Size(71, 13);
      lblBodyInsertField.TabIndex = 0;
      lblBodyInsertField.Text = "Exporter Field:";
      lblBodyInsertField.Visible = false;

      lstBodyInsertField.EditValue = "";
      lstBodyInsertField.Enabled = false;
      lstBodyInsertField.Location = new Point(375, 6);
      lstBodyInsertField.Name = "lstBodyInsertField";
      lstBodyInsertField.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      lstBodyInsertField.Properties.DropDownRows = 15;
      lstBodyInsertField.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      lstBodyInsertField.Size = new Size(150, 20);
      lstBodyInsertField.TabIndex = 1;
      lstBodyInsertField.Visible = false;

      lblBodyInsertFormat.Location = new Point(9, 9);
      lblBodyInsertFormat.Name = "lblBodyInsertFormat";
      lblBodyInsertFormat.Size = new Size(38, 13);
      lblBodyInsertFormat.TabIndex = 2;
      lblBodyInsertFormat.Text = "Format:";

      lstBodyInsertFormat.EditValue = "JSON";
      lstBodyInsertFormat.Location = new Point(100, 6);
      lstBodyInsertFormat.Name = "lstBodyInsertFormat";
      lstBodyInsertFormat.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      lstBodyInsertFormat.Properties.DropDownRows = 15;
      lstBodyInsertFormat.Properties.Items.AddRange(new object[] { "JSON", "XML", "Base64" });
      lstBodyInsertFormat.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      lstBodyInsertFormat.Size = new Size(150, 20);
      lstBodyInsertFormat.TabIndex = 3;

      txtBodyInsertText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      txtBodyInsertText.Evaluator = null;
      txtBodyInsertText.Location = new Point(6, 32);
      txtBodyInsertText.Manager = barManagerPopupMenu;
      txtBodyInsertText.Name = "txtBodyInsertText";
      txtBodyInsertText.PreviewPrefix = "";
      txtBodyInsertText.Size = new Size(678, 181);
      txtBodyInsertText.TabIndex = 4;
      txtBodyInsertText.Value = new string[0];

      tabSettings.Controls.Add(chkCommandEnabled);
      tabSettings.Name = "tabSettings";
      tabSettings.PageVisible = false;
      tabSettings.Size = new Size(690, 219);
      tabSettings.Text = "Settings";

      chkCommandEnabled.Location = new Point(99, 58);
      chkCommandEnabled.Name = "chkCommandEnabled";
      chkCommandEnabled.Properties.BorderStyle = BorderStyles.Default;
      chkCommandEnabled.Properties.Caption = "Command enabled";
      chkCommandEnabled.Size = new Size(121, 19);
      chkCommandEnabled.TabIndex = 3;
      chkCommandEnabled.Visible = false;

      tabResponse.Controls.Add(lstMapping);
      tabResponse.Controls.Add(btnMappingAddOAuth2);
      tabResponse.Controls.Add(btnMappingAdd);
      tabResponse.Controls.Add(btnMappingDelete);
      tabResponse.Name = "tabResponse";
      tabResponse.PageVisible = false;
      tabResponse.Size = new Size(690, 219);
      tabResponse.Text = "Response Mapping";

      lstMapping.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      lstMapping.Columns.AddRange(new TreeListColumn[] { treeListColumn6, treeListColumn7, treeListColumn8, treeListColumn9, treeListColumn10 });
      lstMapping.Location = new Point(6, 6);
      lstMapping.Name = "lstMapping";
      lstMapping.OptionsBehavior.EditingMode = TreeListEditingMode.Inplace;
      lstMapping.OptionsClipboard.AllowCopy = DefaultBoolean.True;
      lstMapping.OptionsClipboard.CopyNodeHierarchy = DefaultBoolean.True;
      lstMapping.OptionsMenu.EnableColumnMenu = false;
      lstMapping.OptionsNavigation.UseTabKey = false;
      lstMapping.OptionsSelection.EnableAppearanceFocusedCell = false;
      lstMapping.OptionsSelection.MultiSelect = true;
      lstMapping.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
      lstMapping.OptionsView.ShowIndicator = false;
      lstMapping.OptionsView.ShowRoot = false;
      lstMapping.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckEdit2, repositoryItemPictureEdit2, repositoryItemButtonEdit2 });
      lstMapping.Size = new Size(589, 187);
      lstMapping.TabIndex = 0;

      treeListColumn6.AppearanceCell.Options.UseTextOptions = true;
      treeListColumn6.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
      treeListColumn6.Name = "treeListColumn6";
      treeListColumn6.OptionsColumn.AllowEdit = false;
      treeListColumn6.OptionsColumn.AllowFocus = false;
      treeListColumn6.OptionsColumn.AllowMove = false;
      treeListColumn6.OptionsColumn.AllowSort = false;
      treeListColumn6.OptionsColumn.FixedWidth = true;
      treeListColumn6.OptionsColumn.ReadOnly = true;
      treeListColumn6.OptionsFilter.AllowFilter = false;
      treeListColumn6.Visible = true;
      treeListColumn6.VisibleIndex = 0;
      treeListColumn6.Width = 30;

      treeListColumn7.ColumnEdit = repositoryItemCheckEdit2;
      treeListColumn7.FieldNameSort = "Use parameters";
      treeListColumn7.Name = "treeListColumn7";
      treeListColumn7.OptionsColumn.AllowMove = false;
      treeListColumn7.OptionsColumn.AllowSort = false;
      treeListColumn7.OptionsColumn.FixedWidth = true;
      treeListColumn7.OptionsFilter.AllowFilter = false;
      treeListColumn7.Visible = true;
      treeListColumn7.VisibleIndex = 1;
      treeListColumn7.Width = 20;

      repositoryItemCheckEdit2.AutoHeight = false;
      repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";

      treeListColumn8.FieldName = "Description";
      treeListColumn8.Name = "treeListColumn8";
      treeListColumn8.OptionsColumn.AllowMove = false;
      treeListColumn8.OptionsColumn.AllowSort = false;
      treeListColumn8.Visible = true;
      treeListColumn8.VisibleIndex = 2;
      treeListColumn8.Width = 150;

      treeListColumn9.ColumnEdit = repositoryItemButtonEdit2;
      treeListColumn9.FieldName = "Key";
      treeListColumn9.Name = "treeListColumn9";
      treeListColumn9.OptionsColumn.AllowMove = false;
      treeListColumn9.OptionsColumn.AllowSort = false;
      treeListColumn9.OptionsFilter.AllowFilter = false;
      treeListColumn9.Visible = true;
      treeListColumn9.VisibleIndex = 3;
      treeListColumn9.Width = 130;

      repositoryItemButtonEdit2.AutoHeight = false;
      repositoryItemButtonEdit2.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Ellipsis) });
      repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";

      treeListColumn10.ColumnEdit = repositoryItemButtonEdit2;
      treeListColumn10.FieldName = "Value";
      treeListColumn10.Name = "treeListColumn10";
      treeListColumn10.OptionsColumn.AllowMove = false;
      treeListColumn10.OptionsColumn.AllowSort = false;
      treeListColumn10.Visible = true;
      treeListColumn10.VisibleIndex = 4;
      treeListColumn10.Width = 215;

      repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
      repositoryItemPictureEdit2.NullText = " ";
      repositoryItemPictureEdit2.ReadOnly = true;

      btnMappingAddOAuth2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      btnMappingAddOAuth2.Appearance.Options.UseTextOptions = true;
      btnMappingAddOAuth2.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
      btnMappingAddOAuth2.Enabled = false;
      btnMappingAddOAuth2.Location = new Point(609, 64);
      btnMappingAddOAuth2.Name = "btnMappingAddOAuth2";
      btnMappingAddOAuth2.Size = new Size(75, 36);
      btnMappingAddOAuth2.TabIndex = 2;
      btnMappingAddOAuth2.Text = "Add OAuth2 Token";

      btnMappingAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      btnMappingAdd.Location = new Point(609, 6);
      btnMappingAdd.Name = "btnMappingAdd";
      btnMappingAdd.Size = new Size(75, 23);
      btnMappingAdd.TabIndex = 1;
      btnMappingAdd.Text = "Add";

      btnMappingDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      btnMappingDelete.Enabled = false;
      btnMappingDelete.Location = new Point(609, 135);
      btnMappingDelete.Name = "btnMappingDelete";
      btnMappingDelete.Size = new Size(75, 23);
      btnMappingDelete.TabIndex = 3;
      btnMappingDelete.Text = "Delete";

      pictureEdit1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      pictureEdit1.Cursor = Cursors.Default;
      pictureEdit1.EditValue = EvlaNia.Properties.Resources.Info;
      pictureEdit1.Enabled = false;
      pictureEdit1.Location = new Point(241, 348);
      pictureEdit1.Name = "pictureEdit1";
      pictureEdit1.Properties.AllowFocused = false;
      pictureEdit1.Properties.Appearance.BackColor = Color.Transparent;
      pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
      pictureEdit1.Properties.BorderStyle = BorderStyles.NoBorder;
      pictureEdit1.Size = new Size(24, 24);
      cachingItem.Text = resources.GetString("toolTipItem3.Text");
      cachingSuperTip.Items.Add(cachingItem);
      pictureEdit1.SuperTip = cachingSuperTip;
      pictureEdit1.TabIndex = 17;
      pictureEdit1.ToolTipController = toolTipControllerPopupMenu;
      pictureEdit1.Visible = false;

      txtResponseCacheDuration.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      txtResponseCacheDuration.EditValue = 1M;
      txtResponseCacheDuration.Enabled = false;
      txtResponseCacheDuration.Location = new Point(442, 350);
      txtResponseCacheDuration.Name = "txtResponseCacheDuration";
      txtResponseCacheDuration.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      txtResponseCacheDuration.Properties.DisplayFormat.FormatString = "f1";
      txtResponseCacheDuration.Properties.Increment = 0.5M;
      txtResponseCacheDuration.Properties.MaskSettings.Set("mask", "f1");
      txtResponseCacheDuration.Properties.MaxValue = 168M;
      txtResponseCacheDuration.Properties.MinValue = 0.1M;
      txtResponseCacheDuration.Size = new Size(60, 20);
      txtResponseCacheDuration.TabIndex = 20;
      txtResponseCacheDuration.Visible = false;

      lblResponseCacheHours.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      lblResponseCacheHours.Enabled = false;
      lblResponseCacheHours.Location = new Point(508, 353);
      lblResponseCacheHours.Name = "lblResponseCacheHours";
      lblResponseCacheHours.Size = new Size(27, 13);
      lblResponseCacheHours.TabIndex = 21;
      lblResponseCacheHours.Text = "hours";
      lblResponseCacheHours.Visible = false;

      txtTimeout.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      txtTimeout.EditValue = 1M;
      txtTimeout.Location = new Point(110, 350);
      txtTimeout.Name = "txtTimeout";
      txtTimeout.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      txtTimeout.Properties.MaskSettings.Set("mask", "##0");
      txtTimeout.Properties.MaxValue = 999M;
      txtTimeout.Properties.MinValue = 1M;
      txtTimeout.Size = new Size(60, 20);
      txtTimeout.TabIndex = 15;

      chkResponseCaching.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      chkResponseCaching.Enabled = false;
      chkResponseCaching.Location = new Point(270, 350);
      chkResponseCaching.Name = "chkResponseCaching";
      chkResponseCaching.Properties.BorderStyle = BorderStyles.Default;
      chkResponseCaching.Properties.Caption = "Enable caching";
      chkResponseCaching.Size = new Size(105, 19);
      chkResponseCaching.TabIndex = 18;
      chkResponseCaching.Visible = false;
      chkResponseCaching.CheckedChanged += new EventHandler(chkResponseCaching_CheckedChanged);

      lblResponseCacheDuration.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      lblResponseCacheDuration.Enabled = false;
      lblResponseCacheDuration.Location = new Point(381, 353);
      lblResponseCacheDuration.Name = "lblResponseCacheDuration";
      lblResponseCacheDuration.Size = new Size(45, 13);
      lblResponseCacheDuration.TabIndex = 19;
      lblResponseCacheDuration.Text = "Duration:";
      lblResponseCacheDuration.Visible = false;

      lblSeconds.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      lblSeconds.Location = new Point(176, 353);
      lblSeconds.Name = "lblSeconds";
      lblSeconds.Size = new Size(39, 13);
      lblSeconds.TabIndex = 16;
      lblSeconds.Text = "seconds";

      lblTimeout.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      lblTimeout.Location = new Point(9, 353);
      lblTimeout.Name = "lblTimeout";
      lblTimeout.Size = new Size(42, 13);
      lblTimeout.TabIndex = 14;
      lblTimeout.Text = "Timeout:";

      lblUrl.Location = new Point(9, 75);
      lblUrl.Name = "lblUrl";
      lblUrl.Size = new Size(17, 13);
      lblUrl.TabIndex = 11;
      lblUrl.Text = "Url:";

      lblMethod.Location = new Point(9, 49);
      lblMethod.Name = "lblMethod";
      lblMethod.Size = new Size(40, 13);
      lblMethod.TabIndex = 4;
      lblMethod.Text = "Method:";

      lstMethod.EditValue = "GET";
      lstMethod.Location = new Point(110, 46);
      lstMethod.Name = "lstMethod";
      lstMethod.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
      lstMethod.Properties.Appearance.Options.UseFont = true;
      lstMethod.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      lstMethod.Properties.DropDownRows = 15;
      lstMethod.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      lstMethod.Size = new Size(150, 20);
      lstMethod.TabIndex = 5;
      lstMethod.SelectedIndexChanged += new EventHandler(lstMethod_SelectedIndexChanged);
      lstMethod.DrawItem += new ListBoxDrawItemEventHandler(lstMethod_DrawItem);
      lstMethod.TextChanged += new EventHandler(lstMethod_TextChanged);

      popupMenuSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(mnuCopy), new LinkPersistInfo(mnuPaste) });
      popupMenuSettings.Manager = barManagerPopupMenu;
      popupMenuSettings.Name = "popupMenuSettings";
      popupMenuSettings.BeforePopup += new CancelEventHandler(popupMenuSettings_BeforePopup);

      btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btnHelp.Location = new Point(469, 576);
      btnHelp.Name = "btnHelp";
      btnHelp.Size = new Size(75, 23);
      btnHelp.TabIndex = 2;
      btnHelp.Text = "Help";
      btnHelp.Click += new EventHandler(btnHelp_Click);

      btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      btnSettings.DropDownArrowStyle = DropDownArrowStyle.Hide;
      btnSettings.DropDownControl = popupMenuSettings;
      btnSettings.Location = new Point(12, 576);
      btnSettings.Name = "btnSettings";
      btnSettings.Size = new Size(75, 23);
      btnSettings.TabIndex = 1;
      btnSettings.Text = "Settings";

      btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new Point(647, 576);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(75, 23);
      btnCancel.TabIndex = 4;
      btnCancel.Text = "Cancel";

      btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btnOK.Location = new Point(558, 576);
      btnOK.Name = "btnOK";
      btnOK.Size = new Size(75, 23);
      btnOK.TabIndex = 3;
      btnOK.Text = "OK";
      btnOK.Click += new EventHandler(btnOK_Click);

      toolTipController.AutoPopDelay = 20000;
      toolTipController.KeepWhileHovered = true;

      splitResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      splitResult.FixedPanel = SplitFixedPanel.None;
      splitResult.Horizontal = false;
      splitResult.Location = new Point(0, 0);
      splitResult.Name = "splitResult";
      splitResult.Panel1.Controls.Add(grpFields);
      splitResult.Panel1.Text = "Panel1";
      splitResult.Panel2.Controls.Add(grpResult);
      splitResult.Panel2.Text = "Panel2";
      splitResult.Size = new Size(734, 563);
      splitResult.SplitterPosition = 388;
      splitResult.TabIndex = 0;
      splitResult.Text = "splitContainerControl2";
      splitResult.SplitterMoved += new EventHandler(splitResult_SplitterMoved);

      grpFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      grpFields.Controls.Add(btnDocumentFirstLarge);
      grpFields.Controls.Add(lstUrl);
      grpFields.Controls.Add(txtRetryCount);
      grpFields.Controls.Add(pictureEdit1);
      grpFields.Controls.Add(lblRetreCount);
      grpFields.Controls.Add(txtRetryDelay);
      grpFields.Controls.Add(lblRetrySeconds);
      grpFields.Controls.Add(txtResponseCacheDuration);
      grpFields.Controls.Add(lblRetryDelay);
      grpFields.Controls.Add(btnTest);
      grpFields.Controls.Add(lblDescription);
      grpFields.Controls.Add(lblResponseCacheHours);
      grpFields.Controls.Add(txtTimeout);
      grpFields.Controls.Add(lblMethod);
      grpFields.Controls.Add(chkResponseCaching);
      grpFields.Controls.Add(lstMethod);
      grpFields.Controls.Add(lblResponseCacheDuration);
      grpFields.Controls.Add(tabCommand);
      grpFields.Controls.Add(lblSeconds);
      grpFields.Controls.Add(tipDescription);
      grpFields.Controls.Add(lblTimeout);
      grpFields.Controls.Add(txtDescription);
      grpFields.Controls.Add(lblUrl);
      grpFields.Location = new Point(12, 2);
      grpFields.Name = "grpFields";
      grpFields.Size = new Size(710, 379);
      grpFields.TabIndex = 0;

      lstUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      lstUrl.Evaluator = null;
      lstUrl.Location = new Point(110, 72);
      lstUrl.Manager = barManagerPopupMenu;
      lstUrl.Name = "lstUrl";
      lstUrl.PreviewPrefix = "";
      lstUrl.Size = new Size(495, 20);
      lstUrl.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
      lstUrl.TabIndex = 12;
      lstUrl.Value = new string[0];

      txtRetryCount.EditValue = 4M;
      txtRetryCount.Enabled = false;
      txtRetryCount.Location = new Point(334, 46);
      txtRetryCount.Name = "txtRetryCount";
      txtRetryCount.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      txtRetryCount.Properties.MaskSettings.Set("mask", "0");
      txtRetryCount.Properties.MaxValue = 9M;
      txtRetryCount.Properties.MinValue = 1M;
      txtRetryCount.Size = new Size(50, 20);
      txtRetryCount.TabIndex = 7;
      txtRetryCount.TabStop = false;
      txtRetryCount.Visible = false;

      lblRetreCount.Enabled = false;
      lblRetreCount.Location = new Point(290, 49);
      lblRetreCount.Name = "lblRetreCount";
      lblRetreCount.Size = new Size(38, 13);
      lblRetreCount.TabIndex = 6;
      lblRetreCount.Text = "Retries:";
      lblRetreCount.Visible = false;

      txtRetryDelay.EditValue = 200M;
      txtRetryDelay.Enabled = false;
      txtRetryDelay.Location = new Point(481, 46);
      txtRetryDelay.Name = "txtRetryDelay";
      txtRetryDelay.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      txtRetryDelay.Properties.MaskSettings.Set("mask", "##0");
      txtRetryDelay.Properties.MaxValue = 399M;
      txtRetryDelay.Properties.MinValue = 5M;
      txtRetryDelay.Size = new Size(50, 20);
      txtRetryDelay.TabIndex = 9;
      txtRetryDelay.TabStop = false;
      txtRetryDelay.Visible = false;

      lblRetrySeconds.Enabled = false;
      lblRetrySeconds.Location = new Point(537, 49);
      lblRetrySeconds.Name = "lblRetrySeconds";
      lblRetrySeconds.Size = new Size(39, 13);
      lblRetrySeconds.TabIndex = 10;
      lblRetrySeconds.Text = "seconds";
      lblRetrySeconds.Visible = false;

      lblRetryDelay.Enabled = false;
      lblRetryDelay.Location = new Point(414, 49);
      lblRetryDelay.Name = "lblRetryDelay";
      lblRetryDelay.Size = new Size(61, 13);
      lblRetryDelay.TabIndex = 8;
      lblRetryDelay.Text = "Retry Delay:";
      lblRetryDelay.Visible = false;

      btnTest.AllowHtmlDraw = DefaultBoolean.True;
      btnTest.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      btnTest.Appearance.Options.UseTextOptions = true;
      btnTest.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
      btnTest.ImageOptions.Image = EvlaNia.Properties.Resources.Test_32;
      btnTest.ImageOptions.Location = ImageLocation.TopCenter;
      btnTest.Location = new Point(619, 20);
      btnTest.Name = "btnTest";
      btnTest.Size = new Size(82, 72);
      btnTest.TabIndex = 3;
      btnTest.Text = "Test";
      btnTest.Click += new EventHandler(btnTest_Click);

      grpResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      grpResult.Controls.Add(splitMap);
      grpResult.Controls.Add(txtSize);
      grpResult.Controls.Add(txtTime);
      grpResult.Controls.Add(txtStatus);
      grpResult.Location = new Point(12, -3);
      grpResult.Name = "grpResult";
      grpResult.Size = new Size(710, 166);
      grpResult.TabIndex = 0;
      grpResult.Text = "Result";

      splitMap.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      splitMap.Appearance.BackColor = Color.Transparent;
      splitMap.Appearance.Options.UseBackColor = true;
      splitMap.FixedPanel = SplitFixedPanel.None;
      splitMap.Location = new Point(9, 46);
      splitMap.Name = "splitMap";
      splitMap.Panel1.Controls.Add(tabResultSettings);
      splitMap.Panel1.Controls.Add(btnMapValue);
      splitMap.Panel1.Text = "Panel1";
      splitMap.Panel1.Paint += new PaintEventHandler(splitMap_Panel1_Paint);
      splitMap.Panel2.Controls.Add(lstResponseMapping);
      splitMap.Panel2.Text = "Panel2";
      splitMap.Panel2.Paint += new PaintEventHandler(splitMap_Panel2_Paint);
      splitMap.Size = new Size(692, 112);
      splitMap.SplitterPosition = 402;
      splitMap.TabIndex = 3;
      splitMap.SplitterMoved += new EventHandler(splitMap_SplitterMoved);

      tabResultSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      tabResultSettings.Location = new Point(0, 0);
      tabResultSettings.Name = "tabResultSettings";
      tabResultSettings.SelectedTabPage = tabResultBody;
      tabResultSettings.ShowHeaderFocus = DefaultBoolean.True;
      tabResultSettings.Size = new Size(304, 112);
      tabResultSettings.TabIndex = 0;
      tabResultSettings.TabPages.AddRange(new XtraTabPage[] { tabResultBody, tabResultHeaders, tabResultCookies });
      tabResultSettings.SelectedPageChanged += new TabPageChangedEventHandler(tabResultSettings_SelectedPageChanged);

      tabResultBody.Controls.Add(lblResultFormat);
      tabResultBody.Controls.Add(tabResult);
      tabResultBody.Controls.Add(lstResultFormat);
      tabResultBody.Name = "tabResultBody";
      tabResultBody.Size = new Size(302, 87);
      tabResultBody.Text = "Body";

      lblResultFormat.Location = new Point(9, 9);
      lblResultFormat.Name = "lblResultFormat";
      lblResultFormat.Size = new Size(38, 13);
      lblResultFormat.TabIndex = 0;
      lblResultFormat.Text = "Format:";

      tabResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      tabResult.BorderStyle = BorderStyles.NoBorder;
      tabResult.BorderStylePage = BorderStyles.NoBorder;
      tabResult.Location = new Point(6, 32);
      tabResult.Name = "tabResult";
      tabResult.SelectedTabPage = tabResultRaw;
      tabResult.ShowHeaderFocus = DefaultBoolean.True;
      tabResult.Size = new Size(290, 49);
      tabResult.TabIndex = 2;
      tabResult.TabPages.AddRange(new XtraTabPage[] { tabResultRaw, tabResultTree, tabResultHtml });

      tabResultRaw.Controls.Add(txtResult);
      tabResultRaw.Name = "tabResultRaw";
      tabResultRaw.Size = new Size(288, 24);
      tabResultRaw.Text = "Raw";

      txtResult.Dock = DockStyle.Fill;
      txtResult.Location = new Point(0, 0);
      txtResult.MenuManager = barManagerPopupMenu;
      txtResult.Name = "txtResult";
      txtResult.Properties.HideSelection = false;
      txtResult.Properties.ReadOnly = true;
      txtResult.Size = new Size(288, 24);
      txtResult.TabIndex = 0;

      tabResultTree.Controls.Add(lstResultTree);
      tabResultTree.Name = "tabResultTree";
      tabResultTree.Size = new Size(288, 24);
      tabResultTree.Text = "Tree";
      tabResultTree.Paint += new PaintEventHandler(tabJson_Paint);

      lstResultTree.Columns.AddRange(new TreeListColumn[] { colTreeProperty, colTreeValue, colTreePath });
      lstResultTree.Dock = DockStyle.Fill;
      lstResultTree.Location = new Point(0, 0);
      lstResultTree.MenuManager = barManagerPopupMenu;
      lstResultTree.Name = "lstResultTree";
      lstResultTree.OptionsView.ShowIndicator = false;
      lstResultTree.Size = new Size(288, 24);
      lstResultTree.TabIndex = 0;

      colTreeProperty.Caption = "Property";
      colTreeProperty.FieldName = "Property";
      colTreeProperty.Name = "colTreeProperty";
      colTreeProperty.OptionsColumn.AllowMove = false;
      colTreeProperty.OptionsColumn.AllowSort = false;
      colTreeProperty.OptionsColumn.ReadOnly = true;
      colTreeProperty.OptionsFilter.AllowFilter = false;
      colTreeProperty.Visible = true;
      colTreeProperty.VisibleIndex = 0;

      colTreeValue.Caption = "Value";
      colTreeValue.FieldName = "Value";
      colTreeValue.Name = "colTreeValue";
      colTreeValue.OptionsColumn.AllowMove = false;
      colTreeValue.OptionsColumn.AllowSort = false;
      colTreeValue.OptionsColumn.ReadOnly = true;
      colTreeValue.OptionsFilter.AllowFilter = false;
      colTreeValue.Visible = true;
      colTreeValue.VisibleIndex = 1;

      colTreePath.Caption = "Path";
      colTreePath.FieldName = "Path";
      colTreePath.Name = "colTreePath";

      tabResultHtml.Controls.Add(lstResultHtml);
      tabResultHtml.Controls.Add(txtResultHtmlBorder);
      tabResultHtml.Name = "tabResultHtml";
      tabResultHtml.Size = new Size(288, 24);
      tabResultHtml.Text = "HTML";

      lstResultHtml.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      lstResultHtml.Location = new Point(72, 7);
      lstResultHtml.Name = "lstResultHtml";
      lstResultHtml.Size = new Size(193, 34);
      lstResultHtml.TabIndex = 0;

      txtResultHtmlBorder.Dock = DockStyle.Fill;
      txtResultHtmlBorder.Location = new Point(0, 0);
      txtResultHtmlBorder.Name = "txtResultHtmlBorder";
      txtResultHtmlBorder.Properties.ScrollBars = ScrollBars.None;
      txtResultHtmlBorder.Size = new Size(288, 24);
      txtResultHtmlBorder.TabIndex = 4;
      txtResultHtmlBorder.TabStop = false;

      lstResultFormat.EditValue = "Raw";
      lstResultFormat.Location = new Point(100, 6);
      lstResultFormat.Name = "lstResultFormat";
      lstResultFormat.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      lstResultFormat.Properties.DropDownRows = 15;
      lstResultFormat.Properties.Items.AddRange(new object[] { "Raw", "JSON", "XML", "HTML" });
      lstResultFormat.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      lstResultFormat.Size = new Size(150, 20);
      lstResultFormat.TabIndex = 1;
      lstResultFormat.SelectedIndexChanged += new EventHandler(lstResultFormat_SelectedIndexChanged);

      tabResultHeaders.Controls.Add(lstResultHeaders);
      tabResultHeaders.Name = "tabResultHeaders";
      tabResultHeaders.Size = new Size(302, 87);
      tabResultHeaders.Text = "Headers";

      lstResultHeaders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      lstResultHeaders.Columns.AddRange(new TreeListColumn[] { colHeaderNumber, colHeader, colHeaderValue });
      lstResultHeaders.Cursor = Cursors.Default;
      lstResultHeaders.Location = new Point(5, 5);
      lstResultHeaders.Name = "lstResultHeaders";
      lstResultHeaders.OptionsClipboard.AllowCopy = DefaultBoolean.True;
      lstResultHeaders.OptionsClipboard.CopyNodeHierarchy = DefaultBoolean.True;
      lstResultHeaders.OptionsMenu.EnableColumnMenu = false;
      lstResultHeaders.OptionsNavigation.UseTabKey = false;
      lstResultHeaders.OptionsSelection.EnableAppearanceFocusedCell = false;
      lstResultHeaders.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
      lstResultHeaders.OptionsView.ShowIndicator = false;
      lstResultHeaders.OptionsView.ShowRoot = false;
      lstResultHeaders.Size = new Size(288, 71);
      lstResultHeaders.TabIndex = 0;

      colHeaderNumber.AppearanceCell.Options.UseTextOptions = true;
      colHeaderNumber.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
      colHeaderNumber.Name = "colHeaderNumber";
      colHeaderNumber.OptionsColumn.AllowEdit = false;
      colHeaderNumber.OptionsColumn.AllowMove = false;
      colHeaderNumber.OptionsColumn.AllowSort = false;
      colHeaderNumber.OptionsColumn.FixedWidth = true;
      colHeaderNumber.OptionsColumn.ReadOnly = true;
      colHeaderNumber.OptionsFilter.AllowFilter = false;
      colHeaderNumber.Visible = true;
      colHeaderNumber.VisibleIndex = 0;
      colHeaderNumber.Width = 30;

      colHeader.AppearanceHeader.Options.UseTextOptions = true;
      colHeader.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
      colHeader.Caption = "Header";
      colHeader.FieldName = "Header";
      colHeader.Name = "colHeader";
      colHeader.OptionsColumn.AllowMove = false;
      colHeader.OptionsColumn.AllowSort = false;
      colHeader.OptionsColumn.FixedWidth = true;
      colHeader.OptionsFilter.AllowFilter = false;
      colHeader.Visible = true;
      colHeader.VisibleIndex = 1;
      colHeader.Width = 110;

      colHeaderValue.Caption = "Value";
      colHeaderValue.FieldName = "Value";
      colHeaderValue.Name = "colHeaderValue";
      colHeaderValue.OptionsColumn.AllowEdit = false;
      colHeaderValue.OptionsColumn.AllowMove = false;
      colHeaderValue.OptionsColumn.AllowSort = false;
      colHeaderValue.OptionsFilter.AllowFilter = false;
      colHeaderValue.Visible = true;
      colHeaderValue.VisibleIndex = 2;
      colHeaderValue.Width = 191;

      tabResultCookies.Controls.Add(lstResultCookies);
      tabResultCookies.Name = "tabResultCookies";
      tabResultCookies.Size = new Size(302, 87);
      tabResultCookies.Text = "Cookies";

      lstResultCookies.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      lstResultCookies.Columns.AddRange(new TreeListColumn[] { colCookieNumber, colCookie, colCookieValue });
      lstResultCookies.Cursor = Cursors.Default;
      lstResultCookies.Location = new Point(5, 5);
      lstResultCookies.Name = "lstResultCookies";
      lstResultCookies.OptionsClipboard.AllowCopy = DefaultBoolean.True;
      lstResultCookies.OptionsClipboard.CopyNodeHierarchy = DefaultBoolean.True;
      lstResultCookies.OptionsMenu.EnableColumnMenu = false;
      lstResultCookies.OptionsNavigation.UseTabKey = false;
      lstResultCookies.OptionsSelection.EnableAppearanceFocusedCell = false;
      lstResultCookies.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
      lstResultCookies.OptionsView.ShowIndicator = false;
      lstResultCookies.OptionsView.ShowRoot = false;
      lstResultCookies.Size = new Size(288, 71);
      lstResultCookies.TabIndex = 0;

      colCookieNumber.AppearanceCell.Options.UseTextOptions = true;
      colCookieNumber.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
      colCookieNumber.Name = "colCookieNumber";
      colCookieNumber.OptionsColumn.AllowEdit = false;
      colCookieNumber.OptionsColumn.AllowMove = false;
      colCookieNumber.OptionsColumn.AllowSort = false;
      colCookieNumber.OptionsColumn.FixedWidth = true;
      colCookieNumber.OptionsColumn.ReadOnly = true;
      colCookieNumber.OptionsFilter.AllowFilter = false;
      colCookieNumber.Visible = true;
      colCookieNumber.VisibleIndex = 0;
      colCookieNumber.Width = 30;

      colCookie.AppearanceHeader.Options.UseTextOptions = true;
      colCookie.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
      colCookie.Caption = "Cookie";
      colCookie.FieldName = "Cookie";
      colCookie.Name = "colCookie";
      colCookie.OptionsColumn.AllowMove = false;
      colCookie.OptionsColumn.AllowSort = false;
      colCookie.OptionsColumn.FixedWidth = true;
      colCookie.OptionsFilter.AllowFilter = false;
      colCookie.Visible = true;
      colCookie.VisibleIndex = 1;
      colCookie.Width = 110;

      colCookieValue.Caption = "Value";
      colCookieValue.FieldName = "Value";
      colCookieValue.Name = "colCookieValue";
      colCookieValue.OptionsColumn.AllowEdit = false;
      colCookieValue.OptionsColumn.AllowMove = false;
      colCookieValue.OptionsColumn.AllowSort = false;
      colCookieValue.OptionsFilter.AllowFilter = false;
      colCookieValue.Visible = true;
      colCookieValue.VisibleIndex = 2;
      colCookieValue.Width = 191;

      btnMapValue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      btnMapValue.DropDownArrowStyle = DropDownArrowStyle.Hide;
      btnMapValue.DropDownControl = popupMenuMapValue;
      btnMapValue.Location = new Point(320, 0);
      btnMapValue.MenuManager = barManagerPopupMenu;
      btnMapValue.Name = "btnMapValue";
      btnMapValue.Size = new Size(82, 23);
      btnMapValue.TabIndex = 1;
      btnMapValue.Text = "Map Value";

      popupMenuMapValue.Manager = barManagerPopupMenu;
      popupMenuMapValue.Name = "popupMenuMapValue";

      lstResponseMapping.Columns.AddRange(new TreeListColumn[] { colMapField, colMapPath, colExportValue });
      lstResponseMapping.Dock = DockStyle.Fill;
      lstResponseMapping.Location = new Point(0, 0);
      lstResponseMapping.Name = "lstResponseMapping";
      lstResponseMapping.OptionsBehavior.EditingMode = TreeListEditingMode.Inplace;
      lstResponseMapping.OptionsClipboard.AllowCopy = DefaultBoolean.True;
      lstResponseMapping.OptionsClipboard.CopyNodeHierarchy = DefaultBoolean.True;
      lstResponseMapping.OptionsMenu.EnableColumnMenu = false;
      lstResponseMapping.OptionsNavigation.UseTabKey = false;
      lstResponseMapping.OptionsSelection.EnableAppearanceFocusedCell = false;
      lstResponseMapping.OptionsSelection.MultiSelect = true;
      lstResponseMapping.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
      lstResponseMapping.OptionsView.ShowIndicator = false;
      lstResponseMapping.OptionsView.ShowRoot = false;
      lstResponseMapping.Size = new Size(278, 112);
      lstResponseMapping.TabIndex = 0;

      colMapField.Caption = "Field";
      colMapField.FieldName = "Field";
      colMapField.Name = "colMapField";
      colMapField.OptionsColumn.AllowMove = false;
      colMapField.OptionsColumn.AllowSort = false;
      colMapField.OptionsColumn.ReadOnly = true;
      colMapField.OptionsFilter.AllowFilter = false;
      colMapField.Visible = true;
      colMapField.VisibleIndex = 0;
      colMapField.Width = 20;

      colMapPath.Caption = "Property";
      colMapPath.FieldName = "Property";
      colMapPath.Name = "colMapPath";
      colMapPath.OptionsColumn.AllowMove = false;
      colMapPath.OptionsColumn.AllowSort = false;
      colMapPath.OptionsFilter.AllowFilter = false;
      colMapPath.Visible = true;
      colMapPath.VisibleIndex = 1;
      colMapPath.Width = 59;

      colExportValue.Caption = "Exporter Test Value";
      colExportValue.FieldName = "Exporter Value";
      colExportValue.Name = "colExportValue";
      colExportValue.OptionsColumn.AllowMove = false;
      colExportValue.OptionsColumn.AllowSort = false;
      colExportValue.OptionsFilter.AllowFilter = false;
      colExportValue.Visible = true;
      colExportValue.VisibleIndex = 2;

      txtSize.EditValue = "";
      txtSize.Location = new Point(288, 20);
      txtSize.Name = "txtSize";
      txtSize.Properties.AllowFocused = false;
      txtSize.Properties.Appearance.Options.UseTextOptions = true;
      txtSize.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      txtSize.Properties.ReadOnly = true;
      txtSize.Size = new Size(70, 20);
      txtSize.TabIndex = 2;

      txtTime.EditValue = "";
      txtTime.Location = new Point(212, 20);
      txtTime.Name = "txtTime";
      txtTime.Properties.AllowFocused = false;
      txtTime.Properties.Appearance.Options.UseTextOptions = true;
      txtTime.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      txtTime.Properties.ReadOnly = true;
      txtTime.Properties.UseMaskAsDisplayFormat = true;
      txtTime.Size = new Size(70, 20);
      txtTime.TabIndex = 1;

      txtStatus.EditValue = "";
      txtStatus.Location = new Point(9, 20);
      txtStatus.Name = "txtStatus";
      txtStatus.Properties.AllowFocused = false;
      txtStatus.Properties.Appearance.Options.UseTextOptions = true;
      txtStatus.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      txtStatus.Properties.ReadOnly = true;
      txtStatus.Size = new Size(197, 20);
      txtStatus.TabIndex = 0;

      btnDocumentFirstLarge.AllowFocus = false;
      btnDocumentFirstLarge.Appearance.Options.UseTextOptions = true;
      btnDocumentFirstLarge.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
      btnDocumentFirstLarge.ButtonStyle = BorderStyles.UltraFlat;
      btnDocumentFirstLarge.Enabled = false;
      btnDocumentFirstLarge.ImageOptions.Image = EvlaNia.Properties.Resources.DocFirst_32;
      btnDocumentFirstLarge.ImageOptions.Location = ImageLocation.TopCenter;
      btnDocumentFirstLarge.Location = new Point(601, -2);
      btnDocumentFirstLarge.Name = "btnDocumentFirstLarge";
      btnDocumentFirstLarge.Size = new Size(44, 74);
      documentFirstItem.Text = "Required bybuttons with image, such as btnTest\r\nForces XtraFormExtension.ScaleButtons to select the same image scale as ribbon like dialogs\r\nDon't change its size";
      documentFirstSuperTip.Items.Add(documentFirstItem);
      btnDocumentFirstLarge.SuperTip = documentFirstSuperTip;
      btnDocumentFirstLarge.TabIndex = 22;
      btnDocumentFirstLarge.TabStop = false;
      btnDocumentFirstLarge.Tag = "";
      btnDocumentFirstLarge.Text = "See SuperTip";
      btnDocumentFirstLarge.ToolTipController = toolTipController;
      btnDocumentFirstLarge.Visible = false;

      AcceptButton = btnOK;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnCancel;
      ClientSize = new Size(734, 611);
      Controls.Add(splitResult);
      Controls.Add(btnHelp);
      Controls.Add(btnSettings);
      Controls.Add(btnCancel);
      Controls.Add(btnOK);
      Controls.Add(barDockControlLeft);
      Controls.Add(barDockControlRight);
      Controls.Add(barDockControlBottom);
      Controls.Add(barDockControlTop);
      IconOptions.ShowIcon = false;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "RequestDialog";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "HTTP Request - Setup";
      Load += new EventHandler(RequestDialog_Load);

      ((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
      ((ISupportInitialize)repositoryItemButtonEdit1).EndInit();
      ((ISupportInitialize)tipDescription.Properties).EndInit();
      ((ISupportInitialize)txtDescription.Properties).EndInit();
      ((ISupportInitialize)tabCommand).EndInit();
      tabCommand.ResumeLayout(false);
      tabParameters.ResumeLayout(false);
      tabHeaders.ResumeLayout(false);
      tabBody.ResumeLayout(false);
      tabBody.PerformLayout();
      ((ISupportInitialize)tabBodyBody).EndInit();
      tabBodyBody.ResumeLayout(false);
      tabBodyFile.ResumeLayout(false);
      tabBodyFile.PerformLayout();
      ((ISupportInitialize)tabBodyUpload).EndInit();
      tabBodyUpload.ResumeLayout(false);
      tabBodyMultipart.ResumeLayout(false);
      tabBodyMultipart.PerformLayout();
      ((ISupportInitialize)barManagerPopupMenu).EndInit();
      ((ISupportInitialize)txtBodyMultipartFieldName.Properties).EndInit();
      ((ISupportInitialize)chkBodyMultipartChunks.Properties).EndInit();
      ((ISupportInitialize)lstBodyMultipartChunkSize.Properties).EndInit();
      tabBodyBase64.ResumeLayout(false);
      ((ISupportInitialize)lstBodyFileUpload.Properties).EndInit();
      tabBodyText.ResumeLayout(false);
      tabBodyText.PerformLayout();
      ((ISupportInitialize)lstBodyContentType.Properties).EndInit();
      ((ISupportInitialize)lstBody.Properties).EndInit();
      ((ISupportInitialize)pictureEdit2.Properties).EndInit();
      tabBodyInsert.ResumeLayout(false);
      tabBodyInsert.PerformLayout();
      ((ISupportInitialize)lstBodyInsertField.Properties).EndInit();
      ((ISupportInitialize)lstBodyInsertFormat.Properties).EndInit();
      tabSettings.ResumeLayout(false);
      ((ISupportInitialize)chkCommandEnabled.Properties).EndInit();
      tabResponse.ResumeLayout(false);
      ((ISupportInitialize)lstMapping).EndInit();
      ((ISupportInitialize)repositoryItemCheckEdit2).EndInit();
      ((ISupportInitialize)repositoryItemButtonEdit2).EndInit();
      ((ISupportInitialize)repositoryItemPictureEdit2).EndInit();
      ((ISupportInitialize)pictureEdit1.Properties).EndInit();
      ((ISupportInitialize)txtResponseCacheDuration.Properties).EndInit();
      ((ISupportInitialize)txtTimeout.Properties).EndInit();
      ((ISupportInitialize)chkResponseCaching.Properties).EndInit();
      ((ISupportInitialize)lstMethod.Properties).EndInit();
      ((ISupportInitialize)popupMenuSettings).EndInit();
      ((ISupportInitialize)splitResult.Panel1).EndInit();
      splitResult.Panel1.ResumeLayout(false);
      ((ISupportInitialize)splitResult.Panel2).EndInit();
      splitResult.Panel2.ResumeLayout(false);
      ((ISupportInitialize)splitResult).EndInit();
      splitResult.ResumeLayout(false);
      ((ISupportInitialize)grpFields).EndInit();
      grpFields.ResumeLayout(false);
      grpFields.PerformLayout();
      ((ISupportInitialize)txtRetryCount.Properties).EndInit();
      ((ISupportInitialize)txtRetryDelay.Properties).EndInit();
      ((ISupportInitialize)grpResult).EndInit();
      grpResult.ResumeLayout(false);
      ((ISupportInitialize)splitMap.Panel1).EndInit();
      splitMap.Panel1.ResumeLayout(false);
      ((ISupportInitialize)splitMap.Panel2).EndInit();
      splitMap.Panel2.ResumeLayout(false);
      ((ISupportInitialize)splitMap).EndInit();
      splitMap.ResumeLayout(false);
      ((ISupportInitialize)tabResultSettings).EndInit();
      tabResultSettings.ResumeLayout(false);
      tabResultBody.ResumeLayout(false);
      tabResultBody.PerformLayout();
      ((ISupportInitialize)tabResult).EndInit();
      tabResult.ResumeLayout(false);
      tabResultRaw.ResumeLayout(false);
      ((ISupportInitialize)txtResult.Properties).EndInit();
      tabResultTree.ResumeLayout(false);
      ((ISupportInitialize)lstResultTree).EndInit();
      tabResultHtml.ResumeLayout(false);
      ((ISupportInitialize)lstResultHtml).EndInit();
      ((ISupportInitialize)txtResultHtmlBorder.Properties).EndInit();
      ((ISupportInitialize)lstResultFormat.Properties).EndInit();
      tabResultHeaders.ResumeLayout(false);
      ((ISupportInitialize)lstResultHeaders).EndInit();
      tabResultCookies.ResumeLayout(false);
      ((ISupportInitialize)lstResultCookies).EndInit();
      ((ISupportInitialize)popupMenuMapValue).EndInit();
      ((ISupportInitialize)lstResponseMapping).EndInit();
      ((ISupportInitialize)txtSize.Properties).EndInit();
      ((ISupportInitialize)txtTime.Properties).EndInit();
      ((ISupportInitialize)txtStatus.Properties).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
