/*
 * Sets up ribbon buttons, menus, editors and Server page groups, wiring click handlers.
 */
using System;
using DevExpress.XtraBars;
using EvlaNia.Controls;

namespace EvlaNia
{
    public partial class MainForm : RibbonFormWithStatusBar
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.btnTasksTaskDelete.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.TaskDelete_32;
            this.btnTasksTaskDelete.Name = "btnTasksTaskDelete";
            //
            // btnTasksEmailAlert
            //
            resources.ApplyResources(this.btnTasksEmailAlert, "btnTasksEmailAlert");
            this.btnTasksEmailAlert.Enabled = false;
            this.btnTasksEmailAlert.Id = 261;
            this.btnTasksEmailAlert.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionEmailAlert_16;
            this.btnTasksEmailAlert.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ActionEmailAlert_32;
            this.btnTasksEmailAlert.Name = "btnTasksEmailAlert";
            //
            // chkTasksLogEmail
            //
            resources.ApplyResources(this.chkTasksLogEmail, "chkTasksLogEmail");
            this.chkTasksLogEmail.Edit = this.chkTaskLogEmail;
            this.chkTasksLogEmail.EditValue = false;
            this.chkTasksLogEmail.Enabled = false;
            this.chkTasksLogEmail.Id = 262;
            this.chkTasksLogEmail.Name = "chkTasksLogEmail";
            //
            // chkTaskLogEmail
            //
            resources.ApplyResources(this.chkTaskLogEmail, "chkTaskLogEmail");
            this.chkTaskLogEmail.Name = "chkTaskLogEmail";
            //
            // btnServerDb
            //
            this.btnServerDb.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnServerDb, "btnServerDb");
            this.btnServerDb.DropDownControl = this.mnuServerDb;
            this.btnServerDb.Enabled = false;
            this.btnServerDb.Id = 273;
            this.btnServerDb.ImageOptions.Image = global::EvlaNia.Properties.Resources.DatabaseSelect_16;
            this.btnServerDb.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DatabaseSelect_32;
            this.btnServerDb.Name = "btnServerDb";
            this.btnServerDb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnServerDb_ItemClick);
            //
            // mnuServerDb
            //
            this.mnuServerDb.ItemLinks.Add(this.btnOpenDbSetup);
            this.mnuServerDb.ItemLinks.Add(this.btnSelectDatabase0, true);
            this.mnuServerDb.ItemLinks.Add(this.btnSelectDatabase1);
            this.mnuServerDb.ItemLinks.Add(this.btnSelectDatabase2);
            this.mnuServerDb.ItemLinks.Add(this.btnSelectDatabase3);
            this.mnuServerDb.ItemLinks.Add(this.btnSelectDatabase4);
            this.mnuServerDb.ItemLinks.Add(this.btnSelectDatabase5);
            this.mnuServerDb.ItemLinks.Add(this.btnSelectDatabase6);
            this.mnuServerDb.ItemLinks.Add(this.btnSelectDatabase7);
            this.mnuServerDb.ItemLinks.Add(this.btnSelectDatabase8);
            this.mnuServerDb.ItemLinks.Add(this.btnSelectDatabase9);
            this.mnuServerDb.Name = "mnuServerDb";
            this.mnuServerDb.Ribbon = this.ribbonControl;
            //
            // btnSelectDatabase0
            //
            resources.ApplyResources(this.btnSelectDatabase0, "btnSelectDatabase0");
            this.btnSelectDatabase0.Id = 274;
            this.btnSelectDatabase0.Name = "btnSelectDatabase0";
            this.btnSelectDatabase0.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectDatabase0_ItemClick);
            //
            // btnSelectDatabase1
            //
            resources.ApplyResources(this.btnSelectDatabase1, "btnSelectDatabase1");
            this.btnSelectDatabase1.Id = 275;
            this.btnSelectDatabase1.Name = "btnSelectDatabase1";
            this.btnSelectDatabase1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectDatabase1_ItemClick);
            //
            // btnSelectDatabase2
            //
            resources.ApplyResources(this.btnSelectDatabase2, "btnSelectDatabase2");
            this.btnSelectDatabase2.Id = 276;
            this.btnSelectDatabase2.Name = "btnSelectDatabase2";
            this.btnSelectDatabase2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectDatabase2_ItemClick);
            //
            // btnSelectDatabase3
            //
            resources.ApplyResources(this.btnSelectDatabase3, "btnSelectDatabase3");
            this.btnSelectDatabase3.Id = 277;
            this.btnSelectDatabase3.Name = "btnSelectDatabase3";
            this.btnSelectDatabase3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectDatabase3_ItemClick);
            //
            // btnSelectDatabase4
            //
            resources.ApplyResources(this.btnSelectDatabase4, "btnSelectDatabase4");
            this.btnSelectDatabase4.Id = 278;
            this.btnSelectDatabase4.Name = "btnSelectDatabase4";
            this.btnSelectDatabase4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectDatabase4_ItemClick);
            //
            // btnSelectDatabase5
            //
            resources.ApplyResources(this.btnSelectDatabase5, "btnSelectDatabase5");
            this.btnSelectDatabase5.Id = 279;
            this.btnSelectDatabase5.Name = "btnSelectDatabase5";
            this.btnSelectDatabase5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectDatabase5_ItemClick);
            //
            // btnSelectDatabase6
            //
            resources.ApplyResources(this.btnSelectDatabase6, "btnSelectDatabase6");
            this.btnSelectDatabase6.Id = 280;
            this.btnSelectDatabase6.Name = "btnSelectDatabase6";
            this.btnSelectDatabase6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectDatabase6_ItemClick);
            //
            // btnSelectDatabase7
            //
            resources.ApplyResources(this.btnSelectDatabase7, "btnSelectDatabase7");
            this.btnSelectDatabase7.Id = 281;
            this.btnSelectDatabase7.Name = "btnSelectDatabase7";
            this.btnSelectDatabase7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectDatabase7_ItemClick);
            //
            // btnSelectDatabase8
            //
            resources.ApplyResources(this.btnSelectDatabase8, "btnSelectDatabase8");
            this.btnSelectDatabase8.Id = 282;
            this.btnSelectDatabase8.Name = "btnSelectDatabase8";
            this.btnSelectDatabase8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectDatabase8_ItemClick);
            //
            // btnSelectDatabase9
            //
            resources.ApplyResources(this.btnSelectDatabase9, "btnSelectDatabase9");
            this.btnSelectDatabase9.Id = 283;
            this.btnSelectDatabase9.Name = "btnSelectDatabase9";
            this.btnSelectDatabase9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectDatabase9_ItemClick);
            //
            // txtRunNow
            //
            this.txtRunNow.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.txtRunNow.Id = 284;
            this.txtRunNow.Name = "txtRunNow";
            this.txtRunNow.Tag = 64;
            //
            // lstLoadBalancingLimit
            //
            resources.ApplyResources(this.lstLoadBalancingLimit, "lstLoadBalancingLimit");
            this.lstLoadBalancingLimit.Edit = this.txtLoadBalancingLimit;
            this.lstLoadBalancingLimit.Enabled = false;
            this.lstLoadBalancingLimit.Id = 287;
            this.lstLoadBalancingLimit.Name = "lstLoadBalancingLimit";
            this.lstLoadBalancingLimit.EditValueChanged += new EventHandler(this.lstLoadBalancingLimit_EditValueChanged);
            //
            // txtLoadBalancingLimit
            //
            resources.ApplyResources(this.txtLoadBalancingLimit, "txtLoadBalancingLimit");
            this.txtLoadBalancingLimit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtLoadBalancingLimit.Buttons")))),
            });
            this.txtLoadBalancingLimit.DropDownRows = 25;
            this.txtLoadBalancingLimit.Items.AddRange(new object[] {
            resources.GetString("txtLoadBalancingLimit.Items"),
            resources.GetString("txtLoadBalancingLimit.Items1"),
            resources.GetString("txtLoadBalancingLimit.Items2"),
            resources.GetString("txtLoadBalancingLimit.Items3"),
            resources.GetString("txtLoadBalancingLimit.Items4"),
            resources.GetString("txtLoadBalancingLimit.Items5"),
            resources.GetString("txtLoadBalancingLimit.Items6"),
            resources.GetString("txtLoadBalancingLimit.Items7"),
            resources.GetString("txtLoadBalancingLimit.Items8"),
            resources.GetString("txtLoadBalancingLimit.Items9"),
            resources.GetString("txtLoadBalancingLimit.Items10"),
            resources.GetString("txtLoadBalancingLimit.Items11"),
            resources.GetString("txtLoadBalancingLimit.Items12"),
            resources.GetString("txtLoadBalancingLimit.Items13"),
            resources.GetString("txtLoadBalancingLimit.Items14"),
            resources.GetString("txtLoadBalancingLimit.Items15"),
            resources.GetString("txtLoadBalancingLimit.Items16"),
            resources.GetString("txtLoadBalancingLimit.Items17"),
            resources.GetString("txtLoadBalancingLimit.Items18"),
            resources.GetString("txtLoadBalancingLimit.Items19"),
            resources.GetString("txtLoadBalancingLimit.Items20"),
            resources.GetString("txtLoadBalancingLimit.Items21")});
            this.txtLoadBalancingLimit.Name = "txtLoadBalancingLimit";
            this.txtLoadBalancingLimit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            //
            // chkLoadBalancing
            //
            resources.ApplyResources(this.chkLoadBalancing, "chkLoadBalancing");
            this.chkLoadBalancing.Edit = this.chkLoadBalancingState;
            this.chkLoadBalancing.EditValue = false;
            this.chkLoadBalancing.Enabled = false;
            this.chkLoadBalancing.Id = 288;
            this.chkLoadBalancing.Name = "chkLoadBalancing";
            this.chkLoadBalancing.EditValueChanged += new System.EventHandler(this.chkLoadBalancing_EditValueChanged);
            //
            // chkLoadBalancingState
            //
            resources.ApplyResources(this.chkLoadBalancingState, "chkLoadBalancingState");
            this.chkLoadBalancingState.Name = "chkLoadBalancingState";
            //
            // chkSelectWorkflows
            //
            resources.ApplyResources(this.chkSelectWorkflows, "chkSelectWorkflows");
            this.chkSelectWorkflows.Edit = this.chkWorkflows;
            this.chkSelectWorkflows.EditValue = false;
            this.chkSelectWorkflows.Enabled = false;
            this.chkSelectWorkflows.Id = 290;
            this.chkSelectWorkflows.Name = "chkSelectWorkflows";
            //
            // chkWorkflows
            //
            resources.ApplyResources(this.chkWorkflows, "chkWorkflows");
            this.chkWorkflows.Name = "chkWorkflows";
            //
            // btnServerActiveUsers
            //
            resources.ApplyResources(this.btnServerActiveUsers, "btnServerActiveUsers");
            this.btnServerActiveUsers.Enabled = false;
            this.btnServerActiveUsers.Id = 297;
            this.btnServerActiveUsers.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerActiveUsers_16;
            this.btnServerActiveUsers.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ServerActiveUsers_32;
            this.btnServerActiveUsers.Name = "btnServerActiveUsers";
            this.btnServerActiveUsers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnServerActiveUsers_ItemClick);
            //
            // lblQueues
            //
            resources.ApplyResources(this.lblQueues, "lblQueues");
            this.lblQueues.Enabled = false;
            this.lblQueues.Id = 307;
            this.lblQueues.Name = "lblQueues";
            //
            // chkServerOkSelected
            //
            resources.ApplyResources(this.chkServerOkSelected, "chkServerOkSelected");
            this.chkServerOkSelected.Edit = this.chkOkSelected;
            this.chkServerOkSelected.EditValue = false;
            this.chkServerOkSelected.Enabled = false;
            this.chkServerOkSelected.Id = 312;
            this.chkServerOkSelected.Name = "chkServerOkSelected";
            //
            // chkOkSelected
            //
            resources.ApplyResources(this.chkOkSelected, "chkOkSelected");
            this.chkOkSelected.Name = "chkOkSelected";
            //
            // btnWorkflowsActionHighlight
            //
            this.btnWorkflowsActionHighlight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.CheckDropDown;
            resources.ApplyResources(this.btnWorkflowsActionHighlight, "btnWorkflowsActionHighlight");
            this.btnWorkflowsActionHighlight.DropDownControl = this.mnuWorkflowsHighlight;
            this.btnWorkflowsActionHighlight.Id = 314;
            this.btnWorkflowsActionHighlight.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlight1_32;
            this.btnWorkflowsActionHighlight.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ActionHighlight1_32;
            this.btnWorkflowsActionHighlight.Name = "btnWorkflowsActionHighlight";
            //
            // mnuWorkflowsHighlight
            //
            this.mnuWorkflowsHighlight.ItemLinks.Add(this.btnActionHighlight0);
            this.mnuWorkflowsHighlight.ItemLinks.Add(this.btnActionHighlight1);
            this.mnuWorkflowsHighlight.ItemLinks.Add(this.btnActionHighlight2);
            this.mnuWorkflowsHighlight.ItemLinks.Add(this.btnActionHighlight3);
            this.mnuWorkflowsHighlight.ItemLinks.Add(this.btnActionHighlight4);
            this.mnuWorkflowsHighlight.ItemLinks.Add(this.btnActionHighlight5);
            this.mnuWorkflowsHighlight.ItemLinks.Add(this.btnActionHighlight6);
            this.mnuWorkflowsHighlight.ItemLinks.Add(this.btnActionHighlight7);
            this.mnuWorkflowsHighlight.ItemLinks.Add(this.btnActionHighlightStop, true);
            this.mnuWorkflowsHighlight.Name = "mnuWorkflowsHighlight";
            this.mnuWorkflowsHighlight.Ribbon = this.ribbonControl;
            //
            // btnActionHighlight0
            //
            resources.ApplyResources(this.btnActionHighlight0, "btnActionHighlight0");
            this.btnActionHighlight0.Id = 315;
            this.btnActionHighlight0.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor0_16;
            this.btnActionHighlight0.Name = "btnActionHighlight0";
            this.btnActionHighlight0.Tag = "0";
            //
            // btnActionHighlight1
            //
            resources.ApplyResources(this.btnActionHighlight1, "btnActionHighlight1");
            this.btnActionHighlight1.Id = 316;
            this.btnActionHighlight1.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor1_16;
            this.btnActionHighlight1.Name = "btnActionHighlight1";
            this.btnActionHighlight1.Tag = "1";
            //
            // btnActionHighlight2
            //
            resources.ApplyResources(this.btnActionHighlight2, "btnActionHighlight2");
            this.btnActionHighlight2.Id = 317;
            this.btnActionHighlight2.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor2_16;
            this.btnActionHighlight2.Name = "btnActionHighlight2";
            this.btnActionHighlight2.Tag = "2";
            //
            // btnActionHighlight3
            //
            resources.ApplyResources(this.btnActionHighlight3, "btnActionHighlight3");
            this.btnActionHighlight3.Id = 318;
            this.btnActionHighlight3.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor3_16;
            this.btnActionHighlight3.Name = "btnActionHighlight3";
            this.btnActionHighlight3.Tag = "3";
            //
            // btnActionHighlight4
            //
            resources.ApplyResources(this.btnActionHighlight4, "btnActionHighlight4");
            this.btnActionHighlight4.Id = 319;
            this.btnActionHighlight4.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor4_16;
            this.btnActionHighlight4.Name = "btnActionHighlight4";
            this.btnActionHighlight4.Tag = "4";
            //
            // btnActionHighlight5
            //
            resources.ApplyResources(this.btnActionHighlight5, "btnActionHighlight5");
            this.btnActionHighlight5.Id = 320;
            this.btnActionHighlight5.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor5_16;
            this.btnActionHighlight5.Name = "btnActionHighlight5";
            this.btnActionHighlight5.Tag = "5";
            //
            // btnActionHighlight6
            //
            resources.ApplyResources(this.btnActionHighlight6, "btnActionHighlight6");
            this.btnActionHighlight6.Id = 321;
            this.btnActionHighlight6.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor6_16;
            this.btnActionHighlight6.Name = "btnActionHighlight6";
            this.btnActionHighlight6.Tag = "6";
            //
            // btnActionHighlight7
            //
            resources.ApplyResources(this.btnActionHighlight7, "btnActionHighlight7");
            this.btnActionHighlight7.Id = 322;
            this.btnActionHighlight7.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionHighlightColor7_16;
            this.btnActionHighlight7.Name = "btnActionHighlight7";
            this.btnActionHighlight7.Tag = "7";
            //
            // btnActionHighlightStop
            //
            resources.ApplyResources(this.btnActionHighlightStop, "btnActionHighlightStop");
            this.btnActionHighlightStop.Id = 323;
            this.btnActionHighlightStop.Name = "btnActionHighlightStop";
            //
            // btnServerDataFolder
            //
            resources.ApplyResources(this.btnServerDataFolder, "btnServerDataFolder");
            this.btnServerDataFolder.Enabled = false;
            this.btnServerDataFolder.Id = 326;
            this.btnServerDataFolder.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerDataFolder_16;
            this.btnServerDataFolder.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ServerDataFolder_32;
            this.btnServerDataFolder.Name = "btnServerDataFolder";
            this.btnServerDataFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnServerDataFolder_ItemClick);
            //
            // chkServerReservedOnly
            //
            resources.ApplyResources(this.chkServerReservedOnly, "chkServerReservedOnly");
            this.chkServerReservedOnly.Edit = this.chkReservedOnly;
            this.chkServerReservedOnly.EditValue = false;
            this.chkServerReservedOnly.Enabled = false;
            this.chkServerReservedOnly.Id = 328;
            this.chkServerReservedOnly.Name = "chkServerReservedOnly";
            //
            // chkReservedOnly
            //
            resources.ApplyResources(this.chkReservedOnly, "chkReservedOnly");
            this.chkReservedOnly.Name = "chkReservedOnly";
            //
            // btnForgetServer0
            //
            resources.ApplyResources(this.btnForgetServer0, "btnForgetServer0");
            this.btnForgetServer0.Id = 329;
            this.btnForgetServer0.Name = "btnForgetServer0";
            this.btnForgetServer0.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnForgetServer0_ItemClick);
            //
            // btnForgetServer1
            //
            resources.ApplyResources(this.btnForgetServer1, "btnForgetServer1");
            this.btnForgetServer1.Id = 330;
            this.btnForgetServer1.Name = "btnForgetServer1";
            this.btnForgetServer1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnForgetServer1_ItemClick);
            //
            // btnForgetServer2
            //
            resources.ApplyResources(this.btnForgetServer2, "btnForgetServer2");
            this.btnForgetServer2.Id = 331;
            this.btnForgetServer2.Name = "btnForgetServer2";
            this.btnForgetServer2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnForgetServer2_ItemClick);
            //
            // btnForgetServer3
            //
            resources.ApplyResources(this.btnForgetServer3, "btnForgetServer3");
            this.btnForgetServer3.Id = 332;
            this.btnForgetServer3.Name = "btnForgetServer3";
            this.btnForgetServer3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnForgetServer3_ItemClick);
            //
            // btnForgetServer4
            //
            resources.ApplyResources(this.btnForgetServer4, "btnForgetServer4");
            this.btnForgetServer4.Id = 333;
            this.btnForgetServer4.Name = "btnForgetServer4";
            this.btnForgetServer4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnForgetServer4_ItemClick);
            //
            // btnForgetServer5
            //
            resources.ApplyResources(this.btnForgetServer5, "btnForgetServer5");
            this.btnForgetServer5.Id = 334;
            this.btnForgetServer5.Name = "btnForgetServer5";
            this.btnForgetServer5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnForgetServer5_ItemClick);
            //
            // btnForgetServer6
            //
            resources.ApplyResources(this.btnForgetServer6, "btnForgetServer6");
            this.btnForgetServer6.Id = 335;
            this.btnForgetServer6.Name = "btnForgetServer6";
            this.btnForgetServer6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnForgetServer6_ItemClick);
            //
            // btnForgetServer7
            //
            resources.ApplyResources(this.btnForgetServer7, "btnForgetServer7");
            this.btnForgetServer7.Id = 336;
            this.btnForgetServer7.Name = "btnForgetServer7";
            this.btnForgetServer7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnForgetServer7_ItemClick);
            //
            // btnForgetServer8
            //
            resources.ApplyResources(this.btnForgetServer8, "btnForgetServer8");
            this.btnForgetServer8.Id = 337;
            this.btnForgetServer8.Name = "btnForgetServer8";
            this.btnForgetServer8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnForgetServer8_ItemClick);
            //
            // btnForgetServer9
            //
            resources.ApplyResources(this.btnForgetServer9, "btnForgetServer9");
            this.btnForgetServer9.Id = 338;
            this.btnForgetServer9.Name = "btnForgetServer9";
            this.btnForgetServer9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnForgetServer9_ItemClick);
            //
            // btnAppLanguage
            //
            resources.ApplyResources(this.btnAppLanguage, "btnAppLanguage");
            this.btnAppLanguage.Id = 339;
            this.btnAppLanguage.ImageOptions.Image = global::EvlaNia.Properties.Resources.Flag;
            this.btnAppLanguage.Name = "btnAppLanguage";
            this.btnAppLanguage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            //
            // btnWorkflowsActionMoveUp
            //
            resources.ApplyResources(this.btnWorkflowsActionMoveUp, "btnWorkflowsActionMoveUp");
            this.btnWorkflowsActionMoveUp.Id = 343;
            this.btnWorkflowsActionMoveUp.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionMoveUp_16;
            this.btnWorkflowsActionMoveUp.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ActionMoveUp_32;
            this.btnWorkflowsActionMoveUp.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.btnWorkflowsActionMoveUp.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnWorkflowsActionMoveUp.Name = "btnWorkflowsActionMoveUp";
            //
            // btnWorkflowsActionMoveDown
            //
            resources.ApplyResources(this.btnWorkflowsActionMoveDown, "btnWorkflowsActionMoveDown");
            this.btnWorkflowsActionMoveDown.Id = 344;
            this.btnWorkflowsActionMoveDown.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionMoveDown_16;
            this.btnWorkflowsActionMoveDown.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ActionMoveDown_32;
            this.btnWorkflowsActionMoveDown.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.btnWorkflowsActionMoveDown.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnWorkflowsActionMoveDown.Name = "btnWorkflowsActionMoveDown";
            //
            // lstServerDocumentTimeout
            //
            resources.ApplyResources(this.lstServerDocumentTimeout, "lstServerDocumentTimeout");
            this.lstServerDocumentTimeout.Edit = this.txtServerDocumentTimeout;
            this.lstServerDocumentTimeout.Enabled = false;
            this.lstServerDocumentTimeout.Id = 345;
            this.lstServerDocumentTimeout.Name = "lstServerDocumentTimeout";
            this.lstServerDocumentTimeout.EditValueChanged += new EventHandler(this.lstServerDocumentTimeout_EditValueChanged);
            //
            // txtServerDocumentTimeout
            //
            resources.ApplyResources(this.txtServerDocumentTimeout, "txtServerDocumentTimeout");
            this.txtServerDocumentTimeout.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtServerDocumentTimeout.Buttons")))),
            });
            this.txtServerDocumentTimeout.DropDownRows = 25;
            this.txtServerDocumentTimeout.Items.AddRange(new object[] {
            resources.GetString("txtServerDocumentTimeout.Items"),
            resources.GetString("txtServerDocumentTimeout.Items1"),
            resources.GetString("txtServerDocumentTimeout.Items2"),
            resources.GetString("txtServerDocumentTimeout.Items3"),
            resources.GetString("txtServerDocumentTimeout.Items4"),
            resources.GetString("txtServerDocumentTimeout.Items5"),
            resources.GetString("txtServerDocumentTimeout.Items6"),
            resources.GetString("txtServerDocumentTimeout.Items7")});
            this.txtServerDocumentTimeout.Name = "txtServerDocumentTimeout";
            //
            // lblMemoryInUse
            //
            this.lblMemoryInUse.Alignment = BarItemLinkAlignment.Right;
            resources.ApplyResources(this.lblMemoryInUse, "lblMemoryInUse");
            this.lblMemoryInUse.Id = 348;
            this.lblMemoryInUse.Name = "lblMemoryInUse";
            this.lblMemoryInUse.Tag = 1;
            //
            // txtMemoryInUse
            //
            this.txtMemoryInUse.Alignment = BarItemLinkAlignment.Right;
            this.txtMemoryInUse.Id = 349;
            this.txtMemoryInUse.Name = "txtMemoryInUse";
            this.txtMemoryInUse.Tag = 1;
            //
            // lblPeakMemory
            //
            this.lblPeakMemory.Alignment = BarItemLinkAlignment.Right;
            resources.ApplyResources(this.lblPeakMemory, "lblPeakMemory");
            this.lblPeakMemory.Id = 350;
            this.lblPeakMemory.Name = "lblPeakMemory";
            this.lblPeakMemory.Tag = 1;
            //
            // txtPeakMemory
            //
            this.txtPeakMemory.Alignment = BarItemLinkAlignment.Right;
            this.txtPeakMemory.Id = 351;
            this.txtPeakMemory.Name = "txtPeakMemory";
            this.txtPeakMemory.Tag = 1;
            //
            // chkServerUnreserve
            //
            resources.ApplyResources(this.chkServerUnreserve, "chkServerUnreserve");
            this.chkServerUnreserve.Edit = this.chkUnreserve;
            this.chkServerUnreserve.EditValue = false;
            this.chkServerUnreserve.Enabled = false;
            this.chkServerUnreserve.Id = 353;
            this.chkServerUnreserve.Name = "chkServerUnreserve";
            //
            // chkUnreserve
            //
            resources.ApplyResources(this.chkUnreserve, "chkUnreserve");
            this.chkUnreserve.Name = "chkUnreserve";
            //
            // btnOrganizerOrgCopyPages
            //
            resources.ApplyResources(this.btnOrganizerOrgCopyPages, "btnOrganizerOrgCopyPages");
            this.btnOrganizerOrgCopyPages.Enabled = false;
            this.btnOrganizerOrgCopyPages.Id = 354;
            this.btnOrganizerOrgCopyPages.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgCopy_16;
            this.btnOrganizerOrgCopyPages.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.OrgCopy_32;
            this.btnOrganizerOrgCopyPages.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C))));
            this.btnOrganizerOrgCopyPages.Name = "btnOrganizerOrgCopyPages";
            //
            // btnOrganizerOrgPaste
            //
            resources.ApplyResources(this.btnOrganizerOrgPaste, "btnOrganizerOrgPaste");
            this.btnOrganizerOrgPaste.Enabled = false;
            this.btnOrganizerOrgPaste.Id = 355;
            this.btnOrganizerOrgPaste.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgPaste_16;
            this.btnOrganizerOrgPaste.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.OrgPaste_32;
            this.btnOrganizerOrgPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V);
            this.btnOrganizerOrgPaste.Name = "btnOrganizerOrgPaste";
            //
            // btnOrganizerOrgCutPages
            //
            resources.ApplyResources(this.btnOrganizerOrgCutPages, "btnOrganizerOrgCutPages");
            this.btnOrganizerOrgCutPages.Enabled = false;
            this.btnOrganizerOrgCutPages.Id = 356;
            this.btnOrganizerOrgCutPages.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgCut_16;
            this.btnOrganizerOrgCutPages.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.OrgCut_32;
            this.btnOrganizerOrgCutPages.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X);
            this.btnOrganizerOrgCutPages.Name = "btnOrganizerOrgCutPages";
            //
            // btnValidationBookmarks
            //
            this.btnValidationBookmarks.ActAsDropDown = true;
            this.btnValidationBookmarks.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnValidationBookmarks, "btnValidationBookmarks");
            this.btnValidationBookmarks.DropDownControl = this.mnuValidationBookmarks;
            this.btnValidationBookmarks.Enabled = false;
            this.btnValidationBookmarks.Id = 357;
            this.btnValidationBookmarks.ImageOptions.Image = global::EvlaNia.Properties.Resources.Bookmarks_16;
            this.btnValidationBookmarks.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.Bookmarks_32;
            this.btnValidationBookmarks.Name = "btnValidationBookmarks";
            //
            // mnuValidationBookmarks
            //
            this.mnuValidationBookmarks.ItemLinks.Add(this.btnValidationEmailBody);
            this.mnuValidationBookmarks.Name = "mnuValidationBookmarks";
            this.mnuValidationBookmarks.Ribbon = this.ribbonControl;
            //
            // btnValidationEmailBody
            //
            resources.ApplyResources(this.btnValidationEmailBody, "btnValidationEmailBody");
            this.btnValidationEmailBody.Id = 358;
            this.btnValidationEmailBody.ImageOptions.Image = global::EvlaNia.Properties.Resources.EmailBody_16;
            this.btnValidationEmailBody.Name = "btnValidationEmailBody";
            //
            // btnAppPalette
            //
            resources.ApplyResources(this.btnAppPalette, "btnAppPalette");
            this.btnAppPalette.Id = 362;
            this.btnAppPalette.Name = "btnAppPalette";
            //
            // btnWorkflowsLog
            //
            this.btnWorkflowsLog.ActAsDropDown = true;
            this.btnWorkflowsLog.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnWorkflowsLog, "btnWorkflowsLog");
            this.btnWorkflowsLog.DropDownControl = this.mnuWorkflowsLog;
            this.btnWorkflowsLog.Enabled = false;
            this.btnWorkflowsLog.Id = 364;
            this.btnWorkflowsLog.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionLog_16;
            this.btnWorkflowsLog.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ActionLog_32;
            this.btnWorkflowsLog.Name = "btnWorkflowsLog";
            //
            // mnuWorkflowsLog
            //
            this.mnuWorkflowsLog.ItemLinks.Add(this.chkWorkflowsLogEmail);
            this.mnuWorkflowsLog.ItemLinks.Add(this.chkWorkflowsLogVrs);
            this.mnuWorkflowsLog.Name = "mnuWorkflowsLog";
            this.mnuWorkflowsLog.Ribbon = this.ribbonControl;
            //
            // chkWorkflowsLogVrs
            //
            this.chkWorkflowsLogVrs.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.chkWorkflowsLogVrs, "chkWorkflowsLogVrs");
            this.chkWorkflowsLogVrs.Id = 365;
            this.chkWorkflowsLogVrs.Name = "chkWorkflowsLogVrs";
            //
            // btnServerMonitoring
            //
            resources.ApplyResources(this.btnServerMonitoring, "btnServerMonitoring");
            this.btnServerMonitoring.Enabled = false;
            this.btnServerMonitoring.Id = 366;
            this.btnServerMonitoring.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerMonitoring_16;
            this.btnServerMonitoring.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ServerMonitoring_32;
            this.btnServerMonitoring.Name = "btnServerMonitoring";
            this.btnServerMonitoring.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnServerMonitoring_ItemClick);
            //
            // chkValidationCompact
            //
            this.chkValidationCompact.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.chkValidationCompact, "chkValidationCompact");
            this.chkValidationCompact.Id = 367;
            this.chkValidationCompact.ImageOptions.Image = global::EvlaNia.Properties.Resources.View_16;
            this.chkValidationCompact.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.View_32;
            this.chkValidationCompact.Name = "chkValidationCompact";
            //
            // chkValidationFont
            //
            this.chkValidationFont.ActAsDropDown = true;
            this.chkValidationFont.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.chkValidationFont, "chkValidationFont");
            this.chkValidationFont.DropDownControl = this.mnuFontSize;
            this.chkValidationFont.Id = 368;
            this.chkValidationFont.ImageOptions.Image = global::EvlaNia.Properties.Resources.FontSize_16;
            this.chkValidationFont.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.FontSize_32;
            this.chkValidationFont.Name = "chkValidationFont";
            //
            // mnuFontSize
            //
            this.mnuFontSize.ItemLinks.Add(this.btnFontSizeLarge);
            this.mnuFontSize.ItemLinks.Add(this.btnFontSizeMedium);
            this.mnuFontSize.ItemLinks.Add(this.btnFontSizeStandard);
            this.mnuFontSize.Name = "mnuFontSize";
            this.mnuFontSize.Ribbon = this.ribbonControl;
            //
            // btnFontSizeLarge
            //
            resources.ApplyResources(this.btnFontSizeLarge, "btnFontSizeLarge");
            this.btnFontSizeLarge.GroupIndex = 1;
            this.btnFontSizeLarge.Id = 371;
            this.btnFontSizeLarge.ImageOptions.Image = global::EvlaNia.Properties.Resources.FontSizeLarge_16;
            this.btnFontSizeLarge.Name = "btnFontSizeLarge";
            //
            // btnFontSizeMedium
            //
            resources.ApplyResources(this.btnFontSizeMedium, "btnFontSizeMedium");
            this.btnFontSizeMedium.GroupIndex = 1;
            this.btnFontSizeMedium.Id = 370;
            this.btnFontSizeMedium.ImageOptions.Image = global::EvlaNia.Properties.Resources.FontSizeMedium_16;
            this.btnFontSizeMedium.Name = "btnFontSizeMedium";
            //
            // btnFontSizeStandard
            //
            resources.ApplyResources(this.btnFontSizeStandard, "btnFontSizeStandard");
            this.btnFontSizeStandard.GroupIndex = 1;
            this.btnFontSizeStandard.Id = 369;
            this.btnFontSizeStandard.ImageOptions.Image = global::EvlaNia.Properties.Resources.FontSizeStandard_16;
            this.btnFontSizeStandard.Name = "btnFontSizeStandard";
            //
            // chkQueuesActiveOnly
            //
            this.chkQueuesActiveOnly.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.chkQueuesActiveOnly, "chkQueuesActiveOnly");
            this.chkQueuesActiveOnly.Enabled = false;
            this.chkQueuesActiveOnly.Id = 376;
            this.chkQueuesActiveOnly.ImageOptions.Image = global::EvlaNia.Properties.Resources.QueueActiveOnly_16;
            this.chkQueuesActiveOnly.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.QueueActiveOnly_32;
            this.chkQueuesActiveOnly.Name = "chkQueuesActiveOnly";
            //
            // lstServerPriorityLimit
            //
            resources.ApplyResources(this.lstServerPriorityLimit, "lstServerPriorityLimit");
            this.lstServerPriorityLimit.Edit = this.txtServerPriorityLimit;
            this.lstServerPriorityLimit.Enabled = false;
            this.lstServerPriorityLimit.Id = 169;
            this.lstServerPriorityLimit.Name = "lstServerPriorityLimit";
            this.lstServerPriorityLimit.EditValueChanged += new System.EventHandler(this.lstServerPriorityLimit_EditValueChanged);
            //
            // txtServerPriorityLimit
            //
            resources.ApplyResources(this.txtServerPriorityLimit, "txtServerPriorityLimit");
            this.txtServerPriorityLimit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtServerPriorityLimit.Buttons")))),
            });
            this.txtServerPriorityLimit.DropDownRows = 25;
            this.txtServerPriorityLimit.Items.AddRange(new object[] {
            resources.GetString("txtServerPriorityLimit.Items"),
            resources.GetString("txtServerPriorityLimit.Items1"),
            resources.GetString("txtServerPriorityLimit.Items2"),
            resources.GetString("txtServerPriorityLimit.Items3"),
            resources.GetString("txtServerPriorityLimit.Items4"),
            resources.GetString("txtServerPriorityLimit.Items5"),
            resources.GetString("txtServerPriorityLimit.Items6"),
            resources.GetString("txtServerPriorityLimit.Items7"),
            resources.GetString("txtServerPriorityLimit.Items8"),
            resources.GetString("txtServerPriorityLimit.Items9"),
            resources.GetString("txtServerPriorityLimit.Items10"),
            resources.GetString("txtServerPriorityLimit.Items11"),
            resources.GetString("txtServerPriorityLimit.Items12"),
            resources.GetString("txtServerPriorityLimit.Items13"),
            resources.GetString("txtServerPriorityLimit.Items14")});
            this.txtServerPriorityLimit.Name = "txtServerPriorityLimit";
            this.txtServerPriorityLimit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            //
            // btnServerCores
            //
            resources.ApplyResources(this.btnServerCores, "btnServerCores");
            this.btnServerCores.Enabled = false;
            this.btnServerCores.Id = 380;
            this.btnServerCores.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerCores_16;
            this.btnServerCores.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ServerCores_32;
            this.btnServerCores.Name = "btnServerCores";
            this.btnServerCores.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnServerCores_ItemClick);
            //
            // btnServerAzure
            //
            resources.ApplyResources(this.btnServerAzure, "btnServerAzure");
            this.btnServerAzure.Enabled = false;
            this.btnServerAzure.Id = 382;
            this.btnServerAzure.ImageOptions.Image = global::EvlaNia.Properties.Resources.Azure_16;
            this.btnServerAzure.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.Azure_32;
            this.btnServerAzure.Name = "btnServerAzure";
            this.btnServerAzure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnServerAzure_ItemClick);
            // 
            // pgServer
            // 
            this.pgServer.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.grpServerWorkflows,
            this.grpServerServer,
            this.grpServerImport,
            this.grpServerActions,
            this.grpServerClients,
            this.grpServerHelp});
            this.pgServer.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.pgServer.Name = "pgServer";
            this.pgServer.Tag = 1;
            resources.ApplyResources(this.pgServer, "pgServer");
            // 
            // grpServerWorkflows
            // 
            this.grpServerWorkflows.AllowTextClipping = false;
            this.grpServerWorkflows.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpServerWorkflows.Enabled = false;
            this.grpServerWorkflows.ImageOptions.Image = global::EvlaNia.Properties.Resources.WorkflowSelect_16;
            this.grpServerWorkflows.ItemLinks.Add(this.btnWorkflowSelect);
            this.grpServerWorkflows.Name = "grpServerWorkflows";
            resources.ApplyResources(this.grpServerWorkflows, "grpServerWorkflows");
            // 
            // grpServerServer
            // 
            this.grpServerServer.AllowTextClipping = false;
            this.grpServerServer.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpServerServer.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.grpServerServer.ItemLinks.Add(this.btnServerSelect);
            this.grpServerServer.ItemLinks.Add(this.btnServerConnect);
            this.grpServerServer.ItemLinks.Add(this.btnServerCounters);
            this.grpServerServer.ItemLinks.Add(this.btnServerMonitoring);
            this.grpServerServer.ItemLinks.Add(this.btnServerActiveUsers);
            this.grpServerServer.ItemLinks.Add(this.btnServerPause, true);
            this.grpServerServer.ItemLinks.Add(this.btnServerResume);
            this.grpServerServer.ItemLinks.Add(this.btnServerRestart);
            this.grpServerServer.ItemLinks.Add(this.btnServerCores, true);
            this.grpServerServer.ItemLinks.Add(this.lstServerLimit);
            this.grpServerServer.ItemLinks.Add(this.lstServerPriorityLimit);
            this.grpServerServer.ItemLinks.Add(this.chkLoadBalancing, true);
            this.grpServerServer.ItemLinks.Add(this.lstLoadBalancingLimit);
            this.grpServerServer.ItemLinks.Add(this.btnServerFolders, true);
            this.grpServerServer.ItemLinks.Add(this.btnServerDb);
            this.grpServerServer.ItemLinks.Add(this.btnServerAzure);
            this.grpServerServer.ItemLinks.Add(this.btnServerDataFolder);
            this.grpServerServer.Name = "grpServerServer";
            resources.ApplyResources(this.grpServerServer, "grpServerServer");
            // 
            // grpServerImport
            // 
            this.grpServerImport.AllowTextClipping = false;
            this.grpServerImport.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpServerImport.ImageOptions.Image = global::EvlaNia.Properties.Resources.ImportResume_16;
            this.grpServerImport.ItemLinks.Add(this.btnImportPause);
            this.grpServerImport.ItemLinks.Add(this.btnImportResume);
            this.grpServerImport.Name = "grpServerImport";
            resources.ApplyResources(this.grpServerImport, "grpServerImport");
            // 
            // grpServerActions
            // 
            this.grpServerActions.AllowTextClipping = false;
            this.grpServerActions.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpServerActions.ImageOptions.Image = global::EvlaNia.Properties.Resources.ActionAdd_16;
            this.grpServerActions.ItemLinks.Add(this.btnQueuesRefresh);
            this.grpServerActions.ItemLinks.Add(this.chkQueuesActiveOnly);
            this.grpServerActions.ItemLinks.Add(this.btnQueuesRestart);
            this.grpServerActions.Name = "grpServerActions";
            resources.ApplyResources(this.grpServerActions, "grpServerActions");
            // 
            // grpServerClients
            // 
            this.grpServerClients.AllowTextClipping = false;
            this.grpServerClients.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpServerClients.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerClients_16;
            this.grpServerClients.ItemLinks.Add(this.chkServerErrorManagement);
            this.grpServerClients.ItemLinks.Add(this.chkServerOrganizer);
            this.grpServerClients.ItemLinks.Add(this.chkServerOkSelected);
            this.grpServerClients.ItemLinks.Add(this.chkSelectWorkflows, true);
            this.grpServerClients.ItemLinks.Add(this.chkServerSkipDocuments);
            this.grpServerClients.ItemLinks.Add(this.chkServerOkAll);
            this.grpServerClients.ItemLinks.Add(this.chkServerUnreserve);
            this.grpServerClients.ItemLinks.Add(this.chkServerReservedOnly);
            this.grpServerClients.ItemLinks.Add(this.lstServerDocumentTimeout);
            this.grpServerClients.Name = "grpServerClients";
            resources.ApplyResources(this.grpServerClients, "grpServerClients");
            // 
            // grpServerHelp
            // 
            this.grpServerHelp.AllowTextClipping = false;
            this.grpServerHelp.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.grpServerHelp.ImageOptions.Image = global::EvlaNia.Properties.Resources.Help_16;
            this.grpServerHelp.ItemLinks.Add(this.btnServerHelp);
            this.grpServerHelp.Name = "grpServerHelp";
            // 
            // pgWorkflows
            // 
            this.pgWorkflows.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.pgWorkflowsWorkflow,
            this.pgWorkflowsActions,
            this.grpWorkflowsSettings,
            this.grpWorkflowsServer,
            this.grpWorkflowsHelp});
            this.pgWorkflows.ImageOptions.Image = global::EvlaNia.Properties.Resources.WorkflowSelect_16;
            this.pgWorkflows.Name = "pgWorkflows";
            this.pgWorkflows.Tag = 16;
            resources.ApplyResources(this.pgWorkflows, "pgWorkflows");
            // 
            // pgWorkflowsWorkflow
            // 
            this.pgWorkflowsWorkflow.AllowTextClipping = false;
            this.pgWorkflowsWorkflow.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.pgWorkflowsWorkflow.Enabled = false;
            this.pgWorkflowsWorkflow.ImageOptions.Image = global::EvlaNia.Properties.Resources.WorkflowSelect_16;
            this.pgWorkflowsWorkflow.ItemLinks.Add(this.btnWorkflowsManagement);
            this.pgWorkflowsWorkflow.ItemLinks.Add(this.lstWorkflowsWorkflows);
        }
    }
}
