/*
 * Builds a DevExpress navigation bar with two expanded groups, Actions and Guided Tasks, each
 * holding two links. Each link's click executes a command of the owning explorer by string key.
 * Each item is also added to the explorer's command observer list under that same key, and every
 * item is created disabled. Each group and item gets a metadata id, and metadata application is
 * wrapped in BeginUpdate/EndUpdate on the bar.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class ExperienceNavigationBar : BrariVanPanel
	{
		private ExperienceExplorer _experienceExplorer = null;
		private BrariVanNavBarItem _sendUsAQuestionNavBarItem = null;
		private BrariVanNavBarItem _signUpForWebinarNavBarItem = null;
		private BrariVanNavBarItem _stopRunningTaskNavBarItem = null;
		private BrariVanNavBarItem _resetYourProgressNavBarItem = null;
		private System.ComponentModel.IContainer components = null;
		private NavBarControl experienceNavBar;

		public ExperienceNavigationBar(ExperienceExplorer experienceExplorer)
		{
			_experienceExplorer = experienceExplorer;
			InitializeComponent();
			// The order matters: InitializeComponent creates experienceNavBar, which
			// BuildNavBarItems fills. BuildNavBarItems assigns the item fields that SetUpCommands
			// registers; run in the other order, null items would be added as observers.
			BuildNavBarItems();
			SetUpCommands();
		}

		private void SetUpCommands()
		{
			// Each key here matches the one that item's click handler executes, so an item
			// observes the same command it runs.
			_experienceExplorer.ExplorerCommandObservers["SendUsAQuestion"].Add(_sendUsAQuestionNavBarItem);
			_experienceExplorer.ExplorerCommandObservers["SignUpForWebinar"].Add(_signUpForWebinarNavBarItem);
			_experienceExplorer.ExplorerCommandObservers["StopGuidedTask"].Add(_stopRunningTaskNavBarItem);
			_experienceExplorer.ExplorerCommandObservers["ResetGuidedTaskProgress"].Add(_resetYourProgressNavBarItem);
		}

		private void BuildNavBarItems()
		{
			// The bar is cleared first, so the two groups and four items built below are the only
			// content on it.
			experienceNavBar.Groups.Clear();
			experienceNavBar.Items.Clear();

			// Build Actions group
			// -------------------
			BrariVanNavBarGroup actionsNavBarGroup = BuildNavBarGroup("actionsNavBarGroup", "Actions", 6716, this.experienceNavBar);
			// BuildNavBarGroup always creates groups collapsed, so expansion is set here
			// afterwards.
			actionsNavBarGroup.Expanded = true;

			_sendUsAQuestionNavBarItem = BuildNavBarItem("sendUsAQuestionNavBarItem", "Send us a question", Resources.Email_Contents, 6711, this.experienceNavBar, actionsNavBarGroup);
			_sendUsAQuestionNavBarItem.LinkClicked += new NavBarLinkEventHandler(sendUsAQuestionNavBarItem_LinkClicked);

			_signUpForWebinarNavBarItem = BuildNavBarItem("signUpForWebinarNavBarItem", "Sign up for a webinar", Resources.Webcam, 6712, this.experienceNavBar, actionsNavBarGroup);
			_signUpForWebinarNavBarItem.LinkClicked += new NavBarLinkEventHandler(signUpForWebinarNavBarItem_LinkClicked);

			// Build Guided Tasks group
			// ------------------------
			BrariVanNavBarGroup guidedTasksNavBarGroup = BuildNavBarGroup("guidedTasksNavBarGroup", "Guided Tasks", 6715, this.experienceNavBar);
			guidedTasksNavBarGroup.Expanded = true;

			_stopRunningTaskNavBarItem = BuildNavBarItem("stopRunningTaskNavBarItem", "Stop the running task", Resources.Favorites_16, 6713, this.experienceNavBar, guidedTasksNavBarGroup);
			_stopRunningTaskNavBarItem.LinkClicked += new NavBarLinkEventHandler(stopRunningTaskNavBarItem_LinkClicked);

			_resetYourProgressNavBarItem = BuildNavBarItem("resetYourProgressNavBarItem", "Reset your progress", Resources.GrayFavorites_16, 6714, this.experienceNavBar, guidedTasksNavBarGroup);
			_resetYourProgressNavBarItem.LinkClicked += new NavBarLinkEventHandler(resetYourProgressNavBarItem_LinkClicked);

			// Actions becomes the active group only after both groups have been added to the bar.
			this.experienceNavBar.ActiveGroup = actionsNavBarGroup;
		}

		/// <summary>
		/// The group is added to the control's Groups before its metadata id is attached, and it is
		/// returned collapsed with large icons and text.
		/// </summary>
		private BrariVanNavBarGroup BuildNavBarGroup(string name, string caption, int metadataId, NavBarControl navBarControl)
		{
			BrariVanNavBarGroup navBarGroup = new BrariVanNavBarGroup();
			navBarGroup.Caption = caption;
			navBarGroup.Expanded = false;
			navBarGroup.GroupStyle = NavBarGroupStyle.LargeIconsText;
			navBarGroup.Name = name;
			navBarControl.Groups.Add(navBarGroup);
			SetMetadataId(navBarGroup, metadataId);
			return navBarGroup;
		}

		private BrariVanNavBarItem BuildNavBarItem(string name, string caption, Icon icon, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup)
		{
			// Icon resources are converted with ToBitmap and handed to the Image overload, so both
			// overloads build items the same way.
			return BuildNavBarItem(name, caption, icon.ToBitmap(), metadataId, navBarControl, navBarGroup);
		}

		/// <summary>
		/// The item is registered in the control's Items and shown in the group through a new
		/// NavBarItemLink. UseTextOptions must be true for the Near (left) alignment to apply.
		/// Items start with Enabled false.
		/// </summary>
		private BrariVanNavBarItem BuildNavBarItem(string name, string caption, Image image, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup)
		{
			BrariVanNavBarItem navBarItem = new BrariVanNavBarItem();
			navBarItem.Appearance.Options.UseTextOptions = true;
			navBarItem.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
			navBarItem.Caption = caption;
			navBarItem.Name = name;
			navBarItem.SmallImage = image;
			navBarItem.Enabled = false;
			navBarControl.Items.Add(navBarItem);
			navBarGroup.ItemLinks.Add(new NavBarItemLink(navBarItem));
			SetMetadataId(navBarItem, metadataId);
			return navBarItem;
		}

		private void resetYourProgressNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			// Every click handler passes null as the command parameter; only the key differs
			// between them.
			_experienceExplorer.ExplorerCommands["ResetGuidedTaskProgress"].Execute(null);
		}

		private void stopRunningTaskNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			_experienceExplorer.ExplorerCommands["StopGuidedTask"].Execute(null);
		}

		private void signUpForWebinarNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			_experienceExplorer.ExplorerCommands["SignUpForWebinar"].Execute(null);
		}

		private void sendUsAQuestionNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			_experienceExplorer.ExplorerCommands["SendUsAQuestion"].Execute(null);
		}

		protected override void BeginApplyMetadata()
		{
			// This is paired with EndApplyMetadata so bar updates are held until metadata has been
			// applied, then released together.
			this.experienceNavBar.BeginUpdate();
		}

		protected override void EndApplyMetadata()
		{
			this.experienceNavBar.EndUpdate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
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
			this.experienceNavBar = new DevExpress.XtraNavBar.NavBarControl();
			((System.ComponentModel.ISupportInitialize)(this.experienceNavBar)).BeginInit();
			this.SuspendLayout();
			// 
			// experienceNavBar
			// 
			this.experienceNavBar.ActiveGroup = null;
			this.experienceNavBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.experienceNavBar.Location = new System.Drawing.Point(0, 0);
			this.experienceNavBar.Name = "experienceNavBar";
			this.experienceNavBar.Size = new System.Drawing.Size(181, 439);
			this.experienceNavBar.TabIndex = 1;
			this.experienceNavBar.View = new DevExpress.XtraNavBar.ViewInfo.XPExplorerBarViewInfoRegistrator();
			// 
			// ExperienceNavigationBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.experienceNavBar);
			this.Name = "ExperienceNavigationBar";
			this.Size = new System.Drawing.Size(181, 439);
			this.ConsolidateMetadataIds();
			((System.ComponentModel.ISupportInitialize)(this.experienceNavBar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
