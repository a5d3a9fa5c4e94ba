namespace BrariVan.Application.TechnicianClient.TechnicianClient
{
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.WinForms;

	/// <summary>
	/// The technician client's main window (a BrariVan form, as the add-ins expect of the active
	/// explorer's form): the main menu bar, the navigation bar of the modules and the area where the
	/// active module's explorer shows. It hosts the guided steps that open a
	/// module ("Open&lt;X&gt;Module").
	/// </summary>
	public class ConsoleWindow : BrariVanForm, IGuidedStepHost
	{
		/// <summary>The modules the "Open&lt;X&gt;Module" guided steps open, by step name.</summary>
		public static readonly Dictionary<string, string> StepModuleKeys = new Dictionary<string, string>
		{
			{ "OpenExperienceModule", "BrariVan.Application.TechnicianClient.AddIn.Administration.ExperienceModule" },
			{ "OpenReportsModule", "BrariVan.Application.TechnicianClient.AddIn.Administration.ReportingModule" },
			{ "OpenHelpDeskModule", "BrariVan.Application.TechnicianClient.AddIn.HelpDesk.HelpDeskModule" },
			{ "OpenInventoryModule", "BrariVan.Application.TechnicianClient.AddIn.Inventory.InventoryModule" },
			{ "OpenDashboardModule", "BrariVan.Application.TechnicianClient.AddIn.Dashboard.HomePageModule" },
		};

		private readonly Panel _browseArea = new Panel();
		private string _stepModuleKey;

		/// <summary>
		/// Creates the window and the command bars of <see cref="TDE"/>.
		/// </summary>
		public ConsoleWindow()
		{
			Text = "BrariVan Technician Client - " + TDE.Credentials.FullName;
			Size = new Size(1024, 720);

			_browseArea.Dock = DockStyle.Fill;
			Controls.Add(_browseArea);

			TDE.CreateCommandBars(this);
			Control navigation = TDE.MainNavigationBar.Control;
			navigation.Dock = DockStyle.Left;
			navigation.Width = 200;
			Controls.Add(navigation);
			MainMenuStrip = TDE.MainMenuBar.MenuStrip;
			Controls.Add(MainMenuStrip);

			TDE.ActiveExplorerChanged += TDE_ActiveExplorerChanged;
		}

		/// <summary>
		/// Shows the browse control of the newly active explorer.
		/// </summary>
		private void TDE_ActiveExplorerChanged(object sender, ExplorerEventArgs e)
		{
			// Mono leaves the keyboard with a focused control taken off the window, and then no
			// click gets it back: the browse area keeps it.
			if (_browseArea.ContainsFocus)
			{
				ActiveControl = _browseArea;
			}
			_browseArea.Controls.Clear();
			if (e.Explorer != null && e.Explorer.BrowseControl != null)
			{
				e.Explorer.BrowseControl.Dock = DockStyle.Fill;
				_browseArea.Controls.Add(e.Explorer.BrowseControl);
			}
			if (_stepModuleKey != null && e.Explorer != null && e.Explorer.Module.Name == _stepModuleKey)
			{
				GuidedTaskManager.Instance.CompleteCurrentStep();
			}
		}

		#region IGuidedStepHost Members

		/// <summary>Nothing to do: the user opens the module.</summary>
		void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
		{
		}

		/// <summary>
		/// An "Open&lt;X&gt;Module" step completes when the module's explorer becomes active (at once
		/// when it is); its balloon points at the module's navigation bar button. A module of an
		/// add-in that is not loaded has no button: the step shows no balloon and waits.
		/// </summary>
		BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
		{
			if (!StepModuleKeys.TryGetValue(guidedStep.Name, out _stepModuleKey))
			{
				return null;
			}
			if (TDE.ActiveExplorer != null && TDE.ActiveExplorer.Module.Name == _stepModuleKey)
			{
				GuidedTaskManager.Instance.CompleteCurrentStep();
				return null;
			}
			foreach (ToolStrip strip in TDE.MainNavigationBar.Control.Controls.OfType<ToolStrip>())
			{
				ToolStripItem button = strip.Items[_stepModuleKey];
				if (button != null)
				{
					Point middleRight = new Point(button.Bounds.Right, button.Bounds.Top + button.Bounds.Height / 2);
					return new BalloonDescriptor(strip, AnchorPosition.TopLeft, middleRight, BeakPosition.Left);
				}
			}
			return null;
		}

		/// <summary>After an opened module the next step goes to its explorer's browse control when it hosts steps.</summary>
		IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
		{
			if (_stepModuleKey == null)
			{
				return null;
			}
			_stepModuleKey = null;
			return TDE.ActiveExplorer == null ? null : TDE.ActiveExplorer.BrowseControl as IGuidedStepHost;
		}

		#endregion

		/// <summary>
		/// Stops following the explorers when the window closes.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			TDE.ActiveExplorerChanged -= TDE_ActiveExplorerChanged;
			base.OnFormClosed(e);
		}
	}
}
