/*
 * Shows the configuration panel for whichever node is focused in an assigned tree list, under a
 * header with the panel title, large image and a breadcrumb trail of ancestor nodes. Assigning
 * ConfigurationTreeView subscribes to its focus changes, and Dispose unsubscribes. On each focus
 * change the node's panel is initialized with the administration console, docked into the
 * container and the header rebuilt. Nodes without a panel hide the host. Breadcrumb links refocus
 * their node in the tree, which runs the same handler again. The host starts hidden and becomes
 * visible only once a panel loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class ConfigurationPanelHost : BrariVanPanel
	{
		#region public Constructors ================================================

		public ConfigurationPanelHost()
		{
			InitializeComponent();
			Visible = false;
		}

		#endregion public Constructors

		#region Non public Fields ==================================================

		/// <summary>
		/// Text placed between consecutive breadcrumb links.
		/// </summary>
		const string _linkSeparator = ">";

		TreeList _configurationTreeView;
		/// <summary>
		/// Focused node whose panel is loaded; null when the focused node has no panel, which makes
		/// ActiveConfigurationPanel return null.
		/// </summary>
		TreeListNode _activeTreeNode;
		IAdministrationConsole _administrationConsole;
		UserControl _loadedConfigurationPanel;
		#endregion Non public Fields

		#region public Properties ==================================================

		[DefaultValue(null)]
		public TreeList ConfigurationTreeView
		{
			get { return _configurationTreeView;}
			set
			{
				// Assigning null adds no handler.
				_configurationTreeView = value;
				if (_configurationTreeView != null)
				{
					_configurationTreeView.FocusedNodeChanged += new FocusedNodeChangedEventHandler( _configurationTreeView_FocusedNodeChanged );
				}
			}
		}

		[DefaultValue(null)]
		public IAdministrationConsole AdministrationConsole
		{
			get { return _administrationConsole; }
			internal set { _administrationConsole = value; }
		}

		public IConfigurationPanel ActiveConfigurationPanel
		{
			get
			{
				IConfigurationPanel result = null;

				if (_activeTreeNode != null)
				{
					// Assumes every tree node is an AdministrationConsoleTreeNode; any other node
					// type throws InvalidCastException here.
					AdministrationConsoleTreeNode node = (AdministrationConsoleTreeNode)_activeTreeNode;
					result = node.ConfigurationPanel;
				}

				return result;
			}
		}


		#endregion public Properties

		#region public Methods =====================================================

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_configurationTreeView != null )
				{
					// A fresh delegate removes the earlier one because delegates compare equal by
					// target and method.
					_configurationTreeView.FocusedNodeChanged -= new FocusedNodeChangedEventHandler( _configurationTreeView_FocusedNodeChanged );
				}
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion public Methods

		#region Non public Methods =================================================

		void _configurationTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			using (new WaitCursor())
			{
				AdministrationConsoleTreeNode newNode = (AdministrationConsoleTreeNode)e.Node;
				if(newNode != null)
				{
					try
					{
						// Set before the panel check and cleared again below when the node has no
						// panel.
						_activeTreeNode = newNode;

						//verify the currentNode has a configuration panel
						IConfigurationPanel panel = newNode.GetConfigurationPanel();
						if (panel != null)
						{
							// Hidden with layout suspended while controls are swapped; the finally
							// block shows the host again even on failure, after which the catch
							// hides it.
							Visible = false;
							SuspendLayout();
							try
							{
								_loadedConfigurationPanel = panel.UIControl;
								panel.Initialize( _administrationConsole );
								// The previous panel is removed from the container but not
								// disposed here.
								configurationContainerPanel.Controls.Clear();
                                                              
								panel.UIControl.Dock = DockStyle.Fill;
								configurationContainerPanel.Controls.Add( panel.UIControl );
								titleLabel.Text = panel.Title;

								// The trail starts at the parent, so the focused node itself
								// appears only in the title.
								BuildBreadCrumbLinks( _activeTreeNode.ParentNode );

								headerImagePictureBox.Image = panel.LargeImage;

								BrariVanPanel panelControl = panel.UIControl as BrariVanPanel;
								// Metadata is applied only when the panel's control is a
								// BrariVanPanel and the host sits on a BrariVanForm.
								if( ParentBrariVanForm != null && panelControl != null )
									ParentBrariVanForm.ApplyMetadata( panelControl.MetadataIds );
							}
							finally
							{
								Visible = true;
								ResumeLayout();
							}

						}
						else
						{
							_activeTreeNode = null;
							Visible = false;
						}
					}
					catch(Exception ex)
					{
						Visible = false;
						// If loading fails before the title is set, the error carries the previous
						// panel's title.
						throw new ApplicationErrorException( ex, AdministrationModuleErrorCode.ConfigurationPanelLoadError, titleLabel.Text );
					}
				}
				else
				{
					_activeTreeNode = null;
					Visible = false;
				}
			}
		}

		/// <summary>
		/// Every recursion level clears the panel, but all clears happen before any link is added
		/// because recursion comes before creation; a call with node C under B under root A yields
		/// A &gt; B &gt; C.
		/// </summary>
		private void BuildBreadCrumbLinks(TreeListNode node)
		{
			breadCrumbLinksFlowLayoutPanel.Controls.Clear();
			if (node != null)
			{
				//build any parent links first
				if (node.ParentNode != null)
				{
					BuildBreadCrumbLinks(node.ParentNode);
				}
				//build the new link
				CreateNewBreadCrumbLink( node );
			}
		}

		private void CreateNewBreadCrumbLink( TreeListNode node )
		{
			//add the link seperator
			if (breadCrumbLinksFlowLayoutPanel.Controls.Count > 0)
			{
				BrariVanLabel breadCrumbSeperatorLabel = new BrariVanLabel();
				breadCrumbSeperatorLabel.AutoSize = true;
				breadCrumbSeperatorLabel.Text = _linkSeparator;

				breadCrumbLinksFlowLayoutPanel.Controls.Add(breadCrumbSeperatorLabel);
			}

			//add the new link
			BrariVanBreadCrumbLinkLabel breadCrumbLinkLabel = new BrariVanBreadCrumbLinkLabel();
			breadCrumbLinkLabel.AdministrationConsoleTreeNode = node;
			breadCrumbLinkLabel.AutoSize = true;
			// The link text comes from the node's ItemName column.
			breadCrumbLinkLabel.Text = node.GetValue((int)AdministrationConsoleTreeNode.__AdministrationConsoleTreeColumnNames.ItemName).ToString();
			breadCrumbLinkLabel.Click += new EventHandler(BreadCrumbLinkLabel_Click);
			breadCrumbLinksFlowLayoutPanel.Controls.Add(breadCrumbLinkLabel);
		}

		private void BreadCrumbLinkLabel_Click(object sender, EventArgs e)
		{
			AdministrationConsoleTreeNode node = (AdministrationConsoleTreeNode)((BrariVanBreadCrumbLinkLabel)sender).AdministrationConsoleTreeNode;
			if (node != null)
			{
				// Focusing the node raises FocusedNodeChanged, which loads that node's panel and
				// rebuilds the breadcrumbs.
				node.TreeList.SetFocusedNode(node);
			}
		}

		#endregion Non public Methods

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.headerTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.headerImagePictureBox = new System.Windows.Forms.PictureBox();
			this.titleFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.titleLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
			this.breadCrumbLinksFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.configurationContainerPanel = new System.Windows.Forms.Panel();
			this.headerTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerImagePictureBox)).BeginInit();
			this.titleFlowLayoutPanel.SuspendLayout();
			this.baseTableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerTableLayoutPanel
			// 
			this.headerTableLayoutPanel.AutoSize = true;
			this.headerTableLayoutPanel.ColumnCount = 2;
			this.headerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.headerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.headerTableLayoutPanel.Controls.Add(this.headerImagePictureBox, 1, 1);
			this.headerTableLayoutPanel.Controls.Add(this.titleFlowLayoutPanel, 0, 1);
			this.headerTableLayoutPanel.Controls.Add(this.breadCrumbLinksFlowLayoutPanel, 0, 0);
			this.headerTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.headerTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.headerTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.headerTableLayoutPanel.Name = "headerTableLayoutPanel";
			this.headerTableLayoutPanel.RowCount = 2;
			this.headerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.headerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.headerTableLayoutPanel.Size = new System.Drawing.Size(444, 83);
			this.headerTableLayoutPanel.TabIndex = 6;
			// 
			// headerImagePictureBox
			// 
			this.headerImagePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.headerImagePictureBox.Location = new System.Drawing.Point(394, 25);
			this.headerImagePictureBox.Margin = new System.Windows.Forms.Padding(2, 0, 2, 10);
			this.headerImagePictureBox.Name = "headerImagePictureBox";
			this.headerImagePictureBox.Size = new System.Drawing.Size(48, 48);
			this.headerImagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerImagePictureBox.TabIndex = 5;
			this.headerImagePictureBox.TabStop = false;
			// 
			// titleFlowLayoutPanel
			// 
			this.titleFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.titleFlowLayoutPanel.AutoSize = true;
			this.titleFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.titleFlowLayoutPanel.Controls.Add(this.titleLabel);
			this.titleFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.titleFlowLayoutPanel.Location = new System.Drawing.Point(263, 35);
			this.titleFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.titleFlowLayoutPanel.Name = "titleFlowLayoutPanel";
			this.titleFlowLayoutPanel.Size = new System.Drawing.Size(129, 29);
			this.titleFlowLayoutPanel.TabIndex = 4;
			this.titleFlowLayoutPanel.WrapContents = false;
			// 
			// titleLabel
			// 
			this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.titleLabel.AutoSize = true;
			this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.titleLabel.IsRequired = false;
			this.titleLabel.Location = new System.Drawing.Point(0, 0);
			this.titleLabel.Margin = new System.Windows.Forms.Padding(0);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(129, 29);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = "Panel Title";
			this.titleLabel.UseMnemonic = false;
			// 
			// breadCrumbLinksFlowLayoutPanel
			// 
			this.breadCrumbLinksFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.headerTableLayoutPanel.SetColumnSpan(this.breadCrumbLinksFlowLayoutPanel, 2);
			this.breadCrumbLinksFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.breadCrumbLinksFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.breadCrumbLinksFlowLayoutPanel.Name = "breadCrumbLinksFlowLayoutPanel";
			this.breadCrumbLinksFlowLayoutPanel.Size = new System.Drawing.Size(444, 25);
			this.breadCrumbLinksFlowLayoutPanel.TabIndex = 6;
			this.breadCrumbLinksFlowLayoutPanel.WrapContents = false;
			// 
			// baseTableLayoutPanel
			// 
			this.baseTableLayoutPanel.ColumnCount = 1;
			this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.baseTableLayoutPanel.Controls.Add(this.headerTableLayoutPanel, 0, 0);
			this.baseTableLayoutPanel.Controls.Add(this.configurationContainerPanel, 0, 1);
			this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
			this.baseTableLayoutPanel.RowCount = 2;
			this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.baseTableLayoutPanel.Size = new System.Drawing.Size(444, 292);
			this.baseTableLayoutPanel.TabIndex = 11;
			// 
			// configurationContainerPanel
			// 
			this.configurationContainerPanel.AutoSize = true;
			this.configurationContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.configurationContainerPanel.Location = new System.Drawing.Point(0, 83);
			this.configurationContainerPanel.Margin = new System.Windows.Forms.Padding(0);
			this.configurationContainerPanel.Name = "configurationContainerPanel";
			this.configurationContainerPanel.Size = new System.Drawing.Size(444, 209);
			this.configurationContainerPanel.TabIndex = 11;
			// 
			// ConfigurationPanelHost
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.baseTableLayoutPanel);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ConfigurationPanelHost";
			this.Size = new System.Drawing.Size(444, 292);
			this.headerTableLayoutPanel.ResumeLayout(false);
			this.headerTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerImagePictureBox)).EndInit();
			this.titleFlowLayoutPanel.ResumeLayout(false);
			this.titleFlowLayoutPanel.PerformLayout();
			this.baseTableLayoutPanel.ResumeLayout(false);
			this.baseTableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		#region Non public Properties

		/// <summary>
		/// Not assigned by InitializeComponent, so the null check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private PictureBox headerImagePictureBox;
		private FlowLayoutPanel titleFlowLayoutPanel;
		private BrariVanLabel titleLabel;
		private TableLayoutPanel headerTableLayoutPanel;
		private FlowLayoutPanel breadCrumbLinksFlowLayoutPanel;
		private TableLayoutPanel baseTableLayoutPanel;
		private Panel configurationContainerPanel;

		#endregion
	}
}
