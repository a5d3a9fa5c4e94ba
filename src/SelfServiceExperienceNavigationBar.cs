/*
 * Fills the self service experience navigation panel with one Actions group holding two links, and
 * each click runs the explorer command of the same name. The constructor order matters: the
 * designer code creates the nav bar control, BuildNavBarItems fills it, and SetUpCommands then
 * adds both items to the explorer's command observers. Those observers must already exist, so the
 * explorer has to register its commands before constructing this panel.
 */
using System.Drawing;
using DevExpress.XtraNavBar;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Utility.Common;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms.Controls;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Navigation bar for the Self Service Experience module.
    /// </summary>
    public partial class SelfServiceExperienceNavigationBar : BrariVanPanel
    {
        /// <summary>
        /// Owning explorer; both click handling and observer registration go through its command
        /// collections.
        /// </summary>
        private SelfServiceExperienceExplorer _selfServiceExperienceExplorer = null;
        private BrariVanNavBarItem _sendUsAQuestionNavBarItem;
        private BrariVanNavBarItem _signUpForWebinarNavBarItem;

        public SelfServiceExperienceNavigationBar(SelfServiceExperienceExplorer selfServiceExperienceExplorer)
        {
            _selfServiceExperienceExplorer = selfServiceExperienceExplorer;
            InitializeComponent();

            BuildNavBarItems();
            SetUpCommands();
        }

        /// <summary>
        /// Hooking up the commands with the observers.
        /// </summary>
        private void SetUpCommands()
        {
            // Items are created disabled and nothing in this file enables them, so their state is
            // left to the observers they join here.
            _selfServiceExperienceExplorer.ExplorerCommandObservers["SendUsAQuestion"].Add(_sendUsAQuestionNavBarItem);
            _selfServiceExperienceExplorer.ExplorerCommandObservers["SignUpForWebinar"].Add(_signUpForWebinarNavBarItem);
        }

        /// <summary>
        /// Builds the navigation bar group and items.
        /// </summary>
        private void BuildNavBarItems()
        {
            // The designer code adds no groups or items, but clearing first keeps a repeated build
            // from duplicating them.
            selfServiceExperienceNavBar.Groups.Clear();
            selfServiceExperienceNavBar.Items.Clear();

            BrariVanNavBarGroup actionsNavBarGroup = BuildNavBarGroup("actionsNavBarGroup", "Actions", 6716, selfServiceExperienceNavBar);
            // Groups are built collapsed, so this single group is expanded explicitly and made the
            // active group at the end.
            actionsNavBarGroup.Expanded = true;

            // Kept in a field so that SetUpCommands can hand the item to its observer.
            _sendUsAQuestionNavBarItem = BuildNavBarItem("sendUsAQuestionNavBarItem", "Send us a question", Resources.Email_Contents, 6711, selfServiceExperienceNavBar, actionsNavBarGroup);
            _sendUsAQuestionNavBarItem.LinkClicked += new NavBarLinkEventHandler(sendUsAQuestionNavBarItem_LinkClicked);

            _signUpForWebinarNavBarItem = BuildNavBarItem("signUpForWebinarNavBarItem", "Sign up for a webinar", Resources.Webcam, 6712, selfServiceExperienceNavBar, actionsNavBarGroup);
            _signUpForWebinarNavBarItem.LinkClicked += new NavBarLinkEventHandler(signUpForWebinarNavBarItem_LinkClicked);

            selfServiceExperienceNavBar.ActiveGroup = actionsNavBarGroup;
        }

        /// <summary>
        /// Builds navigation bar group.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="caption"></param>
        /// <param name="metadataId"></param>
        /// <param name="navBarControl"></param>
        /// <returns></returns>
        private BrariVanNavBarGroup BuildNavBarGroup(string name, string caption, int metadataId, NavBarControl navBarControl)
        {
            BrariVanNavBarGroup navBarGroup = new BrariVanNavBarGroup();
            navBarGroup.Caption = caption;
            // Collapsed by default; callers expand the groups they want open.
            navBarGroup.Expanded = false;
            navBarGroup.GroupStyle = NavBarGroupStyle.LargeIconsText;
            navBarGroup.Name = name;
            navBarControl.Groups.Add(navBarGroup);
            // The metadata id is attached after the group has joined the control, as
            // BuildNavBarItem also does for items.
            SetMetadataId(navBarGroup, metadataId);

            return navBarGroup;
        }

        /// <summary>
        /// Builds navigation bar group item.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="caption"></param>
        /// <param name="icon"></param>
        /// <param name="metadataId"></param>
        /// <param name="navBarControl"></param>
        /// <param name="navBarGroup"></param>
        /// <returns></returns>
        private BrariVanNavBarItem BuildNavBarItem(string name, string caption, Icon icon, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup)
        {
            // Icon resources are converted to bitmaps and passed to the Image overload, so both
            // overloads build items the same way.
            return BuildNavBarItem(name, caption, icon.ToBitmap(), metadataId, navBarControl, navBarGroup);
        }

        /// <summary>
        /// Builds navigation bar group item.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="caption"></param>
        /// <param name="image"></param>
        /// <param name="metadataId"></param>
        /// <param name="navBarControl"></param>
        /// <param name="navBarGroup"></param>
        /// <returns></returns>
        private BrariVanNavBarItem BuildNavBarItem(string name, string caption, Image image, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup)
        {
            BrariVanNavBarItem navBarItem = new BrariVanNavBarItem();
            navBarItem.Appearance.Options.UseTextOptions = true;
            navBarItem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            navBarItem.Caption = caption;
            navBarItem.Name = name;
            navBarItem.SmallImage = image;
            // Each item starts disabled; see SetUpCommands.
            navBarItem.Enabled = false;
            navBarControl.Items.Add(navBarItem);
            // The item goes into the control's Items and is also linked into the group through a
            // NavBarItemLink, so that it appears under that group.
            navBarGroup.ItemLinks.Add(new NavBarItemLink(navBarItem));
            SetMetadataId(navBarItem, metadataId);
            return navBarItem;
        }

        /// <summary>
        /// Handels the LinkClicked event for the signUpForWebinarNavBarItem.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void signUpForWebinarNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Looks the command up by name in the explorer's ExplorerCommands, where the
            // explorer's SetUpCommands put it, and runs it with a null argument.
            _selfServiceExperienceExplorer.ExplorerCommands["SignUpForWebinar"].Execute(null);
        }

        /// <summary>
        /// Handels the LinkClicked event for the sendUsAQuestionNavBarItem.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sendUsAQuestionNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Same route as the webinar handler, for the SendUsAQuestion command.
            _selfServiceExperienceExplorer.ExplorerCommands["SendUsAQuestion"].Execute(null);
        }
    }
}
