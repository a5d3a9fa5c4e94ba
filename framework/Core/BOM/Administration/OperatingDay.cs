namespace BrariVan.Core.BOM.Administration
{
	using System.ComponentModel;

	/// <summary>One weekday of the operating schedule; its list hears when it is switched on or off.</summary>
	public class OperatingDay : EditableObject, INotifyPropertyChanged
	{
		private bool _isOperatingDay;

		/// <summary>Raised when <see cref="IsOperatingDay"/> changes.</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>The weekday.</summary>
		public OperatingDayOfWeek DayOfWeek { get; set; }

		/// <summary>True when the help desk works that day.</summary>
		public bool IsOperatingDay
		{
			get { return _isOperatingDay; }
			set
			{
				if (_isOperatingDay == value)
					return;
				_isOperatingDay = value;
				PropertyChangedEventHandler handler = PropertyChanged;
				if (handler != null)
					handler(this, new PropertyChangedEventArgs("IsOperatingDay"));
			}
		}
	}
}
