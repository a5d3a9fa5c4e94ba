/*
 * Shows a dialog with a tree of configuration panels on the left, built from the administration
 * module's panel descriptors, and hosts the selected panel on the right. When the form is bound to
 * data, it raises two loading events, rebuilds the tree recursively, and then either opens one
 * named panel or expands the root nodes. OK and Apply walk every tree node depth-first and call
 * ValidateAndSave on each created panel. Closing while any panel is dirty asks whether to save,
 * discard or stay open. The class also hosts guided-task steps, handing the task to the console
 * window after this dialog closes, and on close it disposes the panel controls and empties the
 * shared descriptor collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM;
using BrariVan.Core.Security;
using BrariVan.Core.DataAccess;
using BrariVan.Application.Framework.WinForms.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using BrariVan.Application.Framework.WinForms.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class AdministrationConsoleShell : BrariVanDialog, IGuidedStepHost, IAdministrationConsole
    {
        /// <summary>
        /// Passed as the fallback text for localized label 4778 in the restart notice that
        /// SaveRootPanels shows.
        /// </summary>
        private const string _defaultRestartMessage = "The application must be restarted for your settings to take effect.";
        private bool _isDirty = false;
        /// <summary>
        /// Name of the panel to open once the tree is built; when null, the root nodes are expanded
        /// instead.
        /// </summary>
        private string _panelToOpenName;
        /// <summary>
        /// Derived once from the tree's font in the constructor, reused on every cell draw, and
        /// released in Dispose.
        /// </summary>
        private Font _boldFont;
        private Font _regularFont;
        /// <summary>
        /// Set through NeedRestartForSettingToTakeEffect; a save pass that gets through every panel
        /// shows the restart notice once and then clears it.
        /// </summary>
        private bool _needRestartForSettingToTakeEffect;

        void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
        {
            // Do nothing
        }

        /// <summary>
        /// Only the two OK-click steps get an anchor. Any other step gets a descriptor with a null
        /// anchor, a top-left position, a zero offset and a top-right beak.
        /// </summary>
        BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
        {
            Control anchorControl = null;
            AnchorPosition anchorPosition = AnchorPosition.TopLeft;
            Point offset = Point.Empty;
            BeakPosition beakPosition = BeakPosition.TopRight;

            switch (guidedStep.FullName)
            {
                case "CreateTechnician.ClickOKButton":
                case "CreateRequestor.ClickOKButton":
                    anchorControl = this.okButton;

                    // Unsubscribe from form closed event, because this event is raised 
                    // when balloon is closed, but before the this form is closed.
                    GuidedTaskManager.Instance.DetachTargetForm();

                    // Close admin console when it's closed.
                    this.FormClosed += new FormClosedEventHandler(AdministrationConsole_FormClosed);                    
                    anchorPosition = AnchorPosition.BottomLeft;
                    beakPosition = BeakPosition.BottomRight;
                    break;
            }
            return new BalloonDescriptor(anchorControl, anchorPosition, offset, beakPosition);
        }

        /// <summary>
        /// For the two OK-click steps, returns the console window as the next host so the guided
        /// task continues there. It returns null for other steps or when no console window is open.
        /// A found form that does not implement IGuidedStepHost makes the cast throw.
        /// </summary>
        IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
        {
            IGuidedStepHost nextHost = null;

            switch (guidedStep.FullName)
            {
                case "CreateTechnician.ClickOKButton":
                case "CreateRequestor.ClickOKButton":
                    // Removes the handler added in RegisterStepHandlers so a later close no longer
                    // completes the current step.
                    this.FormClosed -= new FormClosedEventHandler(AdministrationConsole_FormClosed);
                    nextHost = (IGuidedStepHost)FindConsoleWindow();
                    break;
            }

            return nextHost;
        }

        private void AdministrationConsole_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs only while subscribed during an OK-click step, so closing the dialog advances
            // the guided task.
            GuidedTaskManager.Instance.CompleteCurrentStep();
        }

        private Form FindConsoleWindow()
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms)
            {
                // The match is made on the full type name string, and the first open form that
                // matches is returned.
                if (form.GetType().FullName == "BrariVan.Application.TechnicianClient.TechnicianClient.ConsoleWindow")
                {
                    return form;
                }
            }
            return null;
        }

        #region IAdministrationConsole Members

        public string PanelToOpenName
        {
            get { return _panelToOpenName; }
            set { _panelToOpenName = value; }
        }

        /// <summary>
        /// The active panel's help id wins unless it is -1. For example, with the base id of 1099
        /// set in InitializeComponent, a panel returning 2000 gives 2000, and a panel returning -1
        /// gives 1099.
        /// </summary>
        public override int HelpContextId
        {
            get
            {
                int helpContextId = base.HelpContextId;
                if (this.configurationPanelHost1 != null &&
                    this.configurationPanelHost1.ActiveConfigurationPanel != null &&
                    this.configurationPanelHost1.ActiveConfigurationPanel.HelpContextId != -1)
                {
                    helpContextId = this.configurationPanelHost1.ActiveConfigurationPanel.HelpContextId;
                }
                return helpContextId;
            }
            set
            {
                base.HelpContextId = value;
            }
        }

        public IConfigurationPanel ActiveConfigurationPanel
        {
            get
            {
                return configurationPanelHost1.ActiveConfigurationPanel;
            }
        }        

        #endregion

        /// <summary>
        /// The fonts are created after InitializeComponent because they copy the tree's font.
        /// CreateCustomNode must be hooked before BuildTree runs so that AppendNode yields the node
        /// type BuildNode casts to. The node appended inside InitializeComponent predates this
        /// handler and is removed by the Nodes.Clear in PostBindFormToData.
        /// </summary>
        public AdministrationConsoleShell(DBSession dbSession)
            : base(null, dbSession)
        {
            InitializeComponent();

            _boldFont = new Font(configurationPanelTreeView.Font, FontStyle.Bold);
            _regularFont = new Font(configurationPanelTreeView.Font, FontStyle.Regular);
            configurationPanelTreeView.CreateCustomNode += new CreateCustomNodeEventHandler(configurationPanelTreeView_CreateCustomNode);
            configurationPanelTreeView.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(configurationPanelTreeView_CustomDrawNodeCell);
            configurationPanelHost1.ConfigurationTreeView = this.configurationPanelTreeView;
            configurationPanelHost1.ParentBrariVanForm = this;
            configurationPanelHost1.AdministrationConsole = this;
        }

        /// <summary>
        /// Disposes each descriptor's panel control depth-first, then empties the module's shared
        /// descriptor collection. Until something repopulates that collection, a new console would
        /// build an empty tree.
        /// </summary>
        private void AdministrationConsoleShell_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (ConfigurationPanelDescriptor descriptor in AdministrationAddIn.Instance.AdministrationModule.ConfigurationPanelDescriptors)
            {
                DisposeConfigurationPanels(descriptor);
            }
            AdministrationAddIn.Instance.AdministrationModule.ConfigurationPanelDescriptors.Clear();
        }

        private void configurationPanelTreeView_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Only the name column is restyled, bold for nodes whose Dirty flag is set and regular
            // otherwise.
            if (e.Column == nameColumn)
            {
                AdministrationConsoleTreeNode node = (AdministrationConsoleTreeNode)e.Node;
                if (node.Dirty)
                {
                    e.Appearance.Font = _boldFont;
                }
                else
                {
                    e.Appearance.Font = _regularFont;
                }
            }
        }

        private void configurationPanelTreeView_CreateCustomNode(object sender, CreateCustomNodeEventArgs e)
        {
            // Makes every appended node an AdministrationConsoleTreeNode, which BuildNode and the
            // save, cancel and dirty walks all cast to.
            e.Node = new AdministrationConsoleTreeNode(e.NodeID, e.Owner);
        }

        private void defaultLanguageConfigurationPanel_PanelChanged(PanelChangedEventArgs panelChangedEventArgs)
        {
            if (!_isDirty)
            {
                _isDirty = true;
            }
        }

        // cancel button
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // ok button
        private void okButton_Click(object sender, EventArgs e)
        {
            // The dialog stays open when the save reports failure, for example after a validation
            // error dialog.
            if (SaveConfigurationPanels())
            {
                this.Close();
            }
        }

        // apply button
        private void applyButton_Click(object sender, EventArgs e)
        {
            // The result is ignored because a validation failure has already been reported to the
            // user by SaveRootPanels.
            SaveConfigurationPanels();
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            this.Help();
        }


        private void AdministrationConsoleShell_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for the Cancel button, for OK after its save, and for the window's close box.
            // It prompts only if some panel in the tree reports IsDirty.
            if (NodesAreDirty())
            {
                // Yes saves and closes unless saving fails, No discards the dirty panels and
                // closes, and Cancel keeps the dialog open.
                DialogResult result = TDE.ShowDialog( Localizer.GetLabelLocalized(384), Localizer.GetLabelLocalized(383),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

                switch (result)
                {
                    case DialogResult.Yes:
                        try
                        {
                            if (!SaveRootPanels())
                            {
                                e.Cancel = true;
                            }
                        }
                        catch
                        {
                            e.Cancel = true;
                            throw;
                        }
                        break;
                    case DialogResult.No:
                        CancelRootPanels();
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }

        }


        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();

            // Both events fire before the tree is built, in this order, so any descriptors added
            // during them appear in the tree.
            AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleRootPanelLoading(this, new EventArgs());
            AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoading(this, new EventArgs());

            // Node creation is batched between BeginUnboundLoad and EndUnboundLoad; the finally
            // block ends the batch even if BuildTree throws.
            configurationPanelTreeView.BeginUnboundLoad();
            try
            {
                configurationPanelTreeView.Nodes.Clear();
                BuildTree();
            }
            finally
            {
                configurationPanelTreeView.EndUnboundLoad();
            }

            // If no descriptor matches the name, nothing is opened and the root nodes stay
            // collapsed.
            if (_panelToOpenName != null)
            {
                OpenConfigPanel(_panelToOpenName);
            }
            else
            {
                // Expand the root nodes but not the children
                foreach (TreeListNode node in configurationPanelTreeView.Nodes) { node.Expanded = true; }
            }

            // Make sure the node change event is fired.  This has to happen since focusing on
            // the node to be loaded seemed to be causing problems with other panels.
            TreeListNode focusedNode = configurationPanelTreeView.FocusedNode;

            configurationPanelTreeView.FocusedNode = null;

            configurationPanelTreeView.FocusedNode = focusedNode;
        }

        public void OpenConfigPanel(string name)
        {
            OpenConfigPanel(name, null, AdministrationAddIn.Instance.AdministrationModule.ConfigurationPanelDescriptors);
        }

        /// <summary>
        /// Searches depth-first, checking the given descriptor and then each child subtree; the
        /// first match shows its panel and returns true up the chain. The top-level call passes a
        /// null descriptor, so only the collection is searched. Matching uses a case-sensitive
        /// string.Compare. For example, "Email" under root "General": General does not match, its
        /// children are searched, Email matches and true is returned.
        /// </summary>
        private bool OpenConfigPanel(string panelTypeName, ConfigurationPanelDescriptor configPanelDescriptor, ConfigurationPanelDescriptorCollection childPanelDescriptors)
        {
            if (configPanelDescriptor != null && string.Compare(configPanelDescriptor.PanelName, panelTypeName) == 0)
            {
                configPanelDescriptor.ShowConfigurationPanel();
                return true;
            }
            foreach (ConfigurationPanelDescriptor childPanelDescriptor in childPanelDescriptors)
            {
                if (childPanelDescriptor != null && OpenConfigPanel(panelTypeName, childPanelDescriptor,
                    childPanelDescriptor.ChildConfigurationPanelDescriptors))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Children are disposed before their parent, and descriptors whose Panel was never created
        /// are skipped.
        /// </summary>
        private void DisposeConfigurationPanels(ConfigurationPanelDescriptor parentPanelDescriptor)
        {
            foreach (ConfigurationPanelDescriptor childPanelDescriptor in parentPanelDescriptor.ChildConfigurationPanelDescriptors)
            {
                DisposeConfigurationPanels(childPanelDescriptor);
            }
            if (parentPanelDescriptor.Panel != null)
            {
                parentPanelDescriptor.Panel.UIControl.Dispose();
            }
        }

        private void BuildTree()
        {
            foreach (ConfigurationPanelDescriptor panelDescriptor in AdministrationAddIn.Instance.AdministrationModule.ConfigurationPanelDescriptors)
            {
                BuildNode(null, panelDescriptor);
            }
        }

        /// <summary>
        /// Each icon is added to imageList even if it repeats an earlier one, and its index is the
        /// last position. For example, with two icons already added the new node gets index 2. The
        /// recursion mirrors the descriptor hierarchy, and column 0 holds the title.
        /// </summary>
        private AdministrationConsoleTreeNode BuildNode(TreeListNode parentNode, ConfigurationPanelDescriptor panelDescriptor)
        {
            AdministrationConsoleTreeNode node = (AdministrationConsoleTreeNode)configurationPanelTreeView.AppendNode(null, parentNode);
            if (panelDescriptor.SmallIcon != null)
            {
                imageList.Images.Add(panelDescriptor.SmallIcon);
                int iconIndex = imageList.Images.Count - 1;
                node.ImageIndex = iconIndex;
                node.SelectImageIndex = iconIndex;
            }
            node.ConfigurationPanelDescriptor = panelDescriptor;
            node.SetValue(0, panelDescriptor.Title);
            foreach (ConfigurationPanelDescriptor childPanelDescriptor in panelDescriptor.ChildConfigurationPanelDescriptors)
            {
                BuildNode(node, childPanelDescriptor);
            }
            return node;
        }

        #region IAdministrationConsole Members

        public bool SaveConfigurationPanels()
        {
            return SaveRootPanels();
        }

        #endregion

        /// <summary>
        /// An exception from ValidateAndSave stops the walk at the failing panel, and panels saved
        /// earlier in the walk stay saved. A validation error code shows a dialog and returns
        /// false, and any other BaseException is rethrown. The restart notice appears only when
        /// every panel has saved.
        /// </summary>
        private bool SaveRootPanels()
        {
            bool success = true;
            try
            {
                foreach (AdministrationConsoleTreeNode node in configurationPanelTreeView.Nodes)
                {
                    SaveChildPanels(node);
                }
                if (NeedRestartForSettingToTakeEffect)
                {
                    TDE.ShowDialog(
                        AdministrationAddIn.Instance.Localizer.GetLabelLocalized(4778, _defaultRestartMessage), AdministrationAddIn.Instance.Localizer.GetLabelLocalized(4822));
                    NeedRestartForSettingToTakeEffect = false;
                }
            }
            catch (BrariVan.Framework.ErrorHandling.BaseException bex)
            {
                success = false;
                if (bex.ErrorCode == BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationModuleErrorCode.AdministrationConsolePanelValidationError)
                {
                    this.ShowValidationErrorDialog();
                }
                else
                {
                    throw;
                }
            }
            return success;
        }

        /// <summary>
        /// Pre-order: a parent's panel is saved before its children's, and nodes with no created
        /// panel are skipped.
        /// </summary>
        private void SaveChildPanels(AdministrationConsoleTreeNode node)
        {
            if (node.ConfigurationPanel != null)
            {
                node.ConfigurationPanel.ValidateAndSave();
            }
            foreach (AdministrationConsoleTreeNode childNode in node.Nodes)
            {
                SaveChildPanels(childNode);
            }
        }

        private void CancelRootPanels()
        {
            foreach (AdministrationConsoleTreeNode node in configurationPanelTreeView.Nodes)
            {
                CancelChildPanels(node);
            }
        }

        /// <summary>
        /// Only panels reporting IsDirty are cancelled, and the walk still descends into every
        /// child.
        /// </summary>
        private void CancelChildPanels(AdministrationConsoleTreeNode node)
        {
            if (node.ConfigurationPanel != null)
            {
                if (node.ConfigurationPanel.IsDirty)
                {
                    node.ConfigurationPanel.Cancel();
                }
            }
            foreach (AdministrationConsoleTreeNode childNode in node.Nodes)
            {
                CancelChildPanels(childNode);
            }
        }

        private bool NodesAreDirty()
        {
            foreach (AdministrationConsoleTreeNode node in configurationPanelTreeView.Nodes)
            {
                if (NodeIsDirty(node))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Returns true at the first dirty panel found in a pre-order walk, without visiting the
        /// rest.
        /// </summary>
        private bool NodeIsDirty(AdministrationConsoleTreeNode node)
        {
            if (node.ConfigurationPanel != null)
            {
                if (node.ConfigurationPanel.IsDirty)
                {
                    return true;
                }
            }
            foreach (AdministrationConsoleTreeNode childNode in node.Nodes)
            {
                if (NodeIsDirty(childNode))
                {
                    return true;
                }
            }
            return false;

        }

        public bool NeedRestartForSettingToTakeEffect
        {
            get { return _needRestartForSettingToTakeEffect; }
            set { _needRestartForSettingToTakeEffect = value; }
        }

        /// <summary>
        /// Returns the first open instance of this dialog, or null when none is open.
        /// </summary>
        public static AdministrationConsoleShell FindAdministrationConsole()
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms)
            {
                if (form is AdministrationConsoleShell)
                {
                    return (AdministrationConsoleShell)form;
                }
            }
            return null;
        }

        /// <summary>
        /// The fonts are released only on an explicit dispose, alongside the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                if (_boldFont != null)
                {
                    _boldFont.Dispose();
                    _boldFont = null;
                }
                if (_regularFont != null)
                {
                    _regularFont.Dispose();
                    _regularFont = null;
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel buttonBarPanel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private BrariVanButton okButton;
        private BrariVanButton cancelButton;
        private BrariVanButton applyButton;
        private BrariVanButton helpButton;
        private ConfigurationPanelHost configurationPanelHost1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ImageList imageList;
        private BrariVanTreeList configurationPanelTreeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
        private System.Windows.Forms.Panel bottomLinePanel;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.cancelButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.okButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.applyButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.helpButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonBarPanel = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.configurationPanelTreeView = new BrariVan.Application.Framework.WinForms.Common.BrariVanTreeList();
            this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bottomLinePanel = new System.Windows.Forms.Panel();
            this.configurationPanelHost1 = new ConfigurationPanelHost();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.buttonBarPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.configurationPanelTreeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(190, 0);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(0);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(85, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(95, 0);
            this.okButton.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(85, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.applyButton.Location = new System.Drawing.Point(0, 0);
            this.applyButton.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(85, 23);
            this.applyButton.TabIndex = 0;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // helpButton
            // 
            this.helpButton.Location = new System.Drawing.Point(10, 10);
            this.helpButton.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(75, 23);
            this.helpButton.TabIndex = 0;
            this.helpButton.Text = "Help";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // buttonBarPanel
            // 
            this.buttonBarPanel.Controls.Add(this.flowLayoutPanel1);
            this.buttonBarPanel.Controls.Add(this.helpButton);
            this.buttonBarPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonBarPanel.Location = new System.Drawing.Point(0, 628);
            this.buttonBarPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonBarPanel.Name = "buttonBarPanel";
            this.buttonBarPanel.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.buttonBarPanel.Size = new System.Drawing.Size(872, 43);
            this.buttonBarPanel.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.cancelButton);
            this.flowLayoutPanel1.Controls.Add(this.okButton);
            this.flowLayoutPanel1.Controls.Add(this.applyButton);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(587, 10);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(275, 23);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.configurationPanelTreeView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.bottomLinePanel);
            this.splitContainer1.Panel2.Controls.Add(this.configurationPanelHost1);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.splitContainer1.Size = new System.Drawing.Size(872, 603);
            this.splitContainer1.SplitterDistance = 228;
            this.splitContainer1.TabIndex = 0;
            // 
            // configurationPanelTreeView
            // 
            this.configurationPanelTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameColumn});
            this.configurationPanelTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configurationPanelTreeView.Location = new System.Drawing.Point(0, 0);
            this.configurationPanelTreeView.Name = "configurationPanelTreeView";
            this.configurationPanelTreeView.BeginUnboundLoad();
            this.configurationPanelTreeView.AppendNode(new object[] {
            null}, -1);
            this.configurationPanelTreeView.EndUnboundLoad();
            this.configurationPanelTreeView.OptionsBehavior.Editable = false;
            this.configurationPanelTreeView.OptionsMenu.EnableColumnMenu = false;
            this.configurationPanelTreeView.OptionsMenu.EnableFooterMenu = false;
            this.configurationPanelTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.configurationPanelTreeView.OptionsView.ShowColumns = false;
            this.configurationPanelTreeView.OptionsView.ShowHorzLines = false;
            this.configurationPanelTreeView.OptionsView.ShowIndicator = false;
            this.configurationPanelTreeView.OptionsView.ShowVertLines = false;
            this.configurationPanelTreeView.SelectImageList = this.imageList;
            this.configurationPanelTreeView.Size = new System.Drawing.Size(228, 603);
            this.configurationPanelTreeView.TabIndex = 0;
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "Name";
            this.nameColumn.FieldName = "Name";
            this.nameColumn.MinWidth = 45;
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.OptionsColumn.AllowEdit = false;
            this.nameColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.nameColumn.VisibleIndex = 0;
            // 
            // bottomLinePanel
            // 
            this.bottomLinePanel.BackColor = System.Drawing.Color.DarkGray;
            this.bottomLinePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomLinePanel.Location = new System.Drawing.Point(10, 602);
            this.bottomLinePanel.Name = "bottomLinePanel";
            this.bottomLinePanel.Size = new System.Drawing.Size(620, 1);
            this.bottomLinePanel.TabStop = false;
            // 
            // configurationPanelHost1
            // 
            this.configurationPanelHost1.AutoSize = true;
            this.configurationPanelHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configurationPanelHost1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configurationPanelHost1.Location = new System.Drawing.Point(10, 10);
            this.configurationPanelHost1.Margin = new System.Windows.Forms.Padding(0);
            this.configurationPanelHost1.Name = "configurationPanelHost1";
            this.configurationPanelHost1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.configurationPanelHost1.Size = new System.Drawing.Size(620, 593);
            this.configurationPanelHost1.TabIndex = 1;
            this.configurationPanelHost1.Visible = false;
            // 
            // AdministrationConsoleShell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(872, 671);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.buttonBarPanel);
            this.FormMetadataId = 1870;
            this.HelpContextId = 1099;
            this.MaximizeBox = true;
            metadataLeaf1.ComponentName = "titleLabel";
            metadataLeaf1.Id = -1;
            metadataLeaf2.ComponentName = "cancelButton";
            metadataLeaf2.Id = 4960;
            metadataLeaf2.ThisComponent = this.cancelButton;
            metadataLeaf3.ComponentName = "okButton";
            metadataLeaf3.Id = 4959;
            metadataLeaf3.ThisComponent = this.okButton;
            metadataLeaf4.ComponentName = "applyButton";
            metadataLeaf4.Id = 4958;
            metadataLeaf4.ThisComponent = this.applyButton;
            metadataLeaf5.ComponentName = "helpButton";
            metadataLeaf5.Id = 4957;
            metadataLeaf5.ThisComponent = this.helpButton;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MinimumSize = new System.Drawing.Size(880, 700);
            this.Name = "AdministrationConsoleShell";
            this.Text = "Administration Console";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AdministrationConsoleShell_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdministrationConsoleShell_FormClosing);
            this.buttonBarPanel.ResumeLayout(false);
            this.buttonBarPanel.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.configurationPanelTreeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
