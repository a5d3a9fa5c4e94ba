// Stands in for DevExpress XtraEditors (ChangingEventArgs).
namespace DevExpress.XtraEditors.Controls
{
	using System.ComponentModel;

	/// <summary>Handles a value about to change.</summary>
	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

	/// <summary>The old and new value; cancel to keep the old.</summary>
	public class ChangingEventArgs : CancelEventArgs
	{
		/// <summary>From <paramref name="oldValue"/> to <paramref name="newValue"/>.</summary>
		public ChangingEventArgs(object oldValue, object newValue)
		{
			OldValue = oldValue;
			NewValue = newValue;
		}

		/// <summary>The value now.</summary>
		public object OldValue { get; private set; }

		/// <summary>The value to come.</summary>
		public object NewValue { get; set; }
	}
}
