using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using LimeAPI_MSVS2010;

using NorlaNo.Classes;

namespace NorlaNo
{
    partial class frmMainAccounting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainAccounting));
            DevExpress.XtraGauges.Core.Model.IndicatorState indicatorState5 = new DevExpress.XtraGauges.Core.Model.IndicatorState();
            DevExpress.XtraGauges.Core.Model.IndicatorState indicatorState6 = new DevExpress.XtraGauges.Core.Model.IndicatorState();
            DevExpress.XtraGauges.Core.Model.IndicatorState indicatorState7 = new DevExpress.XtraGauges.Core.Model.IndicatorState();
            DevExpress.XtraGauges.Core.Model.IndicatorState indicatorState8 = new DevExpress.XtraGauges.Core.Model.IndicatorState();
            this.pmImportExport = new DevExpress.XtraBars.PopupMenu();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnImpExp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnYearEnd = new DevExpress.XtraBars.BarButtonItem();
            this.btnGeneralLedger = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.btnExit = new DevExpress.XtraBars.BarButtonItem();
            this.btnCustomers = new DevExpress.XtraBars.BarButtonItem();
            this.btnSuppliers = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnOpenJournal = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnReconCashbooks = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnOptions = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnReports = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gaugeControl1 = new DevExpress.XtraGauges.Win.GaugeControl();
            this.stateIndicatorGauge1 = new DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorGauge();
            this.stateIndicatorComponent1 = new DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorComponent();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.aceEdit = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceGenLedger = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceCustomerEdit = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceSupplierEdit = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceAssetRegisterEdit = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceBankAccounts = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceImportBS = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceInventoryEdit = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceProcessing = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceCashbook = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceCashBookPayments = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceListPayments = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceCashbookReceipts = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceListReceipts = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceCashbookRecon = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceCustomers = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceCustInvoices = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceCustCred = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceCustAllocateReiceipts = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceSuppliersCashbook = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceSuppInvoices = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceSuppCCV = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceAllocatePayments = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceProcessPayments = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceProcessJournals = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceYEJournal = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceReporting = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceReports = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceAdvancedDataLedger = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceTools = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceOptions = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.bgwReport = new System.ComponentModel.BackgroundWorker();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pmImportExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateIndicatorGauge1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateIndicatorComponent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.SuspendLayout();
            // 
            // pmImportExport
            // 
            this.pmImportExport.Name = "pmImportExport";
            this.pmImportExport.Ribbon = this.ribbonControl1;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowCustomization = true;
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.ApplicationCaption = "Melvinix Accounting";
            this.ribbonControl1.ApplicationIcon = ((System.Drawing.Bitmap)(resources.GetObject("ribbonControl1.ApplicationIcon")));
            this.ribbonControl1.DrawGroupsBorder = false;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.btnImpExp,
            this.barButtonItem2,
            this.barButtonItem3,
            this.bbtnYearEnd,
            this.btnGeneralLedger,
            this.barButtonItem6,
            this.barButtonItem7,
            this.btnExit,
            this.btnCustomers,
            this.btnSuppliers,
            this.bbtnOpenJournal,
            this.bbtnReconCashbooks,
            this.bbtnOptions,
            this.bbtnReports,
            this.bbtnHelp});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 6;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowCategoryInCaption = false;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowFullScreenButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1495, 129);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // btnImpExp
            // 
            this.btnImpExp.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnImpExp.Caption = "Import/Export";
            this.btnImpExp.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.btnImpExp.Description = "Import or Export ";
            this.btnImpExp.DropDownControl = this.pmImportExport;
            this.btnImpExp.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImpExp.Glyph")));
            this.btnImpExp.Id = 1;
            this.btnImpExp.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnImpExp.LargeGlyph")));
            this.btnImpExp.Name = "btnImpExp";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Tax Setup";
            this.barButtonItem2.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem2.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.Glyph")));
            this.barButtonItem2.Id = 2;
            this.barButtonItem2.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.LargeGlyph")));
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Financial Periods";
            this.barButtonItem3.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem3.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem3.Glyph")));
            this.barButtonItem3.Id = 3;
            this.barButtonItem3.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem3.LargeGlyph")));
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // bbtnYearEnd
            // 
            this.bbtnYearEnd.Caption = "Year End";
            this.bbtnYearEnd.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.bbtnYearEnd.Description = "Perform Year End Process";
            this.bbtnYearEnd.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnYearEnd.Glyph")));
            this.bbtnYearEnd.Id = 4;
            this.bbtnYearEnd.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnYearEnd.LargeGlyph")));
            this.bbtnYearEnd.Name = "bbtnYearEnd";
            this.bbtnYearEnd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnYearEnd_ItemClick);
            // 
            // btnGeneralLedger
            // 
            this.btnGeneralLedger.Caption = "General Ledger";
            this.btnGeneralLedger.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.btnGeneralLedger.Glyph = ((System.Drawing.Image)(resources.GetObject("btnGeneralLedger.Glyph")));
            this.btnGeneralLedger.Id = 5;
            this.btnGeneralLedger.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnGeneralLedger.LargeGlyph")));
            this.btnGeneralLedger.LargeWidth = 80;
            this.btnGeneralLedger.Name = "btnGeneralLedger";
            this.btnGeneralLedger.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGLSetup_ItemClick);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "GL Processing";
            this.barButtonItem6.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem6.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem6.Glyph")));
            this.barButtonItem6.Id = 6;
            this.barButtonItem6.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem6.LargeGlyph")));
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Maintain Bank Accounts";
            this.barButtonItem7.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem7.Description = "Setup Bank Accounts";
            this.barButtonItem7.Id = 7;
            this.barButtonItem7.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem7.LargeGlyph")));
            this.barButtonItem7.Name = "barButtonItem7";
            // 
            // btnExit
            // 
            this.btnExit.Caption = "Exit";
            this.btnExit.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.btnExit.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExit.Glyph")));
            this.btnExit.Id = 8;
            this.btnExit.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnExit.LargeGlyph")));
            this.btnExit.LargeWidth = 80;
            this.btnExit.Name = "btnExit";
            this.btnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExit_ItemClick);
            // 
            // btnCustomers
            // 
            this.btnCustomers.Caption = "Customers";
            this.btnCustomers.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.btnCustomers.Enabled = false;
            this.btnCustomers.Glyph = ((System.Drawing.Image)(resources.GetObject("btnCustomers.Glyph")));
            this.btnCustomers.Id = 20;
            this.btnCustomers.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCustomers.LargeGlyph")));
            this.btnCustomers.LargeWidth = 80;
            this.btnCustomers.Name = "btnCustomers";
            this.btnCustomers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCustomers_ItemClick);
            // 
            // btnSuppliers
            // 
            this.btnSuppliers.Caption = "Suppliers";
            this.btnSuppliers.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.btnSuppliers.Description = "Suppliers";
            this.btnSuppliers.Enabled = false;
            this.btnSuppliers.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSuppliers.Glyph")));
            this.btnSuppliers.Id = 21;
            this.btnSuppliers.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSuppliers.LargeGlyph")));
            this.btnSuppliers.LargeWidth = 80;
            this.btnSuppliers.Name = "btnSuppliers";
            // 
            // bbtnOpenJournal
            // 
            this.bbtnOpenJournal.Caption = "Open Journal";
            this.bbtnOpenJournal.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.bbtnOpenJournal.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnOpenJournal.Glyph")));
            this.bbtnOpenJournal.Id = 1;
            this.bbtnOpenJournal.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnOpenJournal.LargeGlyph")));
            this.bbtnOpenJournal.LargeWidth = 80;
            this.bbtnOpenJournal.Name = "bbtnOpenJournal";
            this.bbtnOpenJournal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnOpenJournal_ItemClick);
            // 
            // bbtnReconCashbooks
            // 
            this.bbtnReconCashbooks.Caption = "Reconcile Cashbooks";
            this.bbtnReconCashbooks.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.bbtnReconCashbooks.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnReconCashbooks.Glyph")));
            this.bbtnReconCashbooks.Id = 2;
            this.bbtnReconCashbooks.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnReconCashbooks.LargeGlyph")));
            this.bbtnReconCashbooks.LargeWidth = 80;
            this.bbtnReconCashbooks.Name = "bbtnReconCashbooks";
            this.bbtnReconCashbooks.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnReconCashbooks_ItemClick);
            // 
            // bbtnOptions
            // 
            this.bbtnOptions.Caption = "Options";
            this.bbtnOptions.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.bbtnOptions.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnOptions.Glyph")));
            this.bbtnOptions.Id = 3;
            this.bbtnOptions.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnOptions.LargeGlyph")));
            this.bbtnOptions.LargeWidth = 80;
            this.bbtnOptions.Name = "bbtnOptions";
            this.bbtnOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnOptions_ItemClick);
            // 
            // bbtnReports
            // 
            this.bbtnReports.Caption = "Reports";
            this.bbtnReports.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.bbtnReports.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnReports.Glyph")));
            this.bbtnReports.Id = 4;
            this.bbtnReports.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnReports.LargeGlyph")));
            this.bbtnReports.LargeWidth = 80;
            this.bbtnReports.Name = "bbtnReports";
            this.bbtnReports.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnReports_ItemClick);
            // 
            // bbtnHelp
            // 
            this.bbtnHelp.Caption = "Help";
            this.bbtnHelp.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.bbtnHelp.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnHelp.Glyph")));
            this.bbtnHelp.Id = 5;
            this.bbtnHelp.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnHelp.LargeGlyph")));
            this.bbtnHelp.LargeWidth = 80;
            this.bbtnHelp.Name = "bbtnHelp";
            this.bbtnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnHelp_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonPage1.Image")));
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "General";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.bbtnYearEnd);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnCustomers);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnSuppliers);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnGeneralLedger);
            this.ribbonPageGroup1.ItemLinks.Add(this.bbtnOpenJournal);
            this.ribbonPageGroup1.ItemLinks.Add(this.bbtnReconCashbooks);
            this.ribbonPageGroup1.ItemLinks.Add(this.bbtnReports);
            this.ribbonPageGroup1.ItemLinks.Add(this.bbtnOptions);
            this.ribbonPageGroup1.ItemLinks.Add(this.bbtnHelp);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnExit);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Text = "General";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.LookAndFeel.SkinName = "London Liquid Sky";
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gaugeControl1
            // 
            this.gaugeControl1.AutoLayout = false;
            this.gaugeControl1.BackColor = System.Drawing.Color.Transparent;
            this.gaugeControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gaugeControl1.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
            this.stateIndicatorGauge1});
            this.gaugeControl1.LayoutPadding = new DevExpress.XtraGauges.Core.Base.Thickness(1);
            this.gaugeControl1.Location = new System.Drawing.Point(0, 1);
            this.gaugeControl1.Name = "gaugeControl1";
            this.gaugeControl1.Size = new System.Drawing.Size(23, 23);
            this.gaugeControl1.TabIndex = 2;
            // 
            // stateIndicatorGauge1
            // 
            this.stateIndicatorGauge1.Bounds = new System.Drawing.Rectangle(1, 1, 21, 22);
            this.stateIndicatorGauge1.Indicators.AddRange(new DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorComponent[] {
            this.stateIndicatorComponent1});
            this.stateIndicatorGauge1.Name = "stateIndicatorGauge1";
            // 
            // stateIndicatorComponent1
            // 
            this.stateIndicatorComponent1.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(124F, 124F);
            this.stateIndicatorComponent1.Name = "stateIndicatorComponent1";
            this.stateIndicatorComponent1.Size = new System.Drawing.SizeF(200F, 200F);
            this.stateIndicatorComponent1.StateIndex = 1;
            indicatorState5.Name = "State1";
            indicatorState5.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.Circle1;
            indicatorState6.Name = "State2";
            indicatorState6.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.Circle2;
            indicatorState7.Name = "State3";
            indicatorState7.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.Circle3;
            indicatorState8.Name = "State4";
            indicatorState8.ShapeType = DevExpress.XtraGauges.Core.Model.StateIndicatorShapeType.Circle4;
            this.stateIndicatorComponent1.States.AddRange(new DevExpress.XtraGauges.Core.Model.IIndicatorState[] {
            indicatorState5,
            indicatorState6,
            indicatorState7,
            indicatorState8});
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gaugeControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 680);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1495, 24);
            this.panelControl1.TabIndex = 5;
            // 
            // accordionControl1
            // 
            this.accordionControl1.ContextButtonsOptions.BottomPanelColor = System.Drawing.Color.Empty;
            this.accordionControl1.ContextButtonsOptions.BottomPanelPadding = new System.Windows.Forms.Padding(5);
            this.accordionControl1.ContextButtonsOptions.CenterPanelColor = System.Drawing.Color.Empty;
            this.accordionControl1.ContextButtonsOptions.FarPanelColor = System.Drawing.Color.Empty;
            this.accordionControl1.ContextButtonsOptions.FarPanelPadding = new System.Windows.Forms.Padding(5);
            this.accordionControl1.ContextButtonsOptions.NearPanelColor = System.Drawing.Color.Empty;
            this.accordionControl1.ContextButtonsOptions.NearPanelPadding = new System.Windows.Forms.Padding(5);
            this.accordionControl1.ContextButtonsOptions.TopPanelColor = System.Drawing.Color.Empty;
            this.accordionControl1.ContextButtonsOptions.TopPanelPadding = new System.Windows.Forms.Padding(5);
            this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceEdit,
            this.aceProcessing,
            this.aceReporting,
            this.aceTools});
            this.accordionControl1.Location = new System.Drawing.Point(0, 129);
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.Size = new System.Drawing.Size(209, 551);
            this.accordionControl1.TabIndex = 9;
            this.accordionControl1.Text = "accordionControl1";
            // 
            // aceEdit
            // 
            this.aceEdit.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceGenLedger,
            this.aceCustomerEdit,
            this.aceSupplierEdit,
            this.aceAssetRegisterEdit,
            this.aceBankAccounts,
            this.aceImportBS,
            this.aceInventoryEdit});
            this.aceEdit.Expanded = true;
            this.aceEdit.Image = ((System.Drawing.Image)(resources.GetObject("aceEdit.Image")));
            this.aceEdit.Text = "Edit";
            // 
            // aceGenLedger
            // 
            this.aceGenLedger.Image = ((System.Drawing.Image)(resources.GetObject("aceGenLedger.Image")));
            this.aceGenLedger.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceGenLedger.Text = "General Ledger";
            this.aceGenLedger.Click += new System.EventHandler(this.aceGenLedger_Click);
            // 
            // aceCustomerEdit
            // 
            this.aceCustomerEdit.Enabled = false;
            this.aceCustomerEdit.Image = ((System.Drawing.Image)(resources.GetObject("aceCustomerEdit.Image")));
            this.aceCustomerEdit.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceCustomerEdit.Text = "Customers";
            this.aceCustomerEdit.Visible = false;
            // 
            // aceSupplierEdit
            // 
            this.aceSupplierEdit.Enabled = false;
            this.aceSupplierEdit.Image = ((System.Drawing.Image)(resources.GetObject("aceSupplierEdit.Image")));
            this.aceSupplierEdit.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceSupplierEdit.Text = "Suppliers";
            this.aceSupplierEdit.Visible = false;
            // 
            // aceAssetRegisterEdit
            // 
            this.aceAssetRegisterEdit.Enabled = false;
            this.aceAssetRegisterEdit.Image = ((System.Drawing.Image)(resources.GetObject("aceAssetRegisterEdit.Image")));
            this.aceAssetRegisterEdit.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceAssetRegisterEdit.Text = "Asset Register";
            this.aceAssetRegisterEdit.Visible = false;
            // 
            // aceBankAccounts
            // 
            this.aceBankAccounts.Image = ((System.Drawing.Image)(resources.GetObject("aceBankAccounts.Image")));
            this.aceBankAccounts.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceBankAccounts.Text = "Bank Accounts";
            this.aceBankAccounts.Click += new System.EventHandler(this.aceBankAccounts_Click);
            // 
            // aceImportBS
            // 
            this.aceImportBS.Image = ((System.Drawing.Image)(resources.GetObject("aceImportBS.Image")));
            this.aceImportBS.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceImportBS.Text = "Process Bank Statements";
            this.aceImportBS.Click += new System.EventHandler(this.aceImportBS_Click);
            // 
            // aceInventoryEdit
            // 
            this.aceInventoryEdit.Image = ((System.Drawing.Image)(resources.GetObject("aceInventoryEdit.Image")));
            this.aceInventoryEdit.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceInventoryEdit.Text = "Inventory Group Accounts";
            this.aceInventoryEdit.Click += new System.EventHandler(this.aceInventoryEdit_Click);
            // 
            // aceProcessing
            // 
            this.aceProcessing.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceCashbook,
            this.aceCustomers,
            this.aceSuppliersCashbook,
            this.aceProcessJournals,
            this.aceYEJournal});
            this.aceProcessing.Expanded = true;
            this.aceProcessing.Image = ((System.Drawing.Image)(resources.GetObject("aceProcessing.Image")));
            this.aceProcessing.Text = "Processing";
            // 
            // aceCashbook
            // 
            this.aceCashbook.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceCashBookPayments,
            this.aceListPayments,
            this.aceCashbookReceipts,
            this.aceListReceipts,
            this.aceCashbookRecon});
            this.aceCashbook.Expanded = true;
            this.aceCashbook.Image = ((System.Drawing.Image)(resources.GetObject("aceCashbook.Image")));
            this.aceCashbook.Text = "Cashbook";
            // 
            // aceCashBookPayments
            // 
            this.aceCashBookPayments.Image = ((System.Drawing.Image)(resources.GetObject("aceCashBookPayments.Image")));
            this.aceCashBookPayments.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceCashBookPayments.Text = "Transactions";
            this.aceCashBookPayments.Click += new System.EventHandler(this.aceCashBookPayments_Click);
            // 
            // aceListPayments
            // 
            this.aceListPayments.Image = ((System.Drawing.Image)(resources.GetObject("aceListPayments.Image")));
            this.aceListPayments.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceListPayments.Text = "List Payments";
            this.aceListPayments.Click += new System.EventHandler(this.aceListPayments_Click);
            // 
            // aceCashbookReceipts
            // 
            this.aceCashbookReceipts.Image = ((System.Drawing.Image)(resources.GetObject("aceCashbookReceipts.Image")));
            this.aceCashbookReceipts.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceCashbookReceipts.Text = "Receipts";
            this.aceCashbookReceipts.Visible = false;
            this.aceCashbookReceipts.Click += new System.EventHandler(this.aceCashbookReceipts_Click);
            // 
            // aceListReceipts
            // 
            this.aceListReceipts.Image = ((System.Drawing.Image)(resources.GetObject("aceListReceipts.Image")));
            this.aceListReceipts.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceListReceipts.Text = "List Receipts";
            this.aceListReceipts.Click += new System.EventHandler(this.aceListReceipts_Click);
            // 
            // aceCashbookRecon
            // 
            this.aceCashbookRecon.Image = ((System.Drawing.Image)(resources.GetObject("aceCashbookRecon.Image")));
            this.aceCashbookRecon.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceCashbookRecon.Text = "Reconcile";
            this.aceCashbookRecon.Click += new System.EventHandler(this.aceCashbookRecon_Click);
            // 
            // aceCustomers
            // 
            this.aceCustomers.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceCustInvoices,
            this.aceCustCred,
            this.aceCustAllocateReiceipts});
            this.aceCustomers.Image = ((System.Drawing.Image)(resources.GetObject("aceCustomers.Image")));
            this.aceCustomers.Text = "Customers";
            // 
            // aceCustInvoices
            // 
            this.aceCustInvoices.Image = ((System.Drawing.Image)(resources.GetObject("aceCustInvoices.Image")));
            this.aceCustInvoices.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceCustInvoices.Text = "Invoices";
            this.aceCustInvoices.Click += new System.EventHandler(this.aceCustInvoices_Click);
            // 
            // aceCustCred
            // 
            this.aceCustCred.Image = ((System.Drawing.Image)(resources.GetObject("aceCustCred.Image")));
            this.aceCustCred.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceCustCred.Text = "Credit Notes";
            this.aceCustCred.Click += new System.EventHandler(this.aceCustCred_Click);
            // 
            // aceCustAllocateReiceipts
            // 
            this.aceCustAllocateReiceipts.Image = ((System.Drawing.Image)(resources.GetObject("aceCustAllocateReiceipts.Image")));
            this.aceCustAllocateReiceipts.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceCustAllocateReiceipts.Text = "Allocate Receipts";
            this.aceCustAllocateReiceipts.Click += new System.EventHandler(this.aceCustAllocateReiceipts_Click);
            // 
            // aceSuppliersCashbook
            // 
            this.aceSuppliersCashbook.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceSuppInvoices,
            this.aceSuppCCV,
            this.aceAllocatePayments,
            this.aceProcessPayments});
            this.aceSuppliersCashbook.Image = ((System.Drawing.Image)(resources.GetObject("aceSuppliersCashbook.Image")));
            this.aceSuppliersCashbook.Text = "Suppliers";
            // 
            // aceSuppInvoices
            // 
            this.aceSuppInvoices.Image = ((System.Drawing.Image)(resources.GetObject("aceSuppInvoices.Image")));
            this.aceSuppInvoices.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceSuppInvoices.Text = "Invoices";
            this.aceSuppInvoices.Click += new System.EventHandler(this.aceSuppInvoices_Click);
            // 
            // aceSuppCCV
            // 
            this.aceSuppCCV.Image = ((System.Drawing.Image)(resources.GetObject("aceSuppCCV.Image")));
            this.aceSuppCCV.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceSuppCCV.Text = "Credit Claims";
            this.aceSuppCCV.Click += new System.EventHandler(this.aceSuppCCV_Click);
            // 
            // aceAllocatePayments
            // 
            this.aceAllocatePayments.Image = ((System.Drawing.Image)(resources.GetObject("aceAllocatePayments.Image")));
            this.aceAllocatePayments.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceAllocatePayments.Text = "Allocate Payments";
            this.aceAllocatePayments.Click += new System.EventHandler(this.aceAllocatePayments_Click);
            // 
            // aceProcessPayments
            // 
            this.aceProcessPayments.Image = ((System.Drawing.Image)(resources.GetObject("aceProcessPayments.Image")));
            this.aceProcessPayments.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceProcessPayments.Text = "Process Payments";
            this.aceProcessPayments.Visible = false;
            // 
            // aceProcessJournals
            // 
            this.aceProcessJournals.Image = ((System.Drawing.Image)(resources.GetObject("aceProcessJournals.Image")));
            this.aceProcessJournals.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceProcessJournals.Text = "Journals";
            this.aceProcessJournals.Click += new System.EventHandler(this.aceProcessJournals_Click);
            // 
            // aceYEJournal
            // 
            this.aceYEJournal.Image = ((System.Drawing.Image)(resources.GetObject("aceYEJournal.Image")));
            this.aceYEJournal.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceYEJournal.Text = "Year End Journals";
            // 
            // aceReporting
            // 
            this.aceReporting.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceReports,
            this.aceAdvancedDataLedger});
            this.aceReporting.Expanded = true;
            this.aceReporting.Image = ((System.Drawing.Image)(resources.GetObject("aceReporting.Image")));
            this.aceReporting.Text = "Reporting";
            // 
            // aceReports
            // 
            this.aceReports.Expanded = true;
            this.aceReports.Image = ((System.Drawing.Image)(resources.GetObject("aceReports.Image")));
            this.aceReports.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceReports.Text = "Reports";
            this.aceReports.Click += new System.EventHandler(this.aceReports_Click);
            // 
            // aceAdvancedDataLedger
            // 
            this.aceAdvancedDataLedger.Expanded = true;
            this.aceAdvancedDataLedger.Image = ((System.Drawing.Image)(resources.GetObject("aceAdvancedDataLedger.Image")));
            this.aceAdvancedDataLedger.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceAdvancedDataLedger.Text = "Advanced Data Ledger";
            this.aceAdvancedDataLedger.Click += new System.EventHandler(this.aceAdvancedDataLedger_Click);
            // 
            // aceTools
            // 
            this.aceTools.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceOptions});
            this.aceTools.Expanded = true;
            this.aceTools.Image = ((System.Drawing.Image)(resources.GetObject("aceTools.Image")));
            this.aceTools.Text = "Tools";
            // 
            // aceOptions
            // 
            this.aceOptions.Image = ((System.Drawing.Image)(resources.GetObject("aceOptions.Image")));
            this.aceOptions.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceOptions.Text = "Options";
            this.aceOptions.Click += new System.EventHandler(this.aceOptions_Click);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Appearance.Options.UseFont = true;
            this.progressPanel1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.AppearanceDescription.Font = new System.Drawing.Font("Tahoma", 10F);
            this.progressPanel1.AppearanceDescription.Options.UseFont = true;
            this.progressPanel1.Description = "Loading Data...";
            this.progressPanel1.Location = new System.Drawing.Point(226, 145);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(272, 83);
            this.progressPanel1.TabIndex = 52;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // bgwReport
            // 
            this.bgwReport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwReport_DoWork);
            this.bgwReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwReport_RunWorkerCompleted);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "London Liquid Sky";
            // 
            // panelControl2
            // 
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(209, 656);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1286, 24);
            this.panelControl2.TabIndex = 54;
            // 
            // frmMainAccounting
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.True;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1495, 704);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.accordionControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMainAccounting";
            this.Ribbon = this.ribbonControl1;
            this.Text = "Melvinix Accounting";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainAccounting_FormClosing);
            this.Load += new System.EventHandler(this.frmMainAccounting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pmImportExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateIndicatorGauge1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateIndicatorComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.PopupMenu pmImportExport;

        private DevExpress.XtraGauges.Win.GaugeControl gaugeControl1;
        private DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorGauge stateIndicatorGauge1;
        private DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorComponent stateIndicatorComponent1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem btnImpExp;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem bbtnYearEnd;
        private DevExpress.XtraBars.BarButtonItem btnGeneralLedger;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem btnExit;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;

        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceEdit;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceProcessing;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceReporting;
        private DevExpress.XtraBars.BarButtonItem btnCustomers;
        private DevExpress.XtraBars.BarButtonItem btnSuppliers;
        private DevExpress.XtraBars.BarButtonItem bbtnOpenJournal;
        private DevExpress.XtraBars.BarButtonItem bbtnReconCashbooks;
        private DevExpress.XtraBars.BarButtonItem bbtnOptions;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceCustomerEdit;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceSupplierEdit;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceAssetRegisterEdit;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceInventoryEdit;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceBankAccounts;
        public DevExpress.XtraBars.Navigation.AccordionControlElement aceGenLedger;
        public DevExpress.XtraBars.Navigation.AccordionControl accordionControl1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceCashbook;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceCashBookPayments;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceCashbookReceipts;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceCashbookRecon;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceCustomers;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceCustAllocateReiceipts;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceSuppliersCashbook;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceAllocatePayments;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceProcessPayments;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceProcessJournals;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceYEJournal;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceTools;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceOptions;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceReports;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private System.ComponentModel.BackgroundWorker bgwReport;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceListPayments;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceListReceipts;
        private DevExpress.XtraBars.BarButtonItem bbtnReports;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceCustInvoices;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceCustCred;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceSuppInvoices;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceSuppCCV;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraBars.BarButtonItem bbtnHelp;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceImportBS;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceAdvancedDataLedger;
    }
}
