// Stands in for DevExpress XtraEditors (CustomDisplayTextEventArgs).
namespace DevExpress.XtraEditors.Controls
{
	using System;

	/// <summary>Handles a request for an editor's display text.</summary>
	public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

	/// <summary>An editor value and the text shown for it, which the handler may change.</summary>
	public class CustomDisplayTextEventArgs : EventArgs
	{
		/// <summary>The text <paramref name="displayText"/> of <paramref name="value"/>.</summary>
		public CustomDisplayTextEventArgs(object value, string displayText)
		{
			Value = value;
			DisplayText = displayText;
		}

		/// <summary>The value.</summary>
		public object Value { get; private set; }

		/// <summary>The text shown.</summary>
		public string DisplayText { get; set; }
	}
}
