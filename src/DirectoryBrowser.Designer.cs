using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Core.DirectoryImporter;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// LDAP Browser dialog for browsing Active Directory and selecting a user.
    /// </summary>
    public class DirectoryBrowser : BrariVan.Application.Framework.WinForms.BrariVanDialog
    {
        private System.ComponentModel.IContainer components;
        private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
        private BrariVan.Application.TechnicianClient.AddIn.Administration.DirectoryBrowserControl directoryBrowserControl;

        /// <summary>
        /// Gets the import item.
        /// </summary>
        public ImportItem Item
        {
            get
            {
                return this.directoryBrowserControl.Item;
            }
        }

        /// <summary>
        /// Gets and sets LDAP connection location.
        /// </summary>
        public DirectoryLocation DirectoryLocation
        {
            get
            {
                return this.directoryBrowserControl.DirectoryLocation;
            }

            set
            {
                this.directoryBrowserControl.DirectoryLocation = value;
            }
        }

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="directoryLocation"></param>
        public DirectoryBrowser(BrariVan.Core.DirectoryImporter.DirectoryLocation directoryLocation)
        {
            this.InitializeComponent();

            this.directoryBrowserControl.Initialize(this, directoryLocation, new ImportItem(DirectoryObjectClass.Unknown, null, null));

            this.dialogButtonBar.AcceptButton.Enabled = false;
        }

        #endregion

        #region Event handler

        private void OnOK(object sender, EventArgs e)
        {
            this.directoryBrowserControl.PerformSelect();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void OnHelp(object sender, EventArgs e)
        {
            this.Help();
        }

        private void OnAfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            this.dialogButtonBar.AcceptButton.Enabled = this.directoryBrowserControl.CanSelectAndClose();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Dispose.</param>
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        
        /// <summary>
        /// The Form Designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.directoryBrowserControl = new BrariVan.Application.TechnicianClient.AddIn.Administration.DirectoryBrowserControl();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.SuspendLayout();
            // 
            // directoryBrowserControl
            // 
            this.directoryBrowserControl.AllowSelection = true;
            this.directoryBrowserControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.directoryBrowserControl.DirectoryLocation = null;
            this.directoryBrowserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.directoryBrowserControl.Location = new System.Drawing.Point(10, 10);
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            metadataLeaf5.ComponentName = "errorLabel";
            metadataLeaf5.Id = 7028;
            this.directoryBrowserControl.MetadataIds.Add(metadataLeaf5);
            this.directoryBrowserControl.Name = "directoryBrowserControl";
            this.directoryBrowserControl.Size = new System.Drawing.Size(395, 382);
            this.directoryBrowserControl.TabIndex = 0;
            this.directoryBrowserControl.AfterFocusNode += new EventHandler<DevExpress.XtraTreeList.NodeEventArgs>(OnAfterFocusNode);
            this.directoryBrowserControl.ConsolidateMetadataIds();
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 392);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            metadataLeaf1.ComponentName = "helpButton";
            metadataLeaf1.Id = 7025;
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            metadataLeaf3.ComponentName = "cancelButton";
            metadataLeaf3.Id = 7024;
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            metadataLeaf4.ComponentName = "acceptButton";
            metadataLeaf4.Id = 7023;
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf1);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf3);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf4);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(395, 43);
            this.dialogButtonBar.TabIndex = 1;
            this.dialogButtonBar.HelpButtonClick += new EventHandler(this.OnHelp);
            this.dialogButtonBar.AcceptButtonClick += new EventHandler(this.OnOK);
            this.dialogButtonBar.CancelButtonClick += new EventHandler(this.OnCancel);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // DirectoryBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 445);
            this.Controls.Add(this.directoryBrowserControl);
            this.Controls.Add(this.dialogButtonBar);
            this.FormMetadataId = 7022;
            this.HelpContextId = 1156;
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            metadataContainer1.ComponentName = "DirectoryBrowserControl";
            metadataContainer1.MetadataIds.Add(metadataLeaf5);
            metadataContainer1.ThisComponent = this.directoryBrowserControl;
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            metadataContainer2.ComponentName = "DialogButtonBar";
            metadataContainer2.MetadataIds.Add(metadataLeaf1);
            metadataContainer2.MetadataIds.Add(metadataLeaf3);
            metadataContainer2.MetadataIds.Add(metadataLeaf4);
            metadataContainer2.ThisComponent = this.dialogButtonBar;
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            metadataLeaf2.ComponentName = "errorLabel";
            metadataLeaf2.Id = 7028;
            metadataLeaf2.ThisComponent = null;
            this.MetadataIds.Add(metadataContainer1);
            this.MetadataIds.Add(metadataContainer2);
            this.MetadataIds.Add(metadataLeaf2);
            this.MinimumSize = new System.Drawing.Size(320, 250);
            this.Name = "DirectoryBrowser";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "LDAPBrowser";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    /// <summary>
    /// BeforeSelectEventArgs for performing form-specific processing on 
    /// the possibility of changing selections.
    /// </summary>
    public class BeforeSelectEventArgs : EventArgs
    {
        public bool Cancel { get; set; }

        public ImportItem Item { get; set; }

        /// <summary>
        /// BeforeSelectEventArgs constructor.
        /// </summary>
        /// <param name="item">Current selected import item.</param>
        public BeforeSelectEventArgs(ImportItem item)
        {
            this.Item = item;
            this.Cancel = false;
        }
    }
}
