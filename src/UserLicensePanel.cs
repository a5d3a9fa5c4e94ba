/*
 * Configuration panel for the directory importer that chooses which licenses users receive on
 * import. The constructor builds the controls and shows the self-service license chart only when
 * web end users are licensed. It also hands the inherited DirectoryLocation to the item selection
 * panel. That panel calls back here to build user import items, to turn license allocation types
 * into localized text, and to mark the configuration dirty. Through BeforeSave the selection panel
 * commits its selection, while Save stores the location configuration and reports the saved state.
 */
using System;
using System.Windows.Forms.VisualStyles;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.AOM.IO;
using BrariVan.Application.Framework.ErrorHandling;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.TSO;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.Security.SecurityObjects;
using BrariVan.Core.Localization;
using System.Windows.Forms;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class UserLicensePanel : DirectoryImporterConfigurationPanel, IConfigurationPanel
    {
        /// <summary>
        /// Help context Id of the panel.
        /// </summary>
        private const int PanelHelpContextId = 1170;
        /// <summary>
        /// Provides Metadata for panel title
        /// </summary>
        private const int PanelTitleMetadataId = 7030;

        private System.ComponentModel.IContainer components;
        private BrariVanResizableLabel labelPanelDescription;
        private LicenseChartControl licenseChartSelfService;
        private ItemSelectionPanel itemSelectionPanel;
        private BrariVanResizableLabel labelPanelDescription2;

        private BrariVanGroupBox licenseChartGroupBox;
        private Panel panel1;

        public UserLicensePanel()
        {
            // Must run first, because every following step and CheckLicenseItems use the controls
            // it creates.
            InitializeComponent();

            Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];
            Name = "UserLicensePanel";
            LargeImage = global::BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.Users_48x48;
            SmallIcon = global::BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.user_16;
            _helpContextId = PanelHelpContextId;

            CheckLicenseItems();
            // InitializeComponent leaves this null, so the inherited location is applied here,
            // after the controls exist.
            itemSelectionPanel.DirectoryLocation = DirectoryLocation;

            // Dispose removes this handler again, using an equal delegate over the same method.
            BeforeSave += new EventHandler(OnBeforeSave);
        }

        private void CheckLicenseItems()
        {
            // The group box and the chart share this one flag, so without the WebEndUsers license
            // item the whole self-service chart section is hidden.
            bool licensed = Framework.AOM.TDE.Licensing.IsItemLicensed(LicenseItemName.WebEndUsers);
            licenseChartGroupBox.Visible = licensed;
            licenseChartSelfService.Visible = licensed;
        }

        private void OnBeforeSave(object sender, EventArgs e)
        {
            itemSelectionPanel.UpdateItemSelection();
        }

        /// <summary>
        /// Uses the same name string and title metadata id as the constructor, so the descriptor
        /// and the live panel agree.
        /// </summary>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(
                AdministrationConfigurationPanelFactory.Instance,
                "UserLicensePanel",
                PanelTitleMetadataId,
                global::BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.user_16);
        }

        #region IConfigurationPanel Members

        /// <summary>
        /// Returns the base Name, which the constructor sets to the same string the descriptor
        /// uses.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }

        public void Save()
        {
            SaveLocationConfiguration();
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
        }

        public void Cancel()
        {
            // Only reports a reset to listeners, and this method itself changes no data.
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataResetToLastSave);
        }

        #endregion

        #region Item management

        /// <summary>
        /// BuildItem handler that wraps each generic import item as a UserImportItem.
        /// </summary>
        private ImportItem OnBuildItem(ImportItem item)
        {
            return new UserImportItem(item);
        }

        /// <summary>
        /// Only Technician and WebUser map to localized text, and any other value returns null.
        /// </summary>
        private string OnGetLicenseTypeString(int licenseAllocationType)
        {
            switch ((LicenseAllocationType)licenseAllocationType)
            {
                case LicenseAllocationType.Technician:
                    return AdministrationModule.GetMetaString(7033);
                case LicenseAllocationType.WebUser:
                    return AdministrationModule.GetMetaString(7034);
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Raised by the selection panel on each change, and it notifies listeners before flagging
        /// the configuration as dirty.
        /// </summary>
        private void OnPanelChanged()
        {
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
            IsConfigurationDirty = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                BeforeSave -= new EventHandler(OnBeforeSave);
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
            BrariVan.Application.Framework.WinForms.MetadataLeaf removeButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf addButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf descriptionLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf propertiesButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf licenseNameLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf licenseStatusLongLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf licenseOwnedLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf licensePurchaseLinkLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf licenseStatusShortLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserLicensePanel));
            BrariVan.Application.Framework.WinForms.MetadataContainer itemSelectionPanelMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf licenseChartGroupBoxMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer licenseChartControlMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf labelPanelDescription2Metadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf labelPanelDescriptionMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.itemSelectionPanel = new BrariVan.Application.TechnicianClient.AddIn.Administration.ItemSelectionPanel();
            this.licenseChartGroupBox = new BrariVanGroupBox();
            this.licenseChartSelfService = new BrariVan.Application.TechnicianClient.AddIn.Administration.LicenseChartControl();
            this.labelPanelDescription2 = new BrariVan.Application.Framework.WinForms.BrariVanResizableLabel();
            this.labelPanelDescription = new BrariVan.Application.Framework.WinForms.BrariVanResizableLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.licenseChartGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemSelectionPanel
            // 
            this.itemSelectionPanel.DescriptionLabelMetadataId = 6984;
            this.itemSelectionPanel.DirectoryLocation = null;
            this.itemSelectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemSelectionPanel.Location = new System.Drawing.Point(0, 201);
            this.itemSelectionPanel.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            removeButtonMetadata.ComponentName = "removeButton";
            removeButtonMetadata.Id = 6989;
            addButtonMetadata.ComponentName = "addButton";
            addButtonMetadata.Id = 6988;
            descriptionLabelMetadata.ComponentName = "descriptionLabel";
            descriptionLabelMetadata.Id = 6984;
            propertiesButtonMetadata.ComponentName = "propertiesButton";
            propertiesButtonMetadata.Id = 6990;
            this.itemSelectionPanel.MetadataIds.Add(removeButtonMetadata);
            this.itemSelectionPanel.MetadataIds.Add(addButtonMetadata);
            this.itemSelectionPanel.MetadataIds.Add(descriptionLabelMetadata);
            this.itemSelectionPanel.MetadataIds.Add(propertiesButtonMetadata);
            this.itemSelectionPanel.Name = "itemSelectionPanel";
            this.itemSelectionPanel.Size = new System.Drawing.Size(550, 171);
            this.itemSelectionPanel.TabIndex = 2;
            this.itemSelectionPanel.BuildItem += new BrariVan.Application.TechnicianClient.AddIn.Administration.ItemSelectionPanel.BuildItemEventHandler(this.OnBuildItem);
            this.itemSelectionPanel.GetLicenseTypeString += new BrariVan.Application.TechnicianClient.AddIn.Administration.ItemSelectionPanel.GetLicenseTypeStringEventHandler(this.OnGetLicenseTypeString);
            this.itemSelectionPanel.PanelChanged += new BrariVan.Application.TechnicianClient.AddIn.Administration.ItemSelectionPanel.ItemSelecteionPanelChangedEventHandler(this.OnPanelChanged);
            this.itemSelectionPanel.ConsolidateMetadataIds();
            // 
            // licenseChartGroupBox
            // 
            this.licenseChartGroupBox.Controls.Add(this.licenseChartSelfService);
            this.licenseChartGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.licenseChartGroupBox.Location = new System.Drawing.Point(0, 101);
            this.licenseChartGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.licenseChartGroupBox.Name = "licenseChartGroupBox";
            this.licenseChartGroupBox.Padding = new System.Windows.Forms.Padding(10,0,10,2);
            this.licenseChartGroupBox.Size = new System.Drawing.Size(550, 100);
            this.licenseChartGroupBox.TabIndex = 4;
            this.licenseChartGroupBox.TabStop = false;
            this.licenseChartGroupBox.Text = "Self-Service Licenses";
            // 
            // licenseChartSelfService
            // 
            this.licenseChartSelfService.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.licenseChartSelfService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseChartSelfService.LicenseChartType = BrariVan.Core.BOM.Administration.LicenseTypeValue.Web;
            this.licenseChartSelfService.LicenseNameVisible = false;
            this.licenseChartSelfService.Location = new System.Drawing.Point(10, 13);
            this.licenseChartSelfService.Margin = new System.Windows.Forms.Padding(0);
            licenseNameLabelMetadata.ComponentName = "licenseNameLabel";
            licenseNameLabelMetadata.Id = -1;
            licenseStatusLongLabelMetadata.ComponentName = "licenseStatusLongLabel";
            licenseStatusLongLabelMetadata.Id = -1;
            licenseOwnedLabelMetadata.ComponentName = "licenseOwnedLabel";
            licenseOwnedLabelMetadata.Id = -1;
            licenseOwnedLabelMetadata.ThisComponent = null;
            licensePurchaseLinkLabelMetadata.ComponentName = "licensePurchaseLinkLabel";
            licensePurchaseLinkLabelMetadata.Id = -1;
            licensePurchaseLinkLabelMetadata.ThisComponent = null;
            licenseStatusShortLabelMetadata.ComponentName = "licenseStatusShortLabel";
            licenseStatusShortLabelMetadata.Id = -1;
            licenseStatusShortLabelMetadata.ThisComponent = null;
            this.licenseChartSelfService.MetadataIds.Add(licenseNameLabelMetadata);
            this.licenseChartSelfService.MetadataIds.Add(licenseStatusLongLabelMetadata);
            this.licenseChartSelfService.MetadataIds.Add(licenseOwnedLabelMetadata);
            this.licenseChartSelfService.MetadataIds.Add(licensePurchaseLinkLabelMetadata);
            this.licenseChartSelfService.MetadataIds.Add(licenseStatusShortLabelMetadata);
            this.licenseChartSelfService.Name = "licenseChartSelfService";
            this.licenseChartSelfService.Size = new System.Drawing.Size(530, 85);
            this.licenseChartSelfService.TabIndex = 1;
            this.licenseChartSelfService.ConsolidateMetadataIds();
            // 
            // labelPanelDescription2
            // 
            this.labelPanelDescription2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelPanelDescription2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPanelDescription2.IsRequired = false;
            this.labelPanelDescription2.Location = new System.Drawing.Point(0, 26);
            this.labelPanelDescription2.Name = "labelPanelDescription2";
            this.labelPanelDescription2.Size = new System.Drawing.Size(550, 65);
            this.labelPanelDescription2.TabIndex = 3;
            this.labelPanelDescription2.Text = resources.GetString("labelPanelDescription2.Text");
            // 
            // labelPanelDescription
            // 
            this.labelPanelDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelPanelDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPanelDescription.IsRequired = false;
            this.labelPanelDescription.Location = new System.Drawing.Point(0, 0);
            this.labelPanelDescription.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.labelPanelDescription.Name = "labelPanelDescription";
            this.labelPanelDescription.Size = new System.Drawing.Size(550, 26);
            this.labelPanelDescription.TabIndex = 0;
            this.labelPanelDescription.Text = "During the import process the system can automatically allocate licenses to Users" +
    " for access to the web based BrariVan! Self-Service.";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 91);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(550, 10);
            this.panel1.TabIndex = 5;
            // 
            // UserLicensePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(450, 280);
            this.Controls.Add(this.itemSelectionPanel);
            this.Controls.Add(this.licenseChartGroupBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelPanelDescription2);
            this.Controls.Add(this.labelPanelDescription);
            this.Margin = new System.Windows.Forms.Padding(0);
            itemSelectionPanelMetadata.ComponentName = "ItemSelectionPanel";
            itemSelectionPanelMetadata.MetadataIds.Add(removeButtonMetadata);
            itemSelectionPanelMetadata.MetadataIds.Add(addButtonMetadata);
            itemSelectionPanelMetadata.MetadataIds.Add(descriptionLabelMetadata);
            itemSelectionPanelMetadata.MetadataIds.Add(propertiesButtonMetadata);
            itemSelectionPanelMetadata.ThisComponent = this.itemSelectionPanel;
            licenseChartGroupBoxMetadata.ComponentName = "licenseChartGroupBox";
            licenseChartGroupBoxMetadata.Id = 6965;
            licenseChartGroupBoxMetadata.ThisComponent = this.licenseChartGroupBox;
            licenseChartControlMetadata.ComponentName = "LicenseChartControl";
            licenseChartControlMetadata.MetadataIds.Add(licenseNameLabelMetadata);
            licenseChartControlMetadata.MetadataIds.Add(licenseStatusLongLabelMetadata);
            licenseChartControlMetadata.MetadataIds.Add(licenseOwnedLabelMetadata);
            licenseChartControlMetadata.MetadataIds.Add(licensePurchaseLinkLabelMetadata);
            licenseChartControlMetadata.MetadataIds.Add(licenseStatusShortLabelMetadata);
            licenseChartControlMetadata.ThisComponent = this.licenseChartSelfService;
            labelPanelDescription2Metadata.ComponentName = "labelPanelDescription2";
            labelPanelDescription2Metadata.Id = 6993;
            labelPanelDescription2Metadata.ThisComponent = this.labelPanelDescription2;
            labelPanelDescriptionMetadata.ComponentName = "labelPanelDescription";
            labelPanelDescriptionMetadata.Id = 6991;
            labelPanelDescriptionMetadata.ThisComponent = this.labelPanelDescription;
            this.MetadataIds.Add(itemSelectionPanelMetadata);
            this.MetadataIds.Add(licenseChartGroupBoxMetadata);
            this.MetadataIds.Add(licenseChartControlMetadata);
            this.MetadataIds.Add(labelPanelDescription2Metadata);
            this.MetadataIds.Add(labelPanelDescriptionMetadata);
            this.Name = "UserLicensePanel";
            this.Size = new System.Drawing.Size(550, 372);
            this.ConsolidateMetadataIds();
            this.licenseChartGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
