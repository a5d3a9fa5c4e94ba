namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>
	/// A window or control that hosts steps of a guided task.
	/// </summary>
	public interface IGuidedStepHost
	{
		/// <summary>
		/// Performs the step's action, if the host has one.
		/// </summary>
		void PerformStep(GuidedStep guidedStep);

		/// <summary>
		/// Hooks what completes the step and says where its balloon goes.
		/// </summary>
		BalloonDescriptor RegisterStepHandlers(GuidedStep guidedStep);

		/// <summary>
		/// Unhooks the step's handlers and returns the host of the next step, or null to keep this one.
		/// </summary>
		IGuidedStepHost UnregisterStepHandlers(GuidedStep guidedStep);
	}
}
