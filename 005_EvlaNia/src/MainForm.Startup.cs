/*
 * Builds the main ribbon window from the saved "Main" window settings. The constructor applies the
 * server URL, the recent server list, the language, the quick access toolbar, hidden pages, the
 * skip option and the skin around InitializeComponent. MainForm_Load then restores the window
 * geometry, initializes every cached tab control with the shared settings and selects the
 * user-mode page. Setting m_ServerUrl also updates the Azure resource manager and reloads the
 * user's AD and MetaServer group lists, which GroupNames merges. Skin and language changes are
 * written back and serialized, and a language change also sets m_Restart and starts timerClose.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Registrator;
using RaltaVik;
using RaltaVik.Database.MetaServer;
using Server = EvlaNia.MetaServer.Server;
using RaltaVik.Extensions;
using EvlaNia.Actions;
using EvlaNia.Actions.Error;
using EvlaNia.Actions.Organize;
using EvlaNia.Actions.OrganizeSkipped;
using EvlaNia.Actions.Validate;
using EvlaNia.Actions.ValidateSkipped;
using EvlaNia.Controls;
using EvlaNia.Controls.MainView;
using EvlaNia.Environment;
using EvlaNia.MetaServer;
using EvlaNia.Modes.Program;
using EvlaNia.Modes.User;
using EvlaNia.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace EvlaNia
{
  public partial class MainForm : RibbonFormWithStatusBar
  {
    /// <summary>
    /// MetaServer server from app.config
    /// </summary>
    private string m_ServerUrl
    {
      get => m_Url;
      set
      {
        // The chained assignment stores the URL in m_Url and hands the same value to the Azure
        // resource manager.
        m_AzureResourceManager.ServerUrl = m_Url = value;
        // Both group lookups run on every set, including the constructor's first set, where the
        // URL may be the empty default.
        ADGroupNames = Server.ADGroupNames(value, MsEnvironment.UserName);
        UserGroupNames = Server.UserMetaServerGroups(value, MsEnvironment.UserName);
      }
    }

    /// <summary>
    /// Work Window manager
    /// </summary>
    private readonly List<ITabControl> m_TabControls = new List<ITabControl>();

    /// <summary>
    /// Parameters shared between tabs
    /// </summary>
    private readonly IDictionary<Guid, object> m_Share = new Dictionary<Guid, object>();

    /// <summary>
    /// Active directory groups of user without groups of UserGroupName
    /// </summary>
    private string[] m_ADGroupNames = Array.Empty<string>();

    /// <summary>
    /// User groups from ListUser.dat
    /// </summary>
    private string[] m_UserGroupNames = Array.Empty<string>();

    /// <summary>
    /// Each action type id is read from the TypeId of a freshly created settings object.
    /// </summary>
    private readonly Guid m_ErrorActionId = new ErrorSettings().TypeId;
    private readonly Guid m_OrganizeActionId = new OrganizeSettings().TypeId;
    private readonly Guid m_ValidateActionId = new ValidateSettings().TypeId;
    private readonly Guid m_OrganizeSkippedActionId = new OrganizeSkippedSettings().TypeId;
    private readonly Guid m_ValidateSkippedActionId = new ValidateSkippedSettings().TypeId;

    /// <summary>
    /// Images for base/overlay icon
    /// </summary>
    private readonly Image[][] m_OverlayIcon = new Image[100][];

    private readonly Image m_TrayFont = Resources.TrayFont;

    /// <summary>
    /// Both accessors lock the array instance that is current when they run; the setter replaces
    /// the whole array rather than changing its contents.
    /// </summary>
    public string[] ADGroupNames 
    { 
      get { lock (m_ADGroupNames) return m_ADGroupNames; } 
      set { lock (m_ADGroupNames) m_ADGroupNames = value; } 
    }
    private string[] UserGroupNames 
    { 
      get { lock (m_UserGroupNames) return m_UserGroupNames; } 
      set { lock (m_UserGroupNames) m_UserGroupNames = value; } 
    }

    /// <summary>
    /// User groups come first, then AD groups, and duplicates are kept: user groups ["A"] and AD
    /// groups ["B","A"] give ["A","B","A"].
    /// </summary>
    internal string[] GroupNames()
    {
      var result = new List<string>(UserGroupNames);
      result.AddRange(ADGroupNames);
      return result.ToArray();
    }

    /// <summary>
    /// Application menu item popup menu - reject reasons (Ctrl+R|Ctrl+Del|Del), invisible shortcuts
    /// </summary>
    public PopupMenu[] MnuOrganizerDocReject => new[] { mnuOrganizerDocReject, mnuOrganizerDocReject_InvisibleShortcuts };

    /// <summary>
    /// Application menu item popup menu - reject reasons (Ctrl+R|Ctrl+Del|Del), invisible shortcuts
    /// </summary>
    public PopupMenu[] MnuValidationDocReject => new[] { mnuValidationDocReject, mnuValidationDocReject_InvisibleShortcuts };

    /// <summary>
    /// Application menu item popup menu - Validation bookmarks
    /// </summary>
    public PopupMenu MnuValidationBookmarks => mnuValidationBookmarks;

    public static void WriteTempLog(string message, bool clear = false)
    {
    }

    /// <summary>
    /// MetaServer main window constructor
    /// </summary>
    /// <param name="programModeId">Program mode</param>
    public MainForm(Guid programModeId)
    {
      // Mode
      m_ProgramMode = new IProgramMode[] { new ProgModeAdmin() }.FirstOrDefault(mode => mode.Id.Equals(programModeId)) ?? new ProgModeValidation();

      // Log
      WriteTempLog($"ProgramMode {m_ProgramMode.Label}\r\n", true);

      // The mode comes from the lookup above, where any id other than the admin mode's id falls
      // back to the validation mode.
      Icon = m_ProgramMode.Icon;

      // Delete temporary files for determine server url
      Utilities.DeleteDirectory(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDirectory, "MetaServerValidation", ""));

      // App config
      m_AppSettings = new AppSettings(m_ProgramMode.LabelId);
      WriteTempLog("AppSettings loaded\r\n");

      // Azure resource manager
      m_AzureResourceManager = new AzureResourceManager();

      // Save window state, location and size
      var windowSettings = m_AppSettings.WindowSettings("Main");
      // These start values are kept in fields because the window geometry is only applied later,
      // in MainForm_Load through UseSavedSettings.
      m_StartWindowState = windowSettings.WindowState;
      m_StartWindowLocation = windowSettings.WindowLocation;
      m_StartWindowSize = windowSettings.WindowSize;

      // MetaServer server from app.config
      m_ServerUrl = windowSettings.ReadString("ServerUrl", string.Empty);

      // recently used servers
      m_ServerUrls = windowSettings.ReadArrayString("ServerUrls");
      // The current URL is moved to the front of the recent list unless it is already first, and
      // no other entry is removed. Current "b" with saved ["a","b"] gives ["b","a","b"].
      if (!string.IsNullOrEmpty(m_ServerUrl))
      {
        if (m_ServerUrls.Length == 0 || m_ServerUrls[0] != m_ServerUrl)
        {
          var urls = new List<string> { m_ServerUrl };
          urls.AddRange(m_ServerUrls);
          m_ServerUrls = urls.ToArray();
        }
      }
      WriteTempLog("ServerUrl " + m_ServerUrl + "\r\n");

      // Workflow in queue card selected by user
      m_SelectedWorkflows = windowSettings.ReadSelectedWorkflows("SelectedWorkflows");

      // The file browser and the shared dictionary both use the module label from the app
      // settings.
      m_FileBrowser = new FileBrowser(m_AppSettings.ModuleLabel);

      // Module data directory
      m_Share.Add(EvlaNia.Actions.Validate.Shared.ModuleLabel, m_AppSettings.ModuleLabel);

      // Set language
      var language = windowSettings.ReadString("Language", "en");
      WriteTempLog("Language " + language + "\r\n");

      // Set language for current thread
      var currentCulture = Thread.CurrentThread.CurrentCulture;
      // The UI culture switches to the saved language but keeps the current culture's date and
      // number formats. It is set before InitializeComponent so that the localized resources load
      // in that language.
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(language) { DateTimeFormat = currentCulture.DateTimeFormat, NumberFormat = currentCulture.NumberFormat };

      InitializeComponent();
      WriteTempLog("Component initialized\r\n");

      // Program mode - Validation after scanner, Scan to validate, ...
      if (m_ProgramMode is ProgModeValidation)
        btnValidationDocValidateAll.Visibility = BarItemVisibility.Never;

      // qat = quick access toolbar
      var qat = windowSettings.ReadString("QAT", "Default");
      WriteTempLog("qat " + qat + "\r\n");
      // "Default" adds four fixed buttons. Any other non-empty value is read as a saved toolbar
      // layout encoded in UTF-8. A layout that fails to restore is ignored, and the toolbar stays
      // as designed.
      if ("Default" == qat)
      {
        foreach (var item in new[] { btnServerConnect, btnWorkflowSelect, btnServerCounters, btnServerActiveUsers })
          ribbonControl.Toolbar.ItemLinks.Add(item);
      }
      else if (!string.IsNullOrEmpty(qat))
      {
        try
        {
          using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(qat)))
          {
            stream.Flush();
            stream.Seek(0, SeekOrigin.Begin);
            ribbonControl.Toolbar.RestoreLayoutFromStream(stream);
          }
        }
        catch { }
      }

      // Refresh server/database menu 
      WriteTempLog("RefreshServerMenu\r\n");
      // Each saved server URL must parse as an absolute Uri, because the menu shows only its host.
      RefreshSelectServerMenu();

      WriteTempLog("Set icon\r\n");

      // Change icon on button Workflow if particular workflows were selected
      if (!m_SelectedWorkflows.All)
      {
        // The changed icon marks that only some workflows, not all of them, are selected.
        btnWorkflowSelect.ImageOptions.Image = Resources.WorkflowSelected_16;
        btnWorkflowSelect.ImageOptions.LargeImage = Resources.WorkflowSelected_32;
      }
      backstage.SelectedTab = null;

      // Remove borders
      WriteTempLog("Remove tab borders\r\n");
      // The custom paint style must be registered before its name can be assigned on the next
      // line. With the tab header hidden, work pages can only be switched from code.
      PaintStyleCollection.DefaultPaintStyles.Add(new EvlaNia.Controls.TabWithoutBorder.MySkinViewInfoRegistrator());
      tabMode.PaintStyleName = "TabWithoutBorder";
      tabMode.ShowTabHeader = DefaultBoolean.False;

      // Restore paged
      WriteTempLog("Select pages\r\n");
      // The Validation page is selected by default; MainForm_Load later selects the page of the
      // saved user mode.
      ribbonControl.SelectedPage = pgValidation;

      // Hide not selected pages - Organizer, Validation, Other
      foreach (RibbonPage page in ribbonControl.Pages)
        if (0 == (m_ProgramMode.ModeFlag & (int)page.Tag))
          page.Visible = false;

      WriteTempLog("Hide pages\r\n");
      // Hide disabled tabs
      var disabledTabs = windowSettings.ReadArrayInt32("DisabledTabs");
      // As in the mode filter above, the cast requires every ribbon page Tag to be a boxed int
      // flag. Pages whose flag appears in DisabledTabs are hidden as well.
      foreach (RibbonPage page in ribbonControl.Pages)
        if (disabledTabs.Contains((int)page.Tag))
          page.Visible = false;

      WriteTempLog("Hide skip\r\n");
      // Hide skip document in Organizer and Validation
      var disableSkip = windowSettings.ReadBoolean("DisableSkip", false);
      // The saved setting is a "disable" flag, so it is negated to get the show state of the skip
      // buttons, counters and groups.
      EnableSkip(!disableSkip);

      // Disable backstage
      pageBackstage.Visible = false;

      // Cache window controls
      foreach (XtraTabPage pageWork in tabMode.TabPages)
        if (pageWork.Controls[0] is ITabControl tabControl)
          m_TabControls.Add(tabControl);

      WriteTempLog("Disable organizer\r\n");
      // This must run after pages are hidden, because it reads pgOrganizer.Visible to show or hide
      // the organizer counters.
      DisableOrganizer(disableSkip);

      KeyPreview = true;

      // Change skin
      WriteTempLog("Set skin\r\n");
      // Compact mode is forced before the skin is applied. The saved values fall back to "Office
      // 2013" and the "Default" palette.
      if (windowSettings.ReadBoolean("CompactSkin", false))
        DevExpress.LookAndFeel.UserLookAndFeel.ForceCompactUIMode(true, false);
      DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(
        windowSettings.ReadString("Skin", "Office 2013"),
        windowSettings.ReadString("Palette", "Default"));

      // Language menu
      WriteTempLog("Init language menu\r\n");

      // English is always the first language entry and is tagged "en", which matches the default
      // language.
      var btnLanguageEn = new BarButtonItem()
      {
        Caption = @"English",
        ImageOptions = { Image = Resources.Flag },
        Tag = "en"
      };
      btnLanguageEn.ItemClick += btnAppLanguage_ItemClick;
      btnAppLanguage.AddItem(btnLanguageEn);

      WriteTempLog("List language directories\r\n");
      // Display first language installed
      foreach (var directory in Directory.GetDirectories(System.Environment.CurrentDirectory, "??", SearchOption.TopDirectoryOnly))
        if (File.Exists(Path.Combine(directory, "EvlaNia.resources.dll")))
        {
          // For each two-letter folder that holds the resources assembly, only the first
          // Flag_*.png becomes a button. Its caption is the file name after the five-character
          // "Flag_" prefix and its tag is the folder name, so "de/Flag_Deutsch.png" gives caption
          // "Deutsch" and tag "de". The language menu becomes visible once any such folder is
          // found.
          foreach (var fileImage in Directory.GetFiles(directory, "Flag_*.png", SearchOption.TopDirectoryOnly))
          {
            btnAppLanguage.Visibility = BarItemVisibility.Always;
            var button = new BarButtonItem()
            {
              Caption = Path.GetFileNameWithoutExtension(fileImage).Substring(5),
              ImageOptions = { Image = Image.FromFile(fileImage) },
              Tag = Path.GetFileNameWithoutExtension(directory)
            };
            button.ItemClick += btnAppLanguage_ItemClick;
            btnAppLanguage.AddItem(button);
            break;
          }
        }

      WriteTempLog("Create language menu\r\n");
      // The language button shows the flag of the saved language; if no item tag matches, the
      // designer image stays.
      foreach (BarButtonItemLink itemLink in btnAppLanguage.ItemLinks)
        if (language == (string)itemLink.Item.Tag)
          btnAppLanguage.ImageOptions.Image = itemLink.Item.ImageOptions.Image;

      // Init ribbon button Appearance ~ Skins and add handlers ~ select a skin
      WriteTempLog("Init skin menu\r\n");
      // The handler is attached before the skin helpers fill their menus, so the palette button
      // can be hidden while it is disabled.
      ribbonControl.Items.CollectionChanged += ribbonCollectionChanged;
      SkinHelper.InitSkinPopupMenu(btnAppSkin);
      SkinHelper.InitSkinPaletteGallery(btnAppPalette);

      // Add icon to App menu
      WriteTempLog("Set menu icon\r\n");
      // The skin button shows the icon of the active skin, and the StyleChanged handler keeps it
      // in step after later changes.
      btnAppSkin.LargeGlyph = DevExpress.Skins.SkinCollectionHelper.GetSkinIcon(DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName, DevExpress.Skins.SkinIconsSize.Large);
      btnAppSkin.Glyph = DevExpress.Skins.SkinCollectionHelper.GetSkinIcon(DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName, DevExpress.Skins.SkinIconsSize.Small);
      DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += lookAndFeel_StyleChanged;

      // When the window loses focus, every cached tab control is told to deactivate.
      Deactivate += main_Deactivate;

      WebBrowserExtension.ClickSound = false;
    }

    private void btnAppLanguage_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The new language is written and serialized, m_Restart is set and the close timer starts.
      // The culture takes effect only when the constructor runs again.
      var language = (string)e.Item.Tag;
      m_AppSettings.WindowSettings("Main").Write("Language", language);
      m_AppSettings.Serialize();
      m_Restart = true;
      timerClose.Start();
    }

    /// <summary>
    /// Refresh server menu from m_ServerUrls
    /// </summary>
    private void RefreshSelectServerMenu()
      => RefreshMenu(mnuServer, btnSelectServer0, m_ServerUrls.Select(url => new Uri(url).Host).ToArray());

    /// <summary>
    /// Refresh database menu from server
    /// </summary>
    private void RefreshSelectDatabaseMenu()
    {
      // The wait cursor is shown while database names are fetched from the current server.
      using (new WaitCursor(this))
        m_DatabaseNames = new MetaServerDb().GetDatabaseNames(m_ServerUrl, true);
      RefreshMenu(mnuServerDb, btnSelectDatabase0, m_DatabaseNames);
    }

    /// <summary>
    /// Refresh menu from menu items
    /// </summary>
    /// <param name="menu">Menu refresh</param>
    /// <param name="firstButton">PopupMenu contains SelectServer0 ... SelectServerX item links</param>
    /// <param name="options">MetaServer selected</param>
    private static void RefreshMenu(PopupMenu menu, BarButtonItem firstButton, string[] options)
    {
      // Find first SelectServerX button
      int i = 0;
      // RefreshMenu first finds the link of firstButton. If it is absent, i reaches Count and
      // nothing is filled. Following links take the options in order, and options beyond the last
      // link are dropped. Links left over are hidden with empty captions. Links [Add, S0, S1, S2]
      // with options ["x"] show S0 as "x" and hide S1 and S2.
      while (i < menu.ItemLinks.Count && firstButton != menu.ItemLinks[i].Item)
        i++;

      // Update server name in button items
      int j = 0;
      while (j < options.Length && i < menu.ItemLinks.Count)
      {
        menu.ItemLinks[i].Visible = true;
        menu.ItemLinks[i].Caption = menu.ItemLinks[i].Item.Caption = options[j];
        i++;
        j++;
      }

      // Hide uninit button items
      while (i < menu.ItemLinks.Count)
      {
        menu.ItemLinks[i].Visible = false;
        menu.ItemLinks[i].Caption = menu.ItemLinks[i].Item.Caption = string.Empty;
        i++;
      }
    }

    /// <summary>
    /// Main window lost focus to another application
    /// </summary>
    public void main_Deactivate(object sender, EventArgs e) => m_TabControls.ForEach(tabControl => { tabControl.Deactivate(); });

    private void EnableSkip(bool enable)
    {
      // Skip buttons, skipped-document navigation and the skipped counters of both Organizer and
      // Validation share one visibility.
      foreach (var item in new BarItem[] { btnOrganizerDocSkip, btnOrganizerDocSkippedPrevious, btnOrganizerDocSkippedNext, btnOrganizerDocSkippedOpen,
          btnValidationDocSkip, btnValidationDocSkippedPrevious, btnValidationDocSkippedNext, btnValidationDocSkippedOpen, lblInOrganizerSkipped, txtInOrganizerSkipped,
          lblInValidationSkipped, txtInValidationSkipped })
        item.Visibility = enable ? BarItemVisibility.Always : BarItemVisibility.Never;

      // The skipped groups are enabled and shown together, so a hidden group can't stay active.
      foreach (var item in new[] { grpOrganizerSkipped, grpValidationSkipped })
        item.Enabled = item.Visible = enable;
    }

    private void DisableOrganizer(bool disableSkip)
    {
      // The organizer counters are shown only while the Organizer page is visible, and the skipped
      // counter also needs skipping to be enabled.
      foreach (var item in new[] { lblInOrganizer, txtInOrganizer })
        item.Visibility = pgOrganizer.Visible ? BarItemVisibility.Always : BarItemVisibility.Never;
      foreach (var item in new[] { lblInOrganizerSkipped, txtInOrganizerSkipped })
        item.Visibility = pgOrganizer.Visible && !disableSkip ? BarItemVisibility.Always : BarItemVisibility.Never;
    }

    private void lookAndFeel_StyleChanged(object sender, EventArgs e)
    {
      // The skin name, compact mode and palette are saved together and serialized immediately, so
      // every style change persists.
      m_AppSettings.WindowSettings("Main").Write("Skin", DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName);
      m_AppSettings.WindowSettings("Main").Write("CompactSkin", DevExpress.LookAndFeel.UserLookAndFeel.Default.CompactUIModeForced);
      m_AppSettings.WindowSettings("Main").Write("Palette", DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSvgPaletteName);
      m_AppSettings.Serialize();
      btnAppSkin.LargeGlyph = DevExpress.Skins.SkinCollectionHelper.GetSkinIcon(DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName, DevExpress.Skins.SkinIconsSize.Large);
      btnAppSkin.Glyph = DevExpress.Skins.SkinCollectionHelper.GetSkinIcon(DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName, DevExpress.Skins.SkinIconsSize.Small);
    }

    private void ribbonCollectionChanged(object sender, CollectionChangeEventArgs e)
    {
      // The palette button is hidden only on a Refresh action for that button, following its
      // enabled state.
      if (CollectionChangeAction.Refresh == e.Action)
        if (e.Element is BarItem item && item == btnAppPalette)
          btnAppPalette.Visibility = btnAppPalette.Enabled ? BarItemVisibility.Always : BarItemVisibility.Never;
    }

    private void btnAppHelp_ItemClick(object sender, ItemClickEventArgs e) => Process.Start("https://www.vendor.example/metaserver/help");

    /// <summary>
    /// Restore window legacy position and visibility of navigation bar buttons
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e)
    {
      WriteTempLog("Set window location, size...\r\n");
      // With UseAltKeyForMenu off, pressing Alt doesn't activate the ribbon menu.
      ribbonControl.Manager.UseAltKeyForMenu = false;
      // The geometry saved in the constructor is applied here.
      this.UseSavedSettings(m_StartWindowState, m_StartWindowLocation, m_StartWindowSize, true);
      // Calling the style handler with nulls saves the skin applied in the constructor and
      // refreshes the skin button icons.
      lookAndFeel_StyleChanged(null, null);

      WriteTempLog($"Resize pages {Size}\r\n");
      // Every work page is sized to the form before the tabs are initialized.
      foreach (XtraTabPage page in tabMode.TabPages)
        page.Size = Size;

      m_TabControls.ForEach(tabControl =>
      {
        WriteTempLog("Init tab\r\n");
        // Every tab receives the same shared dictionary and settings objects. The server URL and
        // workflow selection are set after Initialize.
        tabControl.Initialize(this, m_ProgramMode, m_AppSettings, m_FileBrowser, m_Share);
        tabControl.ServerUrl = m_ServerUrl;
        tabControl.SelectedWorkflows = m_SelectedWorkflows;
      });

      WriteTempLog("Select user mode\r\n");
      // Select user mode - Organizer, Validation, Other
      var windowSettings = m_AppSettings.WindowSettings("Main");
      // The user mode falls back to the program mode's default. First throws if the saved id is
      // unknown or not allowed by the program mode's flags.
      var modeId = windowSettings.ReadGuid("ModeId", m_ProgramMode.DefaultUserModeId);
      var mode = new IUserMode[] { new UserModeServer(), new UserModeWorkflows(), new UserModeQueues(), new UserModeTasks(), new UserModeErrors(), new UserModeOrganizer(), new UserModeValidation() }
            .First(userMode => 0 != (m_ProgramMode.ModeFlag & userMode.Flag) && modeId.Equals(userMode.Id));
      foreach (RibbonPage page in ribbonControl.Pages)
      {
        WriteTempLog("Select page\r\n");
        // Only a visible page whose Tag flag equals the mode flag is selected. If that page is
        // already selected, the page-changed handler is called directly so the mode setup still
        // runs. After this, the connect timer is started.
        if (page.Visible && mode.Flag == (int)page.Tag)
        {
          if (ribbonControl.SelectedPage == page)
            ribbonControl_SelectedPageChanged(null, null);
          else
            ribbonControl.SelectedPage = page;
          break;
        }
      }

      // Scale buttons - Delete, Save, Close
      this.ScaleButtons();

      // Start thread
      timerConnect.Start();            
    }    
  }
}
