/*
 * Shows a Recurrence as one row of controls (count, frequency, start and end time) and converts in
 * both directions through the Recurrence property. Setting it copies a recurrence into the
 * controls, clamping the count and parsing times as HH:mm. Reading it builds a new Recurrence from
 * the controls each time, so edits never change the object that was assigned. Each frequency
 * change enables the end time picker only for Hourly.
 */
namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Windows.Forms;
	using BrariVan.Core.BOM.Common;

	/// <summary>Edits a <see cref="Recurrence"/>: how often (every N hours, days or weeks, or monthly on a day) and at what times.</summary>
	public class RecurrenceControl : UserControl
	{
		#region Fields

		/// <summary>
		/// Display and storage share this format and use the invariant culture, so stored times
		/// read like 08:30 in any locale.
		/// </summary>
		private const string TimeFormat = "HH:mm";

		private readonly ComboBox _frequencyComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		private readonly NumericUpDown _periodicityUpDown = new NumericUpDown { Minimum = 1, Maximum = 31, Width = 50 };
		private readonly DateTimePicker _startTimePicker = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = TimeFormat, ShowUpDown = true, Width = 70 };
		private readonly DateTimePicker _endTimePicker = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = TimeFormat, ShowUpDown = true, Width = 70 };

		#endregion

		/// <summary>Creates the control showing a new recurrence.</summary>
		public RecurrenceControl()
		{
			FlowLayoutPanel layout = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = true };
			// Each item is the enum value itself, so SelectedFrequency can cast SelectedItem
			// straight back.
			foreach (FrequencyType frequency in Enum.GetValues(typeof(FrequencyType)))
				_frequencyComboBox.Items.Add(frequency);
			_frequencyComboBox.SelectedIndexChanged += delegate { _endTimePicker.Enabled = SelectedFrequency == FrequencyType.Hourly; };
			layout.Controls.Add(new Label { Text = "Every", AutoSize = true });
			layout.Controls.Add(_periodicityUpDown);
			layout.Controls.Add(_frequencyComboBox);
			layout.Controls.Add(new Label { Text = "from", AutoSize = true });
			layout.Controls.Add(_startTimePicker);
			layout.Controls.Add(new Label { Text = "to", AutoSize = true });
			layout.Controls.Add(_endTimePicker);
			Controls.Add(layout);
			// Assigning here, after all controls and the handler are in place, fills the controls
			// with the defaults of a new recurrence.
			Recurrence = new Recurrence();
		}

		/// <summary>The form the control belongs to.</summary>
		[Browsable(false)]
		public BrariVanForm ParentBrariVanForm { get; set; }

		/// <summary>The recurrence shown; reading it gives a new recurrence with the edited values.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Recurrence Recurrence
		{
			get
			{
				Recurrence recurrence = new Recurrence();
				recurrence.Frequency = SelectedFrequency;
				recurrence.Periodicity = (int)_periodicityUpDown.Value;
				// Only the time of day is kept; the picker's date part is dropped.
				recurrence.StartTime = _startTimePicker.Value.ToString(TimeFormat, CultureInfo.InvariantCulture);
				recurrence.EndTime = _endTimePicker.Value.ToString(TimeFormat, CultureInfo.InvariantCulture);
				return recurrence;
			}
			set
			{
				// A null value is shown as a new Recurrence.
				Recurrence recurrence = value ?? new Recurrence();
				_frequencyComboBox.SelectedItem = recurrence.Frequency;
				// Clamps the count to the 1..31 range of the up-down, so 0 becomes 1 and 40
				// becomes 31.
				_periodicityUpDown.Value = Math.Max(_periodicityUpDown.Minimum, Math.Min(_periodicityUpDown.Maximum, recurrence.Periodicity));
				_startTimePicker.Value = ParseTime(recurrence.StartTime);
				_endTimePicker.Value = ParseTime(recurrence.EndTime);
			}
		}

		private FrequencyType SelectedFrequency
		{
			// With no item selected, reading gives Daily.
			get { return _frequencyComboBox.SelectedItem is FrequencyType ? (FrequencyType)_frequencyComboBox.SelectedItem : FrequencyType.Daily; }
		}

		private static DateTime ParseTime(string time)
		{
			DateTime parsed;
			// A null, empty or malformed time such as "25:00" is shown as 08:00.
			if (!DateTime.TryParseExact(time ?? string.Empty, TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed))
				parsed = DateTime.Today.AddHours(8);
			// The parsed time is moved onto today's date, so "14:30" becomes today at 14:30.
			return DateTime.Today.Add(parsed.TimeOfDay);
		}
	}
}
