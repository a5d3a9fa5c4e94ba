// Stands in for DevExpress Data (SelectionChangedEventArgs).
namespace DevExpress.Data
{
	using System;

	/// <summary>Handles a change of the selected rows.</summary>
	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

	/// <summary>The selected rows changed.</summary>
	public class SelectionChangedEventArgs : EventArgs
	{
	}
}
