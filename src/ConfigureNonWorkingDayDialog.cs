/*
 * Dialog for entering a non-working day's date and description, either to create a new Holiday or
 * to edit one passed in. The parameterless constructor starts in new mode with today's date in the
 * picker. The other constructor copies the holiday's fields into the controls. On OK the text is
 * parsed back into the holiday, which callers read through UpdatedHoliday.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.HelpDesk;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class ConfigureNonWorkingDayDialog : BrariVanDialog
    {
        #region Fields

        private Holiday _holiday;
        private bool _isNewHoliday;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Null until OK is clicked in new mode; in edit mode it is the instance passed to the
        /// constructor, changed in place.
        /// </summary>
        public Holiday UpdatedHoliday
        {
            get
            {
                return _holiday;
            }
        }

        #endregion Properties

        #region Constructors

        public ConfigureNonWorkingDayDialog()
        {
            InitializeComponent();
            _isNewHoliday = true;
            _dateBrariVanLabeledDateTimePicker.Text = DateTime.Today.ToLocalTime().ToShortDateString();
        }

        public ConfigureNonWorkingDayDialog(Holiday holiday)
        {
            InitializeComponent();
            _holiday = holiday;
            // Must follow the assignment above, because DisplayData reads _holiday.
            DisplayData();
            _isNewHoliday = false;
        }

        #endregion Constructors

        #region Methods

        private void DisplayData()
        {
            _dateBrariVanLabeledDateTimePicker.Text = _holiday.HolidayDate.ToShortDateString();

            _descriptionBrariVanLabeledTextBox.Text = _holiday.HolidayDescription;
        }

        private void cancelBrariVanButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void okBrariVanButton_Click(object sender, EventArgs e)
        {
            DateTime currentDateTime = new DateTime();

            if(_isNewHoliday)
            {
                // If parsing fails, TryParse sets currentDateTime to DateTime.MinValue, and that
                // date is stored.
                DateTime.TryParse(_dateBrariVanLabeledDateTimePicker.Text, out currentDateTime);

                _holiday = new Holiday(currentDateTime,
                    _descriptionBrariVanLabeledTextBox.Text);
            }
            else
            {
                DateTime.TryParse(_dateBrariVanLabeledDateTimePicker.Text, out currentDateTime);

                _holiday.HolidayDate = currentDateTime;
                _holiday.HolidayDescription = _descriptionBrariVanLabeledTextBox.Text;
            }

            DialogResult = DialogResult.OK;
        }

        #endregion Methods
    }
}
