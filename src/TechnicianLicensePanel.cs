#define ENABLE_SYNCTASK

using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.Localization;
using BrariVan.Core.Search;
using System;
using System.ComponentModel;
using System.Drawing;


using BrariVan.Business.Administration;
using BrariVan.Core.SessionManagement;
using BrariVan.Core.ClientSession;
using BrariVan.Core.BOM;
using BrariVan.Core.Security;
using BrariVan.Core.ServiceManagement;
using BrariVan.Utility.Common;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;

using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms.Controls;


#if ENABLE_SYNCTASK
using BrariVan.Utility.Threading;
#endif

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Provides the control panel for allocating and working with technician licenses.
    /// </summary>
    public class TechnicianLicensePanel : DirectoryImporterConfigurationPanel, IConfigurationPanel
    {
        #region Private Constants

        #region Panel Info

        /// <summary>
        /// The MetadataId for the Panel Name.
        /// </summary>
        private const int PanelTitleMetadataId = 7029;

        /// <summary>
        /// The Panel Help Context ID.
        /// </summary>
        private const Int32 PanelHelpContextId = 1165;

        #endregion Panel Info

        #endregion Private Constants

        private BrariVan.Application.Framework.WinForms.BrariVanResizableLabel labelPanelDescription2;

        private System.ComponentModel.IContainer components;

       
        private BandedGridColumn bandedGridColumn2;
        private BandedGridColumn bandedGridColumn3;
        private ToolTipController toolTipController;
        private ItemSelectionPanel itemSelectionPanel;
        private TechnicianLicenseChartControl technicianLicenseChartControl1;
        private BrariVanResizableLabel labelPanelDescription;
        private Panel panel1;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TechnicianLicensePanel()
        {            
            this.InitializeComponent();

            //
            // Panel Data
            //
            base.Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];
            base.Name = "TechnicianLicensePanel";
            base.LargeImage = Properties.Resources.Technicians_48x48;
            base.SmallIcon = Properties.Resources.technician_16;
            _helpContextId = PanelHelpContextId;

            this.itemSelectionPanel.DirectoryLocation = DirectoryLocation;
            BeforeSave += OnBeforeSave;
        }

        private void OnBeforeSave(object sender, EventArgs e)
        {
            this.itemSelectionPanel.UpdateItemSelection();
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return (new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance, 
                                                    "TechnicianLicensePanel",
                                                    PanelTitleMetadataId,
                                                    Administration.Properties.Resources.technician_16));
        }

        /// <summary>
        /// Save any changes to this panel.
        /// </summary>
        public void Save()
        {
            SaveLocationConfiguration();
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
        }

        /// <summary>
        /// Cancel any unsaved changes to this panel.
        /// </summary>
        public void Cancel()
        {
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataResetToLastSave);
        }

        /// <summary>
        /// stub for building our derived type of ImportItem
        /// </summary>
        protected ImportItem OnBuildItem(ImportItem item)
        {
            return new TechnicianImportItem(item);
        }

        /// <summary>
        /// get a human-readable string for any LicenseAllocationType
        /// </summary>
        private string OnGetTechLicenseString(int licenseAllocationType)
        {
            switch ((LicenseAllocationType)licenseAllocationType)
            {
                case LicenseAllocationType.LicenseRestricted:
                    return(AdministrationModule.GetMetaString(7042));
                case LicenseAllocationType.LicenseRestrictedUnlimited:
                    return(AdministrationModule.GetMetaString(7041));
                case LicenseAllocationType.NotAllocated:
                    return(AdministrationModule.GetMetaString(7043));
            }

            return (null);
        }

        private void OnPanelChanged()
        {

            this.DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
            IsConfigurationDirty = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();

                BeforeSave -= OnBeforeSave;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the components of this panel
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf13 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf14 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf15 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer3 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer4 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf16 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf17 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.itemSelectionPanel = new BrariVan.Application.TechnicianClient.AddIn.Administration.ItemSelectionPanel();
            this.technicianLicenseChartControl1 = new BrariVan.Application.TechnicianClient.AddIn.Administration.TechnicianLicenseChartControl();
            this.labelPanelDescription2 = new BrariVan.Application.Framework.WinForms.BrariVanResizableLabel();
            this.labelPanelDescription = new BrariVan.Application.Framework.WinForms.BrariVanResizableLabel();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();

            //
            // itemSelectionPanel
            //
            this.itemSelectionPanel.DescriptionLabelMetadataId = 6984;
            this.itemSelectionPanel.DirectoryLocation = null;
            this.itemSelectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemSelectionPanel.ItemType = BrariVan.Core.DirectoryImporter.ItemType.Technician;
            this.itemSelectionPanel.Location = new System.Drawing.Point(0, 263);
            this.itemSelectionPanel.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "removeButton";
            metadataLeaf1.Id = 6989;
            metadataLeaf2.ComponentName = "addButton";
            metadataLeaf2.Id = 6988;
            metadataLeaf3.ComponentName = "descriptionLabel";
            metadataLeaf3.Id = 6984;
            metadataLeaf4.ComponentName = "propertiesButton";
            metadataLeaf4.Id = 6990;
            this.itemSelectionPanel.MetadataIds.Add(metadataLeaf1);
            this.itemSelectionPanel.MetadataIds.Add(metadataLeaf2);
            this.itemSelectionPanel.MetadataIds.Add(metadataLeaf3);
            this.itemSelectionPanel.MetadataIds.Add(metadataLeaf4);
            this.itemSelectionPanel.Name = "itemSelectionPanel";
            this.itemSelectionPanel.Size = new System.Drawing.Size(492, 180);
            this.toolTipController.SetSuperTip(this.itemSelectionPanel, null);
            this.itemSelectionPanel.TabIndex = 2;
            this.itemSelectionPanel.BuildItem += OnBuildItem;
            this.itemSelectionPanel.GetLicenseTypeString += OnGetTechLicenseString;
            this.itemSelectionPanel.PanelChanged += OnPanelChanged;
            this.itemSelectionPanel.ConsolidateMetadataIds();

            //
            // technicianLicenseChartControl1
            //
            this.technicianLicenseChartControl1.AutoSize = true;
            this.technicianLicenseChartControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.technicianLicenseChartControl1.Location = new System.Drawing.Point(0, 62);
            metadataLeaf5.ComponentName = "techGroupBox";
            metadataLeaf5.Id = 6971;
            metadataContainer1.ComponentName = "licenseChartConcurrent";
            metadataLeaf6.ComponentName = "licenseNameLabel";
            metadataLeaf6.Id = -1;
            metadataLeaf7.ComponentName = "licenseStatusLongLabel";
            metadataLeaf7.Id = -1;
            metadataLeaf8.ComponentName = "licenseOwnedLabel";
            metadataLeaf8.Id = -1;
            metadataLeaf8.ThisComponent = null;
            metadataLeaf9.ComponentName = "licensePurchaseLinkLabel";
            metadataLeaf9.Id = -1;
            metadataLeaf9.ThisComponent = null;
            metadataLeaf10.ComponentName = "licenseStatusShortLabel";
            metadataLeaf10.Id = -1;
            metadataLeaf10.ThisComponent = null;
            metadataContainer1.MetadataIds.Add(metadataLeaf6);
            metadataContainer1.MetadataIds.Add(metadataLeaf7);
            metadataContainer1.MetadataIds.Add(metadataLeaf8);
            metadataContainer1.MetadataIds.Add(metadataLeaf9);
            metadataContainer1.MetadataIds.Add(metadataLeaf10);
            metadataContainer2.ComponentName = "licenseChartNamed";
            metadataLeaf11.ComponentName = "licenseNameLabel";
            metadataLeaf11.Id = -1;
            metadataLeaf12.ComponentName = "licenseStatusLongLabel";
            metadataLeaf12.Id = -1;
            metadataLeaf13.ComponentName = "licenseOwnedLabel";
            metadataLeaf13.Id = -1;
            metadataLeaf13.ThisComponent = null;
            metadataLeaf14.ComponentName = "licensePurchaseLinkLabel";
            metadataLeaf14.Id = -1;
            metadataLeaf14.ThisComponent = null;
            metadataLeaf15.ComponentName = "licenseStatusShortLabel";
            metadataLeaf15.Id = -1;
            metadataLeaf15.ThisComponent = null;
            metadataContainer2.MetadataIds.Add(metadataLeaf11);
            metadataContainer2.MetadataIds.Add(metadataLeaf12);
            metadataContainer2.MetadataIds.Add(metadataLeaf13);
            metadataContainer2.MetadataIds.Add(metadataLeaf14);
            metadataContainer2.MetadataIds.Add(metadataLeaf15);
            this.technicianLicenseChartControl1.MetadataIds.Add(metadataLeaf5);
            this.technicianLicenseChartControl1.MetadataIds.Add(metadataContainer1);
            this.technicianLicenseChartControl1.MetadataIds.Add(metadataContainer2);
            this.technicianLicenseChartControl1.Name = "technicianLicenseChartControl1";
            this.technicianLicenseChartControl1.Size = new System.Drawing.Size(492, 201);
            this.toolTipController.SetSuperTip(this.technicianLicenseChartControl1, null);
            this.technicianLicenseChartControl1.TabIndex = 1;
            this.technicianLicenseChartControl1.ConsolidateMetadataIds();
            
            //
            // labelPanelDescription2
            //
            this.labelPanelDescription2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelPanelDescription2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPanelDescription2.IsRequired = false;
            this.labelPanelDescription2.Location = new System.Drawing.Point(0, 26);
            this.labelPanelDescription2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.labelPanelDescription2.Name = "labelPanelDescription2";
            this.labelPanelDescription2.Size = new System.Drawing.Size(492, 26);
            this.labelPanelDescription2.TabIndex = 0;
            this.labelPanelDescription2.Text = "During the import process the system can automatically allocate licenses to Techn" +
                "icians for access to the BrariVan! Technician Client and Technician Web applicat" +
                "ions.";

            //
            //labelPanelDescription
            //
            this.labelPanelDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelPanelDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPanelDescription.IsRequired = false;
            this.labelPanelDescription.Location = new System.Drawing.Point(0, 0);
            this.labelPanelDescription.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.labelPanelDescription.Name = "labelPanelDescription";
            this.labelPanelDescription.Size = new System.Drawing.Size(492, 26);
            this.labelPanelDescription.TabIndex = 3;
            this.labelPanelDescription.Text = "The user information that is imported from your directory service can be used as " +
                "a data source for BrariVan! Technicians.";

            //
            // bandedGridColumn2
            //
            this.bandedGridColumn2.Caption = "bandedGridColumn2";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.Visible = true;
            //
            // bandedGridColumn3
            //
            this.bandedGridColumn3.Caption = "bandedGridColumn3";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.Visible = true;

            //
            // panel1
            //
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 52);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(492, 10);
            this.toolTipController.SetSuperTip(this.panel1, null);
            this.panel1.TabIndex = 4;

            //
            // TechnicianLicensePanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 370);
            this.Controls.Add(this.itemSelectionPanel);
            this.Controls.Add(this.technicianLicenseChartControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelPanelDescription2);
            this.Controls.Add(this.labelPanelDescription);
            metadataContainer3.ComponentName = "ItemSelectionPanel";
            metadataContainer3.MetadataIds.Add(metadataLeaf1);
            metadataContainer3.MetadataIds.Add(metadataLeaf2);
            metadataContainer3.MetadataIds.Add(metadataLeaf3);
            metadataContainer3.MetadataIds.Add(metadataLeaf4);
            metadataContainer3.ThisComponent = this.itemSelectionPanel;
            metadataContainer4.ComponentName = "TechnicianLicenseChartControl";
            metadataContainer4.MetadataIds.Add(metadataLeaf5);
            metadataContainer4.MetadataIds.Add(metadataContainer1);
            metadataContainer4.MetadataIds.Add(metadataContainer2);
            metadataContainer4.ThisComponent = this.technicianLicenseChartControl1;
            metadataLeaf16.ComponentName = "labelPanelDescription2";
            metadataLeaf16.Id = 6983;
            metadataLeaf16.ThisComponent = this.labelPanelDescription2;
            metadataLeaf17.ComponentName = "labelPanelDescription";
            metadataLeaf17.Id = 6982;
            metadataLeaf17.ThisComponent = this.labelPanelDescription;
            this.MetadataIds.Add(metadataContainer3);
            this.MetadataIds.Add(metadataContainer4);
            this.MetadataIds.Add(metadataLeaf16);
            this.MetadataIds.Add(metadataLeaf17);
            this.Name = "TechnicianLicensePanel";
            this.Size = new System.Drawing.Size(492, 443);
            this.toolTipController.SetSuperTip(this, null);
            this.ConsolidateMetadataIds();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        #endregion
    }
}
