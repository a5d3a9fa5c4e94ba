namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevExpress.XtraGrid.Views.Grid;

	/// <summary>The view of a <see cref="BrariVanGrid"/>: a grid view that can reload its rows every few minutes.</summary>
	public class BrariVanGridView : GridView
	{
		#region Fields

		private Timer _autoRefreshTimer;
		private bool _autoRefresh;
		private int _autoRefreshInterval = 5;

		#endregion

		/// <summary>Raised when the automatic refresh is due; the grid reloads its rows.</summary>
		internal event EventHandler AutoRefreshDue;

		#region Properties

		/// <summary>True to reload the rows every <see cref="AutoRefreshInterval"/> minutes.</summary>
		[DefaultValue(false)]
		public bool AutoRefresh
		{
			get { return _autoRefresh; }
			set
			{
				_autoRefresh = value;
				UpdateTimer();
			}
		}

		/// <summary>The minutes between automatic refreshes.</summary>
		[DefaultValue(5)]
		public int AutoRefreshInterval
		{
			get { return _autoRefreshInterval; }
			set
			{
				_autoRefreshInterval = value;
				UpdateTimer();
			}
		}

		/// <summary>True when the view's layout could not be read.</summary>
		[DefaultValue(false)]
		public bool Corrupted { get; set; }

		/// <summary>The text shown for the view.</summary>
		public string DisplayText { get; set; }

		/// <summary>Layout information of the view, if any.</summary>
		[Browsable(false)]
		public object GridViewInfo { get; set; }

		/// <summary>The last error of the view, or null.</summary>
		[Browsable(false)]
		public string LastError { get; set; }

		/// <inheritdoc/>
		protected override bool OptionsSelectionMultiSelect
		{
			get { return OptionsSelection.MultiSelect; }
		}

		#endregion

		#region Methods

		/// <summary>The active filter as text; empty when there is none or it is disabled (unless <paramref name="ignoreEnabled"/>).</summary>
		public string FormattedFilter(bool ignoreEnabled, bool includeDisabled)
		{
			if (!ActiveFilterEnabled && !(ignoreEnabled || includeDisabled))
				return string.Empty;
			// The filter itself: CustomDrawFilterPanel handlers ask for it while the panel is drawn.
			return ActiveFilterString;
		}

		/// <summary>The handle of the first row whose <paramref name="fieldName"/> is <paramref name="value"/>; negative when none.</summary>
		public int GetRowHandleByValue(string fieldName, object value)
		{
			return LocateByValue(fieldName, value);
		}

		/// <summary>Stops the automatic refresh.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && _autoRefreshTimer != null)
			{
				_autoRefreshTimer.Dispose();
				_autoRefreshTimer = null;
			}
			base.Dispose(disposing);
		}

		private void UpdateTimer()
		{
			if (_autoRefresh && _autoRefreshInterval > 0)
			{
				if (_autoRefreshTimer == null)
				{
					_autoRefreshTimer = new Timer();
					_autoRefreshTimer.Tick += delegate
					{
						if (AutoRefreshDue != null)
							AutoRefreshDue(this, EventArgs.Empty);
					};
				}
				_autoRefreshTimer.Interval = _autoRefreshInterval * 60000;
				_autoRefreshTimer.Start();
			}
			else if (_autoRefreshTimer != null)
				_autoRefreshTimer.Stop();
		}

		#endregion
	}
}
