// Stands in for DevExpress Data (SelectionChangedEventArgs).
namespace DevExpress.Data
{
	using System;
	using System.ComponentModel;

	/// <summary>Handles a change of the selected rows.</summary>
	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

	/// <summary>Which row's selection changed and how.</summary>
	public class SelectionChangedEventArgs : EventArgs
	{
		/// <summary>A change of the whole selection.</summary>
		public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, int.MinValue)
		{
		}

		/// <summary>A change of one row.</summary>
		public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
		{
			Action = action;
			ControllerRow = controllerRow;
		}

		/// <summary>Added, removed, or Refresh for many rows.</summary>
		public CollectionChangeAction Action { get; private set; }

		/// <summary>The row handle concerned.</summary>
		public int ControllerRow { get; private set; }
	}
}
