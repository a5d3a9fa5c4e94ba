namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.ComponentModel;

	/// <summary>A page of a <see cref="WizardDialog"/>; the page is a control.</summary>
	public interface IWizardPanel
	{
		/// <summary>The page name, as the wizard's steps logic names it.</summary>
		string Name { get; }

		/// <summary>The branch the page chose; the steps logic maps it to the next page.</summary>
		string Decision { get; set; }

		/// <summary>True while the page is shown in a wizard.</summary>
		bool WizardMode { get; set; }

		/// <summary>Raised when the page's process has stopped.</summary>
		event EventHandler<ProcessStopEventArgs> ProcessStopped;

		/// <summary>Raised when the page's process can start.</summary>
		event EventHandler ProcessCanStart;

		/// <summary>Raised when the page's process can't start.</summary>
		event EventHandler ProcessCanNotStart;

		/// <summary>Called before the wizard leaves the page forward; cancel to stay.</summary>
		void NextPage(object sender, CancelEventArgs e);

		/// <summary>Called before the wizard goes back; cancel to stay.</summary>
		void PreviousPage(object sender, CancelEventArgs e);

		/// <summary>Called when the wizard finishes on this page; cancel to stay.</summary>
		void FinishWizard(object sender, CancelEventArgs e);

		/// <summary>Called when the page is shown: starts the page's process, if it has one.</summary>
		void StartProcess(object sender, CancelEventArgs e);

		/// <summary>Called when the wizard leaves or closes while the page's process runs.</summary>
		void StopProcess(object sender, CancelEventArgs e);

		/// <summary>Shows the help of the page.</summary>
		void Help(object sender, CancelEventArgs e);
	}
}
