using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using MiroNor;
using EvlaNia.Controls;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.ServiceModel;
using System.ServiceModel.Discovery;
using System.Threading;
using System.Windows.Forms;
using ThreadState = System.Threading.ThreadState;
namespace EvlaNia
{
    partial class MainForm
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvlaNia.MainForm));
            // 
            // btnSelectServer1
            // 
            this.btnSelectServer1.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.btnSelectServer1.Name = "btnSelectServer1";
            this.btnSelectServer1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectServer1_ItemClick);
            // 
            // btnSelectServer2
            // 
            resources.ApplyResources(this.btnSelectServer2, "btnSelectServer2");
            this.btnSelectServer2.Id = 236;
            this.btnSelectServer2.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.btnSelectServer2.Name = "btnSelectServer2";
            this.btnSelectServer2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectServer2_ItemClick);
            // 
            // btnSelectServer3
            // 
            resources.ApplyResources(this.btnSelectServer3, "btnSelectServer3");
            this.btnSelectServer3.Id = 237;
            this.btnSelectServer3.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.btnSelectServer3.Name = "btnSelectServer3";
            this.btnSelectServer3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectServer3_ItemClick);
            // 
            // btnSelectServer4
            // 
            resources.ApplyResources(this.btnSelectServer4, "btnSelectServer4");
            this.btnSelectServer4.Id = 238;
            this.btnSelectServer4.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.btnSelectServer4.Name = "btnSelectServer4";
            this.btnSelectServer4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectServer4_ItemClick);
            // 
            // btnSelectServer5
            // 
            resources.ApplyResources(this.btnSelectServer5, "btnSelectServer5");
            this.btnSelectServer5.Id = 239;
            this.btnSelectServer5.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.btnSelectServer5.Name = "btnSelectServer5";
            this.btnSelectServer5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectServer5_ItemClick);
            // 
            // btnSelectServer6
            // 
            resources.ApplyResources(this.btnSelectServer6, "btnSelectServer6");
            this.btnSelectServer6.Id = 240;
            this.btnSelectServer6.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.btnSelectServer6.Name = "btnSelectServer6";
            this.btnSelectServer6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectServer6_ItemClick);
            // 
            // btnSelectServer7
            // 
            resources.ApplyResources(this.btnSelectServer7, "btnSelectServer7");
            this.btnSelectServer7.Id = 241;
            this.btnSelectServer7.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.btnSelectServer7.Name = "btnSelectServer7";
            this.btnSelectServer7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectServer7_ItemClick);
            // 
            // btnSelectServer8
            // 
            resources.ApplyResources(this.btnSelectServer8, "btnSelectServer8");
            this.btnSelectServer8.Id = 242;
            this.btnSelectServer8.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.btnSelectServer8.Name = "btnSelectServer8";
            this.btnSelectServer8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectServer8_ItemClick);
            // 
            // btnSelectServer9
            // 
            resources.ApplyResources(this.btnSelectServer9, "btnSelectServer9");
            this.btnSelectServer9.Id = 243;
            this.btnSelectServer9.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerSelect_16;
            this.btnSelectServer9.Name = "btnSelectServer9";
            this.btnSelectServer9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectServer9_ItemClick);
            // 
            // btnServerConnect
            // 
            resources.ApplyResources(this.btnServerConnect, "btnServerConnect");
            this.btnServerConnect.Id = 11;
            this.btnServerConnect.ImageOptions.Image = global::EvlaNia.Properties.Resources.ServerConnect_16;
            this.btnServerConnect.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ServerConnect_32;
            this.btnServerConnect.Name = "btnServerConnect";
            this.btnServerConnect.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.btnServerConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnServerConnect_ItemClick);
            // 
            // btnErrorsRetryAction
            // 
            resources.ApplyResources(this.btnErrorsRetryAction, "btnErrorsRetryAction");
            this.btnErrorsRetryAction.Enabled = false;
            this.btnErrorsRetryAction.Id = 12;
            this.btnErrorsRetryAction.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocRetryAction_16;
            this.btnErrorsRetryAction.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocRetryAction_32;
            this.btnErrorsRetryAction.Name = "btnErrorsRetryAction";
            // 
            // btnErrorsDelete
            // 
            resources.ApplyResources(this.btnErrorsDelete, "btnErrorsDelete");
            this.btnErrorsDelete.Enabled = false;
            this.btnErrorsDelete.Id = 13;
            this.btnErrorsDelete.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocDelete_16;
            this.btnErrorsDelete.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocDelete_32;
            this.btnErrorsDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control));
            this.btnErrorsDelete.Name = "btnErrorsDelete";
            // 
            // btnErrorsListRefresh
            // 
            resources.ApplyResources(this.btnErrorsListRefresh, "btnErrorsListRefresh");
            this.btnErrorsListRefresh.Enabled = false;
            this.btnErrorsListRefresh.Id = 14;
            this.btnErrorsListRefresh.ImageOptions.Image = global::EvlaNia.Properties.Resources.ListRefresh_16;
            this.btnErrorsListRefresh.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.ListRefresh_32;
            this.btnErrorsListRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.btnErrorsListRefresh.Name = "btnErrorsListRefresh";
            // 
            // btnOrganizerDocPrevious
            // 
            resources.ApplyResources(this.btnOrganizerDocPrevious, "btnOrganizerDocPrevious");
            this.btnOrganizerDocPrevious.Enabled = false;
            this.btnOrganizerDocPrevious.Id = 15;
            this.btnOrganizerDocPrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocPrevious_16;
            this.btnOrganizerDocPrevious.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocPrevious_32;
            this.btnOrganizerDocPrevious.Name = "btnOrganizerDocPrevious";
            // 
            // btnOrganizerDocOpen
            // 
            resources.ApplyResources(this.btnOrganizerDocOpen, "btnOrganizerDocOpen");
            this.btnOrganizerDocOpen.Enabled = false;
            this.btnOrganizerDocOpen.Id = 16;
            this.btnOrganizerDocOpen.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocOpen_16;
            this.btnOrganizerDocOpen.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocOpen_32;
            this.btnOrganizerDocOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocOpen.Name = "btnOrganizerDocOpen";
            // 
            // btnOrganizerDocNext
            // 
            resources.ApplyResources(this.btnOrganizerDocNext, "btnOrganizerDocNext");
            this.btnOrganizerDocNext.Enabled = false;
            this.btnOrganizerDocNext.Id = 17;
            this.btnOrganizerDocNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocNext_16;
            this.btnOrganizerDocNext.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocNext_32;
            this.btnOrganizerDocNext.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocNext.Name = "btnOrganizerDocNext";
            // 
            // btnOrganizerOrgSeparate
            // 
            resources.ApplyResources(this.btnOrganizerOrgSeparate, "btnOrganizerOrgSeparate");
            this.btnOrganizerOrgSeparate.Enabled = false;
            this.btnOrganizerOrgSeparate.GroupIndex = 2;
            this.btnOrganizerOrgSeparate.Id = 18;
            this.btnOrganizerOrgSeparate.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgSeparate_16;
            this.btnOrganizerOrgSeparate.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.OrgSeparate_32;
            this.btnOrganizerOrgSeparate.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
            this.btnOrganizerOrgSeparate.Name = "btnOrganizerOrgSeparate";
            // 
            // btnOrganizerOrgMerge
            // 
            resources.ApplyResources(this.btnOrganizerOrgMerge, "btnOrganizerOrgMerge");
            this.btnOrganizerOrgMerge.Enabled = false;
            this.btnOrganizerOrgMerge.GroupIndex = 2;
            this.btnOrganizerOrgMerge.Id = 19;
            this.btnOrganizerOrgMerge.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgMerge_16;
            this.btnOrganizerOrgMerge.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.OrgMerge_32;
            this.btnOrganizerOrgMerge.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.btnOrganizerOrgMerge.Name = "btnOrganizerOrgMerge";
            // 
            // btnOrganizerOrgDeletePage
            // 
            resources.ApplyResources(this.btnOrganizerOrgDeletePage, "btnOrganizerOrgDeletePage");
            this.btnOrganizerOrgDeletePage.Enabled = false;
            this.btnOrganizerOrgDeletePage.Id = 20;
            this.btnOrganizerOrgDeletePage.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgDeletePage_16;
            this.btnOrganizerOrgDeletePage.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.OrgDeletePage_32;
            this.btnOrganizerOrgDeletePage.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F4);
            this.btnOrganizerOrgDeletePage.Name = "btnOrganizerOrgDeletePage";
            // 
            // btnOrganizerOrgRotateLeft
            // 
            resources.ApplyResources(this.btnOrganizerOrgRotateLeft, "btnOrganizerOrgRotateLeft");
            this.btnOrganizerOrgRotateLeft.Enabled = false;
            this.btnOrganizerOrgRotateLeft.Id = 21;
            this.btnOrganizerOrgRotateLeft.ImageOptions.Image = global::EvlaNia.Properties.Resources.RotateLeft_16;
            this.btnOrganizerOrgRotateLeft.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.RotateLeft_32;
            this.btnOrganizerOrgRotateLeft.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F6);
            this.btnOrganizerOrgRotateLeft.Name = "btnOrganizerOrgRotateLeft";
            this.btnOrganizerOrgRotateLeft.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
            // 
            // btnOrganizerOrgRotateRight
            // 
            resources.ApplyResources(this.btnOrganizerOrgRotateRight, "btnOrganizerOrgRotateRight");
            this.btnOrganizerOrgRotateRight.Enabled = false;
            this.btnOrganizerOrgRotateRight.Id = 22;
            this.btnOrganizerOrgRotateRight.ImageOptions.Image = global::EvlaNia.Properties.Resources.RotateRight_16;
            this.btnOrganizerOrgRotateRight.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.RotateRight_32;
            this.btnOrganizerOrgRotateRight.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.btnOrganizerOrgRotateRight.Name = "btnOrganizerOrgRotateRight";
            this.btnOrganizerOrgRotateRight.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
            // 
            // btnOrganizerOrgRotate180
            // 
            resources.ApplyResources(this.btnOrganizerOrgRotate180, "btnOrganizerOrgRotate180");
            this.btnOrganizerOrgRotate180.Enabled = false;
            this.btnOrganizerOrgRotate180.Id = 23;
            this.btnOrganizerOrgRotate180.ImageOptions.Image = global::EvlaNia.Properties.Resources.Rotate180_16;
            this.btnOrganizerOrgRotate180.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.Rotate180_32;
            this.btnOrganizerOrgRotate180.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F8);
            this.btnOrganizerOrgRotate180.Name = "btnOrganizerOrgRotate180";
            this.btnOrganizerOrgRotate180.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
            // 
            // btnOrganizerOrgUndoAll
            // 
            resources.ApplyResources(this.btnOrganizerOrgUndoAll, "btnOrganizerOrgUndoAll");
            this.btnOrganizerOrgUndoAll.Enabled = false;
            this.btnOrganizerOrgUndoAll.Id = 24;
            this.btnOrganizerOrgUndoAll.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgUndo_16;
            this.btnOrganizerOrgUndoAll.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.OrgUndo_32;
            this.btnOrganizerOrgUndoAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control));
            this.btnOrganizerOrgUndoAll.Name = "btnOrganizerOrgUndoAll";
            // 
            // btnOrganizerOrgUndoLast
            // 
            resources.ApplyResources(this.btnOrganizerOrgUndoLast, "btnOrganizerOrgUndoLast");
            this.btnOrganizerOrgUndoLast.Enabled = false;
            this.btnOrganizerOrgUndoLast.Id = 25;
            this.btnOrganizerOrgUndoLast.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgUndo_16;
            this.btnOrganizerOrgUndoLast.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.OrgUndo_32;
            this.btnOrganizerOrgUndoLast.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control));
            this.btnOrganizerOrgUndoLast.Name = "btnOrganizerOrgUndoLast";
            this.btnOrganizerOrgUndoLast.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // btnOrganizerLayoutLarge
            // 
            this.btnOrganizerLayoutLarge.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btnOrganizerLayoutLarge, "btnOrganizerLayoutLarge");
            this.btnOrganizerLayoutLarge.GroupIndex = 3;
            this.btnOrganizerLayoutLarge.Id = 26;
            this.btnOrganizerLayoutLarge.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgViewMedium_16;
            this.btnOrganizerLayoutLarge.Name = "btnOrganizerLayoutLarge";
            this.btnOrganizerLayoutLarge.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            // 
            // btnOrganizerLayoutMedium
            // 
            this.btnOrganizerLayoutMedium.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btnOrganizerLayoutMedium, "btnOrganizerLayoutMedium");
            this.btnOrganizerLayoutMedium.GroupIndex = 3;
            this.btnOrganizerLayoutMedium.Id = 27;
            this.btnOrganizerLayoutMedium.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgViewSmall_16;
            this.btnOrganizerLayoutMedium.Name = "btnOrganizerLayoutMedium";
            this.btnOrganizerLayoutMedium.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            // 
            // btnOrganizerLayoutDetails
            // 
            this.btnOrganizerLayoutDetails.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btnOrganizerLayoutDetails, "btnOrganizerLayoutDetails");
            this.btnOrganizerLayoutDetails.GroupIndex = 3;
            this.btnOrganizerLayoutDetails.Id = 28;
            this.btnOrganizerLayoutDetails.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgViewDetails_16;
            this.btnOrganizerLayoutDetails.Name = "btnOrganizerLayoutDetails";
            this.btnOrganizerLayoutDetails.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            this.btnOrganizerLayoutDetails.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // btnOrganizerLayoutPreview
            // 
            this.btnOrganizerLayoutPreview.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btnOrganizerLayoutPreview, "btnOrganizerLayoutPreview");
            this.btnOrganizerLayoutPreview.Id = 29;
            this.btnOrganizerLayoutPreview.ImageOptions.Image = global::EvlaNia.Properties.Resources.OrgPreview_16;
            this.btnOrganizerLayoutPreview.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.OrgPreview_32;
            this.btnOrganizerLayoutPreview.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.btnOrganizerLayoutPreview.ItemAppearance.Disabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnOrganizerLayoutPreview.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.btnOrganizerLayoutPreview.ItemAppearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnOrganizerLayoutPreview.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.btnOrganizerLayoutPreview.ItemAppearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnOrganizerLayoutPreview.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.btnOrganizerLayoutPreview.ItemAppearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnOrganizerLayoutPreview.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F9);
            this.btnOrganizerLayoutPreview.Name = "btnOrganizerLayoutPreview";
            // 
            // btnOrganizerDocLastOrganized
            // 
            resources.ApplyResources(this.btnOrganizerDocLastOrganized, "btnOrganizerDocLastOrganized");
            this.btnOrganizerDocLastOrganized.Enabled = false;
            this.btnOrganizerDocLastOrganized.Id = 30;
            this.btnOrganizerDocLastOrganized.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocLastValidated_16;
            this.btnOrganizerDocLastOrganized.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocLastValidated_32;
            this.btnOrganizerDocLastOrganized.Name = "btnOrganizerDocLastOrganized";
            // 
            // btnOrganizerDocValidate
            // 
            resources.ApplyResources(this.btnOrganizerDocValidate, "btnOrganizerDocValidate");
            this.btnOrganizerDocValidate.Enabled = false;
            this.btnOrganizerDocValidate.Id = 31;
            this.btnOrganizerDocValidate.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocValidate_16;
            this.btnOrganizerDocValidate.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocValidate_32;
            this.btnOrganizerDocValidate.Name = "btnOrganizerDocValidate";
            // 
            // btnOrganizerDocReject
            // 
            this.btnOrganizerDocReject.ActAsDropDown = true;
            this.btnOrganizerDocReject.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnOrganizerDocReject, "btnOrganizerDocReject");
            this.btnOrganizerDocReject.DropDownControl = this.mnuOrganizerDocReject;
            this.btnOrganizerDocReject.Enabled = false;
            this.btnOrganizerDocReject.Id = 32;
            this.btnOrganizerDocReject.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReject_16;
            this.btnOrganizerDocReject.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocReject_32;
            this.btnOrganizerDocReject.Name = "btnOrganizerDocReject";
            // 
            // mnuOrganizerDocReject
            // 
            this.mnuOrganizerDocReject.ItemLinks.Add(this.btnOrganizerDocReject1);
            this.mnuOrganizerDocReject.ItemLinks.Add(this.btnOrganizerDocReject2);
            this.mnuOrganizerDocReject.ItemLinks.Add(this.btnOrganizerDocReject3);
            this.mnuOrganizerDocReject.ItemLinks.Add(this.btnOrganizerDocReject4);
            this.mnuOrganizerDocReject.ItemLinks.Add(this.btnOrganizerDocReject5);
            this.mnuOrganizerDocReject.ItemLinks.Add(this.btnOrganizerDocReject6);
            this.mnuOrganizerDocReject.ItemLinks.Add(this.btnOrganizerDocReject7);
            this.mnuOrganizerDocReject.ItemLinks.Add(this.btnOrganizerDocReject8);
            this.mnuOrganizerDocReject.ItemLinks.Add(this.btnOrganizerDocReject9);
            this.mnuOrganizerDocReject.ItemLinks.Add(this.btnOrganizerDocReject10);
            this.mnuOrganizerDocReject.Name = "mnuOrganizerDocReject";
            this.mnuOrganizerDocReject.Ribbon = this.ribbonControl;
            // 
            // btnOrganizerDocReject1
            // 
            resources.ApplyResources(this.btnOrganizerDocReject1, "btnOrganizerDocReject1");
            this.btnOrganizerDocReject1.Enabled = false;
            this.btnOrganizerDocReject1.Id = 33;
            this.btnOrganizerDocReject1.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReject1_16;
            this.btnOrganizerDocReject1.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject1.Name = "btnOrganizerDocReject1";
            this.btnOrganizerDocReject1.Tag = 0;
            // 
            // btnOrganizerDocReject2
            // 
            resources.ApplyResources(this.btnOrganizerDocReject2, "btnOrganizerDocReject2");
            this.btnOrganizerDocReject2.Enabled = false;
            this.btnOrganizerDocReject2.Id = 34;
            this.btnOrganizerDocReject2.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReject2_16;
            this.btnOrganizerDocReject2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject2.Name = "btnOrganizerDocReject2";
            this.btnOrganizerDocReject2.Tag = 1;
            // 
            // btnOrganizerDocReject3
            // 
            resources.ApplyResources(this.btnOrganizerDocReject3, "btnOrganizerDocReject3");
            this.btnOrganizerDocReject3.Enabled = false;
            this.btnOrganizerDocReject3.Id = 35;
            this.btnOrganizerDocReject3.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReject3_16;
            this.btnOrganizerDocReject3.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject3.Name = "btnOrganizerDocReject3";
            this.btnOrganizerDocReject3.Tag = 2;
            // 
            // btnOrganizerDocReject4
            // 
            resources.ApplyResources(this.btnOrganizerDocReject4, "btnOrganizerDocReject4");
            this.btnOrganizerDocReject4.Enabled = false;
            this.btnOrganizerDocReject4.Id = 36;
            this.btnOrganizerDocReject4.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReject4_16;
            this.btnOrganizerDocReject4.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject4.Name = "btnOrganizerDocReject4";
            this.btnOrganizerDocReject4.Tag = 3;
            // 
            // btnOrganizerDocReject5
            // 
            resources.ApplyResources(this.btnOrganizerDocReject5, "btnOrganizerDocReject5");
            this.btnOrganizerDocReject5.Enabled = false;
            this.btnOrganizerDocReject5.Id = 37;
            this.btnOrganizerDocReject5.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReject5_16;
            this.btnOrganizerDocReject5.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject5.Name = "btnOrganizerDocReject5";
            this.btnOrganizerDocReject5.Tag = 4;
            // 
            // btnOrganizerDocReject6
            // 
            resources.ApplyResources(this.btnOrganizerDocReject6, "btnOrganizerDocReject6");
            this.btnOrganizerDocReject6.Enabled = false;
            this.btnOrganizerDocReject6.Id = 38;
            this.btnOrganizerDocReject6.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReject6_16;
            this.btnOrganizerDocReject6.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject6.Name = "btnOrganizerDocReject6";
            this.btnOrganizerDocReject6.Tag = 5;
            // 
            // btnOrganizerDocReject7
            // 
            resources.ApplyResources(this.btnOrganizerDocReject7, "btnOrganizerDocReject7");
            this.btnOrganizerDocReject7.Enabled = false;
            this.btnOrganizerDocReject7.Id = 39;
            this.btnOrganizerDocReject7.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReject7_16;
            this.btnOrganizerDocReject7.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject7.Name = "btnOrganizerDocReject7";
            this.btnOrganizerDocReject7.Tag = 6;
            // 
            // btnOrganizerDocReject8
            // 
            resources.ApplyResources(this.btnOrganizerDocReject8, "btnOrganizerDocReject8");
            this.btnOrganizerDocReject8.Enabled = false;
            this.btnOrganizerDocReject8.Id = 40;
            this.btnOrganizerDocReject8.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReject8_16;
            this.btnOrganizerDocReject8.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject8.Name = "btnOrganizerDocReject8";
            this.btnOrganizerDocReject8.Tag = 7;
            // 
            // btnOrganizerDocReject9
            // 
            resources.ApplyResources(this.btnOrganizerDocReject9, "btnOrganizerDocReject9");
            this.btnOrganizerDocReject9.Enabled = false;
            this.btnOrganizerDocReject9.Id = 41;
            this.btnOrganizerDocReject9.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReject9_16;
            this.btnOrganizerDocReject9.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject9.Name = "btnOrganizerDocReject9";
            this.btnOrganizerDocReject9.Tag = 8;
            // 
            // btnOrganizerDocReject10
            // 
            resources.ApplyResources(this.btnOrganizerDocReject10, "btnOrganizerDocReject10");
            this.btnOrganizerDocReject10.Enabled = false;
            this.btnOrganizerDocReject10.Id = 42;
            this.btnOrganizerDocReject10.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReject10_16;
            this.btnOrganizerDocReject10.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject10.Name = "btnOrganizerDocReject10";
            this.btnOrganizerDocReject10.Tag = 9;
            // 
            // btnOrganizerDocReject1_2
            // 
            resources.ApplyResources(this.btnOrganizerDocReject1_2, "btnOrganizerDocReject1_2");
            this.btnOrganizerDocReject1_2.Enabled = false;
            this.btnOrganizerDocReject1_2.Id = 43;
            this.btnOrganizerDocReject1_2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.NumPad1 | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject1_2.Name = "btnOrganizerDocReject1_2";
            this.btnOrganizerDocReject1_2.Tag = 0;
            // 
            // btnOrganizerDocReject2_2
            // 
            resources.ApplyResources(this.btnOrganizerDocReject2_2, "btnOrganizerDocReject2_2");
            this.btnOrganizerDocReject2_2.Enabled = false;
            this.btnOrganizerDocReject2_2.Id = 44;
            this.btnOrganizerDocReject2_2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.NumPad2 | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject2_2.Name = "btnOrganizerDocReject2_2";
            this.btnOrganizerDocReject2_2.Tag = 1;
            // 
            // btnOrganizerDocReject3_2
            // 
            resources.ApplyResources(this.btnOrganizerDocReject3_2, "btnOrganizerDocReject3_2");
            this.btnOrganizerDocReject3_2.Enabled = false;
            this.btnOrganizerDocReject3_2.Id = 45;
            this.btnOrganizerDocReject3_2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.NumPad3 | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject3_2.Name = "btnOrganizerDocReject3_2";
            this.btnOrganizerDocReject3_2.Tag = 2;
            // 
            // btnOrganizerDocReject4_2
            // 
            resources.ApplyResources(this.btnOrganizerDocReject4_2, "btnOrganizerDocReject4_2");
            this.btnOrganizerDocReject4_2.Enabled = false;
            this.btnOrganizerDocReject4_2.Id = 46;
            this.btnOrganizerDocReject4_2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.NumPad4 | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject4_2.Name = "btnOrganizerDocReject4_2";
            this.btnOrganizerDocReject4_2.Tag = 3;
            // 
            // btnOrganizerDocReject5_2
            // 
            resources.ApplyResources(this.btnOrganizerDocReject5_2, "btnOrganizerDocReject5_2");
            this.btnOrganizerDocReject5_2.Enabled = false;
            this.btnOrganizerDocReject5_2.Id = 47;
            this.btnOrganizerDocReject5_2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.NumPad5 | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject5_2.Name = "btnOrganizerDocReject5_2";
            this.btnOrganizerDocReject5_2.Tag = 4;
            // 
            // btnOrganizerDocReject6_2
            // 
            resources.ApplyResources(this.btnOrganizerDocReject6_2, "btnOrganizerDocReject6_2");
            this.btnOrganizerDocReject6_2.Enabled = false;
            this.btnOrganizerDocReject6_2.Id = 48;
            this.btnOrganizerDocReject6_2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.NumPad6 | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject6_2.Name = "btnOrganizerDocReject6_2";
            this.btnOrganizerDocReject6_2.Tag = 5;
            // 
            // btnOrganizerDocReject7_2
            // 
            resources.ApplyResources(this.btnOrganizerDocReject7_2, "btnOrganizerDocReject7_2");
            this.btnOrganizerDocReject7_2.Enabled = false;
            this.btnOrganizerDocReject7_2.Id = 49;
            this.btnOrganizerDocReject7_2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.NumPad7 | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject7_2.Name = "btnOrganizerDocReject7_2";
            this.btnOrganizerDocReject7_2.Tag = 6;
            // 
            // btnOrganizerDocReject8_2
            // 
            resources.ApplyResources(this.btnOrganizerDocReject8_2, "btnOrganizerDocReject8_2");
            this.btnOrganizerDocReject8_2.Enabled = false;
            this.btnOrganizerDocReject8_2.Id = 50;
            this.btnOrganizerDocReject8_2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.NumPad8 | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject8_2.Name = "btnOrganizerDocReject8_2";
            this.btnOrganizerDocReject8_2.Tag = 7;
            // 
            // btnOrganizerDocReject9_2
            // 
            resources.ApplyResources(this.btnOrganizerDocReject9_2, "btnOrganizerDocReject9_2");
            this.btnOrganizerDocReject9_2.Enabled = false;
            this.btnOrganizerDocReject9_2.Id = 51;
            this.btnOrganizerDocReject9_2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.NumPad9 | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject9_2.Name = "btnOrganizerDocReject9_2";
            this.btnOrganizerDocReject9_2.Tag = 8;
            // 
            // btnOrganizerDocReject10_2
            // 
            resources.ApplyResources(this.btnOrganizerDocReject10_2, "btnOrganizerDocReject10_2");
            this.btnOrganizerDocReject10_2.Enabled = false;
            this.btnOrganizerDocReject10_2.Id = 52;
            this.btnOrganizerDocReject10_2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.NumPad0 | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocReject10_2.Name = "btnOrganizerDocReject10_2";
            this.btnOrganizerDocReject10_2.Tag = 9;
            // 
            // btnOrganizerDocDelete
            // 
            resources.ApplyResources(this.btnOrganizerDocDelete, "btnOrganizerDocDelete");
            this.btnOrganizerDocDelete.Enabled = false;
            this.btnOrganizerDocDelete.Id = 62;
            this.btnOrganizerDocDelete.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocDelete_16;
            this.btnOrganizerDocDelete.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocDelete_32;
            this.btnOrganizerDocDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocDelete.Name = "btnOrganizerDocDelete";
            // 
            // btnOrganizerDocSkip
            // 
            resources.ApplyResources(this.btnOrganizerDocSkip, "btnOrganizerDocSkip");
            this.btnOrganizerDocSkip.Enabled = false;
            this.btnOrganizerDocSkip.Id = 63;
            this.btnOrganizerDocSkip.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocSkip_16;
            this.btnOrganizerDocSkip.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocSkip_32;
            this.btnOrganizerDocSkip.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocSkip.Name = "btnOrganizerDocSkip";
            // 
            // btnOrganizerDocSkippedPrevious
            // 
            resources.ApplyResources(this.btnOrganizerDocSkippedPrevious, "btnOrganizerDocSkippedPrevious");
            this.btnOrganizerDocSkippedPrevious.Enabled = false;
            this.btnOrganizerDocSkippedPrevious.Id = 64;
            this.btnOrganizerDocSkippedPrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocSkippedPrevious_16;
            this.btnOrganizerDocSkippedPrevious.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocSkippedPrevious_32;
            this.btnOrganizerDocSkippedPrevious.Name = "btnOrganizerDocSkippedPrevious";
            // 
            // btnOrganizerDocSkippedOpen
            // 
            resources.ApplyResources(this.btnOrganizerDocSkippedOpen, "btnOrganizerDocSkippedOpen");
            this.btnOrganizerDocSkippedOpen.Enabled = false;
            this.btnOrganizerDocSkippedOpen.Id = 65;
            this.btnOrganizerDocSkippedOpen.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocSkippedOpen_16;
            this.btnOrganizerDocSkippedOpen.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocSkippedOpen_32;
            this.btnOrganizerDocSkippedOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocSkippedOpen.Name = "btnOrganizerDocSkippedOpen";
            // 
            // btnOrganizerDocSkippedNext
            // 
            resources.ApplyResources(this.btnOrganizerDocSkippedNext, "btnOrganizerDocSkippedNext");
            this.btnOrganizerDocSkippedNext.Enabled = false;
            this.btnOrganizerDocSkippedNext.Id = 66;
            this.btnOrganizerDocSkippedNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocSkippedNext_16;
            this.btnOrganizerDocSkippedNext.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocSkippedNext_32;
            this.btnOrganizerDocSkippedNext.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.K | System.Windows.Forms.Keys.Control));
            this.btnOrganizerDocSkippedNext.Name = "btnOrganizerDocSkippedNext";
            // 
            // btnValidationDocPrevious
            // 
            resources.ApplyResources(this.btnValidationDocPrevious, "btnValidationDocPrevious");
            this.btnValidationDocPrevious.Enabled = false;
            this.btnValidationDocPrevious.Id = 67;
            this.btnValidationDocPrevious.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocPrevious_16;
            this.btnValidationDocPrevious.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocPrevious_32;
            this.btnValidationDocPrevious.Name = "btnValidationDocPrevious";
            // 
            // btnValidationDocOpen
            // 
            resources.ApplyResources(this.btnValidationDocOpen, "btnValidationDocOpen");
            this.btnValidationDocOpen.Enabled = false;
            this.btnValidationDocOpen.Id = 68;
            this.btnValidationDocOpen.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocOpen_16;
            this.btnValidationDocOpen.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocOpen_32;
            this.btnValidationDocOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
            this.btnValidationDocOpen.Name = "btnValidationDocOpen";
            // 
            // btnValidationDocNext
            // 
            resources.ApplyResources(this.btnValidationDocNext, "btnValidationDocNext");
            this.btnValidationDocNext.Enabled = false;
            this.btnValidationDocNext.Id = 69;
            this.btnValidationDocNext.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocNext_16;
            this.btnValidationDocNext.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocNext_32;
            this.btnValidationDocNext.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control));
            this.btnValidationDocNext.Name = "btnValidationDocNext";
            // 
            // btnValidationDocLastValidated
            // 
            resources.ApplyResources(this.btnValidationDocLastValidated, "btnValidationDocLastValidated");
            this.btnValidationDocLastValidated.Enabled = false;
            this.btnValidationDocLastValidated.Id = 70;
            this.btnValidationDocLastValidated.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocLastValidated_16;
            this.btnValidationDocLastValidated.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocLastValidated_32;
            this.btnValidationDocLastValidated.Name = "btnValidationDocLastValidated";
            // 
            // btnValidationDocValidate
            // 
            resources.ApplyResources(this.btnValidationDocValidate, "btnValidationDocValidate");
            this.btnValidationDocValidate.Enabled = false;
            this.btnValidationDocValidate.Id = 71;
            this.btnValidationDocValidate.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocValidate_16;
            this.btnValidationDocValidate.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocValidate_32;
            this.btnValidationDocValidate.Name = "btnValidationDocValidate";
            // 
            // btnValidationDocValidateMultiple
            // 
            resources.ApplyResources(this.btnValidationDocValidateMultiple, "btnValidationDocValidateMultiple");
            this.btnValidationDocValidateMultiple.Enabled = false;
            this.btnValidationDocValidateMultiple.Id = 72;
            this.btnValidationDocValidateMultiple.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocValidateMultiple_16;
            this.btnValidationDocValidateMultiple.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocValidateMultiple_32;
            this.btnValidationDocValidateMultiple.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control));
            this.btnValidationDocValidateMultiple.Name = "btnValidationDocValidateMultiple";
            this.btnValidationDocValidateMultiple.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // btnValidationDocReject
            // 
            this.btnValidationDocReject.ActAsDropDown = true;
            this.btnValidationDocReject.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnValidationDocReject, "btnValidationDocReject");
            this.btnValidationDocReject.DropDownControl = this.mnuValidationDocReject;
            this.btnValidationDocReject.Enabled = false;
            this.btnValidationDocReject.Id = 73;
            this.btnValidationDocReject.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReject_16;
            this.btnValidationDocReject.ImageOptions.LargeImage = global::EvlaNia.Properties.Resources.DocReject_32;
            this.btnValidationDocReject.Name = "btnValidationDocReject";
            // 
            // mnuValidationDocReject
            // 
            this.mnuValidationDocReject.ItemLinks.Add(this.btnValidationDocReject1);
            this.mnuValidationDocReject.ItemLinks.Add(this.btnValidationDocReject2);
            this.mnuValidationDocReject.ItemLinks.Add(this.btnValidationDocReject3);
            this.mnuValidationDocReject.ItemLinks.Add(this.btnValidationDocReject4);
            this.mnuValidationDocReject.ItemLinks.Add(this.btnValidationDocReject5);
            this.mnuValidationDocReject.ItemLinks.Add(this.btnValidationDocReject6);
            this.mnuValidationDocReject.ItemLinks.Add(this.btnValidationDocReject7);
            this.mnuValidationDocReject.ItemLinks.Add(this.btnValidationDocReject8);
            this.mnuValidationDocReject.ItemLinks.Add(this.btnValidationDocReject9);
            this.mnuValidationDocReject.ItemLinks.Add(this.btnValidationDocReject10);
            this.mnuValidationDocReject.Name = "mnuValidationDocReject";
            this.mnuValidationDocReject.Ribbon = this.ribbonControl;
            // 
            // btnValidationDocReject1
            // 
            resources.ApplyResources(this.btnValidationDocReject1, "btnValidationDocReject1");
            this.btnValidationDocReject1.Enabled = false;
            this.btnValidationDocReject1.Id = 74;
            this.btnValidationDocReject1.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReject1_16;
            this.btnValidationDocReject1.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
            this.btnValidationDocReject1.Name = "btnValidationDocReject1";
            this.btnValidationDocReject1.Tag = 0;
            // 
            // btnValidationDocReject2
            // 
            resources.ApplyResources(this.btnValidationDocReject2, "btnValidationDocReject2");
            this.btnValidationDocReject2.Enabled = false;
            this.btnValidationDocReject2.Id = 75;
            this.btnValidationDocReject2.ImageOptions.Image = global::EvlaNia.Properties.Resources.DocReject2_16;
            this.btnValidationDocReject2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control));
            this.btnValidationDocReject2.Name = "btnValidationDocReject2";
            this.btnValidationDocReject2.Tag = 1;
            // 
            // btnValidationDocReject3
            // 
            resources.ApplyResources(this.btnValidationDocReject3, "btnValidationDocReject3");
            this.btnValidationDocReject3.Enabled = false;
        }
    }
}
