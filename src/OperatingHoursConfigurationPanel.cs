/*
 * Shows and edits the operating schedule: start and end hours, which weekdays are working days,
 * and a list of extra non-work days or holidays. The base panel's PreBind, Bind and PostBind
 * overrides drive the setup. PreBindPanelToData loads the schedule configuration and hooks the
 * time converters. BindPanelToData points the designer's binding sources at the loaded objects and
 * fills the holiday list. PostBindPanelToData subscribes to change events and registers the "at
 * least one day" validator. Edits go straight into the shared _operatingSchedule object and reach
 * storage only through Save.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using BrariVan.Core.BOM.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.HelpDesk;
using BrariVan.Business.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class OperatingHoursConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        /// <summary>
        /// Metadata id of the localized panel title, used both by the constructor and by
        /// GetDescriptor.
        /// </summary>
        private const int PanelTitleMetadataId = 2119;
        private const int PanelHelpContextId = 1011;
        private const int MetaDataIDForRemoval = 1903;
        private const int MetaDataIDForTitle = 1902;
        /// <summary>
        /// Index of the date column, and of the item's own text, which is sub-item 0 of a
        /// ListViewItem.
        /// </summary>
        private const int HolidayDateItem = 0;
        /// <summary>
        /// Index of the description column and sub-item; DisplayHolidays and AddHolidayToList add
        /// it as the first extra sub-item, so it lands at 1.
        /// </summary>
        private const int HolidayDescriptionItem = 1;
        private const int MetaDataIDForDateColumn = 6230;
        private const int MetaDataIDForDescriptionColumn = 6231;
        /// <summary>
        /// Message id for the validator that fires when every weekday checkbox is cleared.
        /// </summary>
        private const int NoDaysSelectedMetadataId = 8818;
        /// <summary>
        /// Title and body ids for the dialog shown when an added or edited holiday's date text is
        /// already in the list.
        /// </summary>
        private const int DuplicateHolidayTitleMetadataId = 3893;
        private const int DuplicateHolidayDescriptionMetadataId = 3894;

        /// <summary>
        /// Source and owner of _operatingSchedule. SaveChanges on it persists the edits, and
        /// OnHandleDestroyed disposes it.
        /// </summary>
        private OperatingScheduleConfiguration _operatingScheduleConfiguration;

        /// <summary>
        /// The schedule object that every binding source, list item Tag and change handler works
        /// on; edits change it in place.
        /// </summary>
        private OperatingSchedule _operatingSchedule;
        /// <summary>
        /// Stays null until PostBindPanelToData registers it, which is why the checkbox handler
        /// checks for null.
        /// </summary>
        private CustomValidator _operatingDayValidator;

        #region MetadataIDs

        /* Design - Do not modify the value in the brackets! */
        /* MIDGeneratorIgnore - Start */
        private IContainer components;
        private TableLayoutPanel baseTableLayoutPanel;
        private BrariVanLabel _panelDescriptionBrariVanLabel;

        private BrariVanGroupBox _hoursOfOperationBrariVanGroupBox;

        private BrariVanGroupBox _dayOfOperationBrariVanGroupBox;

        private TableLayoutPanel daysOfOperationTableLayoutPanel;

        private BrariVanCheckBox _sundayBrariVanCheckBox;

        private BrariVanCheckBox _mondayBrariVanCheckBox;

        private BrariVanCheckBox _tuesdayBrariVanCheckBox;

        private BrariVanCheckBox _wednesdayBrariVanCheckBox;

        private BrariVanCheckBox _thursdayBrariVanCheckBox;

        private BrariVanCheckBox _fridayBrariVanCheckBox;

        private BrariVanCheckBox _saturdayBrariVanCheckBox;

        private BrariVanGroupBox _additionalNonWorkDaysBrariVanGroupBox;
        private ColumnHeader DateColumn;
        private ColumnHeader DescriptionColumn;

        private BrariVanButton _deleteBrariVanButton;

        private BrariVanButton _editBrariVanButton;

        private BrariVanButton _addBrariVanButton;
        private FlowLayoutPanel buttonFlowLayoutPanel;

        private TableLayoutPanel additionalTableLayoutPanel;
        private TableLayoutPanel hoursOfOperationTableLayoutPanel;
        private BrariVanListView _additionalNonWorkDaysBrariVanListView;
        private BrariVanLabeledTimePicker _startHoursBrariVanLabeledTimePicker;
        private BrariVanLabeledTimePicker _endHoursBrariVanLabeledTimePicker;
        /// <summary>
        /// The designer gives these sources only a type. BindPanelToData later sets real instances,
        /// one per weekday, because each checkbox binds to a different OperatingDay object.
        /// </summary>
        private BindingSource operatingScheduleBindingSource;
        private BindingSource sundayOperatingDayBindingSource;
        private BindingSource mondayOperatingDayBindingSource;
        private BindingSource wednesdayOperatingDayBindingSource;
        private BindingSource tuesdayOperatingDayBindingSource;
        private BindingSource thursdayOperatingDayBindingSource;
        private BindingSource fridayOperatingDayBindingSource;
        private BindingSource saturdayOperatingDayBindingSource; 
        /* MIDGeneratorIgnore - End */
        #endregion

        #region Constructor & Destructor

        public OperatingHoursConfigurationPanel()
        {
            this.InitializeComponent();

            // This is the value returned by IConfigurationPanel.Name, and it matches the name
            // string in GetDescriptor.
            this.Name = "OperatingHoursConfigurationPanel";
            this._smallIcon = Resources._17___operating_hours_small_icon;
            this._largeImage = Resources._17___operating_hours.ToBitmap();
            this._helpContextId = OperatingHoursConfigurationPanel.PanelHelpContextId;

            string localizedOperatingHoursTitle = AdministrationAddIn.Instance.Localizer.GetLocalizedString(OperatingHoursConfigurationPanel.PanelTitleMetadataId, BrariVan.Core.Localization.LocalizerDataType.BrariVan);
            this._title = localizedOperatingHoursTitle;
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // Uses the same name string, title id and small icon as the constructor, so the entry
            // can be described without creating the panel.
            return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
                "OperatingHoursConfigurationPanel",
                OperatingHoursConfigurationPanel.PanelTitleMetadataId,
                Resources._17___operating_hours_small_icon);
        }
        #endregion

        #region Configuration Panel Method Overrides

        protected override void PreBindPanelToData()
        {
            // Loads the configuration using the current credentials. The schedule taken from it is
            // the single object that the later binding steps use.
            this._operatingScheduleConfiguration =
                     BrariVan.Business.Administration.Administration.ConfigurationManager.GetOperatingScheduleConfiguration(TDE.Credentials);
            this._operatingSchedule = this._operatingScheduleConfiguration.OperatingSchedule;

            // Wire event handler to format the time.  Convert the para DateTimeValue to a string in the format of 24 hours interval (HHMM).
            this._startHoursBrariVanLabeledTimePicker.DataBindings["EditValue"].Format += new ConvertEventHandler(TimeEdit_Format);
            this._startHoursBrariVanLabeledTimePicker.DataBindings["EditValue"].Parse += new ConvertEventHandler(TimeEdit_Parse);
            this._endHoursBrariVanLabeledTimePicker.DataBindings["EditValue"].Format += new ConvertEventHandler(TimeEdit_Format);
            this._endHoursBrariVanLabeledTimePicker.DataBindings["EditValue"].Parse += new ConvertEventHandler(TimeEdit_Parse);
            // "t" is the standard short-time pattern, so the pickers show hours and minutes only
            // and the "HHmm" round trip loses nothing.
            _startHoursBrariVanLabeledTimePicker.TimeEdit.Properties.EditMask = "t";
            _endHoursBrariVanLabeledTimePicker.TimeEdit.Properties.EditMask = "t";


        }

        /// <summary>
        /// Runs when the control writes back to the schedule. For example, a picked 8:30 PM becomes
        /// "2030", and 8:05 AM becomes "0805" because HH keeps the leading zero.
        /// </summary>
        private void TimeEdit_Parse(object sender, ConvertEventArgs e)
        {
            string result = ((DateTime)e.Value).ToString("HHmm");
            e.Value = result;
        }

        /// <summary>
        /// Runs when the schedule's value is shown. "0830" parses with the invariant culture to
        /// 08:30 on the current date. A value that is not exactly four digits in HHmm form makes
        /// ParseExact throw a FormatException.
        /// </summary>
        private void TimeEdit_Format(object sender, ConvertEventArgs e)
        {
            string timeString = (string)e.Value;
            DateTime result = DateTime.ParseExact(timeString, "HHmm", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
                
            e.Value = result;
        }


        protected override void BindPanelToData()
        {
            // Replaces the design-time type with the loaded schedule, so the start and end pickers
            // now show its StartTime and EndTime.
            this.operatingScheduleBindingSource.DataSource = this._operatingSchedule;

            // Each weekday's OperatingDay is looked up by OperatingDayOfWeek and given to its own
            // source, which binds that checkbox's Checked to IsOperatingDay.
            OperatingDay sundayOperatingDay = this._operatingSchedule.OperatingDays[OperatingDayOfWeek.Sunday];
            this.sundayOperatingDayBindingSource.DataSource = sundayOperatingDay;

            OperatingDay mondayOperatingDay = this._operatingSchedule.OperatingDays[OperatingDayOfWeek.Monday];
            this.mondayOperatingDayBindingSource.DataSource = mondayOperatingDay;

            OperatingDay tuesdayOperatingDay = this._operatingSchedule.OperatingDays[OperatingDayOfWeek.Tuesday];
            this.tuesdayOperatingDayBindingSource.DataSource = tuesdayOperatingDay;

            OperatingDay wednesdayOperatingDay = this._operatingSchedule.OperatingDays[OperatingDayOfWeek.Wednesday];
            this.wednesdayOperatingDayBindingSource.DataSource = wednesdayOperatingDay;

            OperatingDay thursdayOperatingDay = this._operatingSchedule.OperatingDays[OperatingDayOfWeek.Thursday];
            this.thursdayOperatingDayBindingSource.DataSource = thursdayOperatingDay;

            OperatingDay fridayOperatingDay = this._operatingSchedule.OperatingDays[OperatingDayOfWeek.Friday];
            this.fridayOperatingDayBindingSource.DataSource = fridayOperatingDay;

            OperatingDay saturdayOperatingDay = this._operatingSchedule.OperatingDays[OperatingDayOfWeek.Saturday];
            this.saturdayOperatingDayBindingSource.DataSource = saturdayOperatingDay;


            // Run during each bind, so the column headers follow the current localization.
            TranslateListViewColumns();
           
            // Fills the list from the model after the sources are set; the list itself is not
            // data-bound.
            DisplayHolidays();
        }

        /// <summary>
        /// Also attached to ScheduledHolidays in SetEventHandlers, so a change to either list marks
        /// the panel as changed.
        /// </summary>
        private void OperatingDays_ListChanged(object sender, ListChangedEventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
        }

        private void TranslateListViewColumns()
        {
            // Passes the designer's header text along with the metadata id to GetLabelLocalized.
            string localizedDateColumn = this._additionalNonWorkDaysBrariVanListView.Columns[HolidayDateItem].Text;
            this._additionalNonWorkDaysBrariVanListView.Columns[HolidayDateItem].Text = 
                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(MetaDataIDForDateColumn, localizedDateColumn);

            string localizedDescriptionColumn = this._additionalNonWorkDaysBrariVanListView.Columns[HolidayDescriptionItem].Text;
            this._additionalNonWorkDaysBrariVanListView.Columns[HolidayDescriptionItem].Text =
                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(MetaDataIDForDescriptionColumn, localizedDescriptionColumn);
        }

        private void DisplayHolidays()
        {
            // Clears first so a repeated bind does not duplicate rows.
            this._additionalNonWorkDaysBrariVanListView.Items.Clear();
            ListViewItem item = null;
            foreach (ScheduledHoliday holiday in this._operatingSchedule.ScheduledHolidays)
            {
                // The date is shown in the current culture's short format.
                // editBrariVanButton_Click parses this text back, and the duplicate checks compare
                // against it.
                item = new ListViewItem(holiday.HolidayDate.ToShortDateString());
                item.SubItems.Add(holiday.Description);
                // The Tag keeps the model object, so delete and edit can reach the exact
                // ScheduledHoliday behind a row.
                item.Tag = holiday;
                this._additionalNonWorkDaysBrariVanListView.Items.Add(item);
            }
        }

        protected override void PostBindPanelToData()
        {
            // Subscriptions are made here, after the sources have been filled in BindPanelToData.
            this.SetEventHandlers();

            // The validator is attached to the Saturday checkbox but checks all seven boxes
            // through operatingDayValidator_Validating.
            this._operatingDayValidator = ValidatorManager.RegisterCustomValidator((BrariVanForm)this.ParentForm, this._saturdayBrariVanCheckBox, NoDaysSelectedMetadataId, this.operatingDayValidator_Validating);
            this._operatingDayValidator.Validate();

            // If the loaded schedule already has no working day, the panel is marked dirty from
            // the start, so Save will still run.
            if (this._operatingDayValidator.ValidationStatus != ControlValidationStatus.Valid)
                this.IsDirty = true;
        }

        private void operatingDayValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // Only sets Invalid. When a day is selected, the status is left as the validator
            // supplied it.
            if (!this.IsAnyOperatingDaySelected())
            {
                e.ValidationStatus = ControlValidationStatus.Invalid;
            }
        }

        private void SetEventHandlers()
        {
            this._operatingSchedule.PropertyChanged +=
                new PropertyChangedEventHandler(this._operatingSchedule_PropertyChanged);

            this._operatingSchedule.OperatingDays.ListChanged += new ListChangedEventHandler(this.OperatingDays_ListChanged);
            this._operatingSchedule.ScheduledHolidays.ListChanged += new ListChangedEventHandler(this.OperatingDays_ListChanged);

        }

        private void _operatingSchedule_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
        }

        private bool IsAnyOperatingDaySelected()
        {
            // Reads the checkboxes rather than the OperatingDay objects, so the result follows
            // what is shown on screen.
            List<BrariVanCheckBox> checkboxes = new List<BrariVanCheckBox>(new BrariVanCheckBox[] {_sundayBrariVanCheckBox,_mondayBrariVanCheckBox,_tuesdayBrariVanCheckBox,_wednesdayBrariVanCheckBox,_thursdayBrariVanCheckBox,_fridayBrariVanCheckBox,_saturdayBrariVanCheckBox});

            return checkboxes.Any((checkbox) => { return checkbox.Checked; });
        }


        /// <summary>
        /// Shared by all seven checkboxes. The null check covers CheckedChanged events raised
        /// before PostBindPanelToData has created the validator.
        /// </summary>
        private void operatingDayCheckBox_CheckChanged(object sender, EventArgs e)
        {
            if (this._operatingDayValidator != null)
            {
                this._operatingDayValidator.Validate();
            }
        }

        public void Save()
        {
            // Does nothing unless the panel is dirty. After saving it tells listeners the data was
            // saved and marks that a restart is needed for the new hours to apply.
            if (this.IsDirty)
            {
                this._operatingScheduleConfiguration.SaveChanges();
                this.DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
                AdministrationConsole.NeedRestartForSettingToTakeEffect = true;
            }
        }

        public void Cancel()
        {

        }

        private void deleteBrariVanButton_Click(object sender, EventArgs e)
        {
            // MultiSelect is false, so at most one row can be selected, and the confirmation text
            // is built from that row as "date : description".
            if (this._additionalNonWorkDaysBrariVanListView.SelectedItems.Count > 0)
            {
                //User has selected an item.
                string confirmationString = this._additionalNonWorkDaysBrariVanListView.SelectedItems[0].SubItems[HolidayDateItem].Text + " : " + this._additionalNonWorkDaysBrariVanListView.SelectedItems[0].SubItems[HolidayDescriptionItem].Text;

                if (TDE.ShowDialog(string.Format(AdministrationAddIn.Instance.Localizer.GetLocalizedString(MetaDataIDForRemoval, BrariVan.Core.Localization.LocalizerDataType.BrariVan), confirmationString),
                                   AdministrationAddIn.Instance.Localizer.GetLocalizedString(MetaDataIDForTitle, BrariVan.Core.Localization.LocalizerDataType.BrariVan),
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (ListViewItem item in this._additionalNonWorkDaysBrariVanListView.SelectedItems)
                    {
                        // Removes the Tag's ScheduledHoliday from the model and the row from the
                        // list, keeping the two in step.
                        this._operatingSchedule.ScheduledHolidays.Remove((ScheduledHoliday)item.Tag);
                        this._additionalNonWorkDaysBrariVanListView.Items.Remove(item);
                    }
                    DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
                }
            }
        }

        /// <summary>
        /// Duplicates are judged by the displayed short-date text, not by the stored DateTime. On a
        /// match nothing is added and the duplicate dialog is shown.
        /// </summary>
        private void AddHolidayToList(Holiday holiday)
        {
            ListViewItem item = this._additionalNonWorkDaysBrariVanListView.FindItemWithText(holiday.HolidayDate.ToShortDateString());
            if (item == null)
            {
                // The row is added to the list first, then a new ScheduledHoliday is added to the
                // model, and the Tag links them so delete and edit can find it later.
                item = new ListViewItem(holiday.HolidayDate.ToShortDateString());
                item.SubItems.Add(holiday.HolidayDescription);
                this._additionalNonWorkDaysBrariVanListView.Items.Add(item);

                ScheduledHoliday scheduleHoliday = new ScheduledHoliday();
                scheduleHoliday.Description = holiday.HolidayDescription;
                scheduleHoliday.HolidayDate = holiday.HolidayDate;
                this._operatingSchedule.ScheduledHolidays.Add(scheduleHoliday);
                item.Tag = scheduleHoliday;

                DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
            }
            else
            {
                string titleStr = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DuplicateHolidayTitleMetadataId);
                string errorDescrpitionStr = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DuplicateHolidayDescriptionMetadataId);
                TDE.ShowDialog(errorDescrpitionStr, titleStr);
            }
        }

        private void addBrariVanButton_Click(object sender, EventArgs e)
        {
            Holiday holiday = null;
            ConfigureNonWorkingDayDialog dialog = new ConfigureNonWorkingDayDialog();
            // Only an OK result with a non-null UpdatedHoliday adds anything; any other outcome
            // leaves the schedule unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                holiday = dialog.UpdatedHoliday;
                if (holiday != null)
                {
                    AddHolidayToList(holiday);
                    
                }
            }
        }

        private void editBrariVanButton_Click(object sender, EventArgs e)
        {
            if (this._additionalNonWorkDaysBrariVanListView.SelectedItems.Count > 0)
            {
                //User has selected an item.  
                //Convert the ListViewItem to a Holiday object.
                Holiday holiday = null;

                // Rebuilds a Holiday from the row's displayed text. If the date text does not
                // parse, TryParse leaves date as DateTime.MinValue.
                ListViewItem selectedListViewItem = this._additionalNonWorkDaysBrariVanListView.SelectedItems[0];
                string dateString = selectedListViewItem.SubItems[HolidayDateItem].Text;
                string description = selectedListViewItem.SubItems[HolidayDescriptionItem].Text;
                DateTime date;
                DateTime.TryParse(dateString, out date);
                holiday = new Holiday(date, description);

                //Change the Holiday.
                ConfigureNonWorkingDayDialog dialog = new ConfigureNonWorkingDayDialog(holiday);
                // After OK, the values are read back from the same Holiday instance passed to the
                // dialog.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    //Apply changes if not duplicate.
                    ListViewItem dupCheck = this._additionalNonWorkDaysBrariVanListView.FindItemWithText(holiday.HolidayDate.ToShortDateString());
                    // The change is accepted when no row has the new date text, or when the only
                    // match is the row being edited. For example, changing just the description
                    // keeps the date, the lookup finds the selected row itself, and the edit goes
                    // through.
                    if (dupCheck == null || (dupCheck != null && dupCheck.Index == selectedListViewItem.Index))
                    {
                        //Change Holiday in ListView
                        selectedListViewItem.Text = holiday.HolidayDate.ToShortDateString();
                        selectedListViewItem.SubItems[HolidayDescriptionItem].Text = holiday.HolidayDescription;

                        //Change Holiday in OperatingSchedule
                        ((ScheduledHoliday)selectedListViewItem.Tag).HolidayDate = holiday.HolidayDate;
                        ((ScheduledHoliday)selectedListViewItem.Tag).Description = holiday.HolidayDescription;

                        DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
                    }
                    else
                    {
                        string titleStr = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DuplicateHolidayTitleMetadataId);
                        string errorDescrpitionStr = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DuplicateHolidayDescriptionMetadataId);
                        TDE.ShowDialog(errorDescrpitionStr, titleStr);
                    }
                }
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Disposes the configuration when the window handle goes away and clears both
            // references. A later bind then starts again from PreBindPanelToData.
            if (this._operatingScheduleConfiguration != null)
            {
                this._operatingScheduleConfiguration.Dispose();
                this._operatingScheduleConfiguration = null;
            }

            this._operatingSchedule = null;

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Disposes the designer container, which owns the binding sources and the list view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The start and end pickers bind EditValue to StartTime and EndTime,
        /// and each weekday checkbox binds Checked to IsOperatingDay and raises
        /// operatingDayCheckBox_CheckChanged. Each visible control is registered with a metadata
        /// leaf and id before ConsolidateMetadataIds runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf13 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf14 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf15 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf16 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf17 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._hoursOfOperationBrariVanGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.hoursOfOperationTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._startHoursBrariVanLabeledTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTimePicker();
            this.operatingScheduleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._endHoursBrariVanLabeledTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTimePicker();
            this._dayOfOperationBrariVanGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.daysOfOperationTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._sundayBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.sundayOperatingDayBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._mondayBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.mondayOperatingDayBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._tuesdayBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.tuesdayOperatingDayBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._wednesdayBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.wednesdayOperatingDayBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._thursdayBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.thursdayOperatingDayBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._fridayBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.fridayOperatingDayBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._saturdayBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.saturdayOperatingDayBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._additionalNonWorkDaysBrariVanGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.additionalTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._additionalNonWorkDaysBrariVanListView = new BrariVan.Application.Framework.WinForms.BrariVanListView(this.components);
            this.DateColumn = new System.Windows.Forms.ColumnHeader();
            this.DescriptionColumn = new System.Windows.Forms.ColumnHeader();
            this.buttonFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._deleteBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this._editBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this._addBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this._panelDescriptionBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._hoursOfOperationBrariVanGroupBox.SuspendLayout();
            this.hoursOfOperationTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operatingScheduleBindingSource)).BeginInit();
            this._dayOfOperationBrariVanGroupBox.SuspendLayout();
            this.daysOfOperationTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sundayOperatingDayBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mondayOperatingDayBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tuesdayOperatingDayBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wednesdayOperatingDayBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thursdayOperatingDayBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fridayOperatingDayBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saturdayOperatingDayBindingSource)).BeginInit();
            this._additionalNonWorkDaysBrariVanGroupBox.SuspendLayout();
            this.additionalTableLayoutPanel.SuspendLayout();
            this.buttonFlowLayoutPanel.SuspendLayout();
            this.baseTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _hoursOfOperationBrariVanGroupBox
            // 
            this._hoursOfOperationBrariVanGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._hoursOfOperationBrariVanGroupBox.Controls.Add(this.hoursOfOperationTableLayoutPanel);
            this._hoursOfOperationBrariVanGroupBox.Location = new System.Drawing.Point(0, 50);
            this._hoursOfOperationBrariVanGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._hoursOfOperationBrariVanGroupBox.Name = "_hoursOfOperationBrariVanGroupBox";
            this._hoursOfOperationBrariVanGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this._hoursOfOperationBrariVanGroupBox.Size = new System.Drawing.Size(462, 68);
            this._hoursOfOperationBrariVanGroupBox.TabIndex = 1;
            this._hoursOfOperationBrariVanGroupBox.TabStop = false;
            this._hoursOfOperationBrariVanGroupBox.Text = "&Hours of Operation";
            // 
            // hoursOfOperationTableLayoutPanel
            // 
            this.hoursOfOperationTableLayoutPanel.ColumnCount = 2;
            this.hoursOfOperationTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.hoursOfOperationTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.hoursOfOperationTableLayoutPanel.Controls.Add(this._startHoursBrariVanLabeledTimePicker, 0, 0);
            this.hoursOfOperationTableLayoutPanel.Controls.Add(this._endHoursBrariVanLabeledTimePicker, 1, 0);
            this.hoursOfOperationTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hoursOfOperationTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
            this.hoursOfOperationTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.hoursOfOperationTableLayoutPanel.Name = "hoursOfOperationTableLayoutPanel";
            this.hoursOfOperationTableLayoutPanel.RowCount = 1;
            this.hoursOfOperationTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.hoursOfOperationTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.hoursOfOperationTableLayoutPanel.Size = new System.Drawing.Size(442, 35);
            this.hoursOfOperationTableLayoutPanel.TabIndex = 0;
            // 
            // _startHoursBrariVanLabeledTimePicker
            // 
            this._startHoursBrariVanLabeledTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._startHoursBrariVanLabeledTimePicker.AutoSize = true;
            this._startHoursBrariVanLabeledTimePicker.Caption = "Start:";
            this._startHoursBrariVanLabeledTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.operatingScheduleBindingSource, "StartTime", true));
            this._startHoursBrariVanLabeledTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._startHoursBrariVanLabeledTimePicker.FormKey = null;
            this._startHoursBrariVanLabeledTimePicker.HasPaddingForErrorIcon = true;
            this._startHoursBrariVanLabeledTimePicker.Location = new System.Drawing.Point(0, 0);
            this._startHoursBrariVanLabeledTimePicker.Margin = new System.Windows.Forms.Padding(0);
            this._startHoursBrariVanLabeledTimePicker.Name = "_startHoursBrariVanLabeledTimePicker";
            this._startHoursBrariVanLabeledTimePicker.Size = new System.Drawing.Size(221, 38);
            this._startHoursBrariVanLabeledTimePicker.TabIndex = 2;
            this._startHoursBrariVanLabeledTimePicker.Text = "12:00:00 AM";
            // 
            // operatingScheduleBindingSource
            // 
            this.operatingScheduleBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.OperatingSchedule);
            // 
            // _endHoursBrariVanLabeledTimePicker
            // 
            this._endHoursBrariVanLabeledTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._endHoursBrariVanLabeledTimePicker.AutoSize = true;
            this._endHoursBrariVanLabeledTimePicker.Caption = "End:";
            this._endHoursBrariVanLabeledTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.operatingScheduleBindingSource, "EndTime", true));
            this._endHoursBrariVanLabeledTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._endHoursBrariVanLabeledTimePicker.FormKey = null;
            this._endHoursBrariVanLabeledTimePicker.HasPaddingForErrorIcon = true;
            this._endHoursBrariVanLabeledTimePicker.Location = new System.Drawing.Point(221, 0);
            this._endHoursBrariVanLabeledTimePicker.Margin = new System.Windows.Forms.Padding(0);
            this._endHoursBrariVanLabeledTimePicker.Name = "_endHoursBrariVanLabeledTimePicker";
            this._endHoursBrariVanLabeledTimePicker.Size = new System.Drawing.Size(221, 38);
            this._endHoursBrariVanLabeledTimePicker.TabIndex = 3;
            this._endHoursBrariVanLabeledTimePicker.Text = "12:00:00 AM";
            // 
            // _dayOfOperationBrariVanGroupBox
            // 
            this._dayOfOperationBrariVanGroupBox.AutoSize = true;
            this._dayOfOperationBrariVanGroupBox.Controls.Add(this.daysOfOperationTableLayoutPanel);
            this._dayOfOperationBrariVanGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dayOfOperationBrariVanGroupBox.Location = new System.Drawing.Point(0, 133);
            this._dayOfOperationBrariVanGroupBox.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this._dayOfOperationBrariVanGroupBox.Name = "_dayOfOperationBrariVanGroupBox";
            this._dayOfOperationBrariVanGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this._dayOfOperationBrariVanGroupBox.Size = new System.Drawing.Size(462, 69);
            this._dayOfOperationBrariVanGroupBox.TabIndex = 4;
            this._dayOfOperationBrariVanGroupBox.TabStop = false;
            this._dayOfOperationBrariVanGroupBox.Text = "Day&s of Operation";
            // 
            // daysOfOperationTableLayoutPanel
            // 
            this.daysOfOperationTableLayoutPanel.AutoSize = true;
            this.daysOfOperationTableLayoutPanel.ColumnCount = 4;
            this.daysOfOperationTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.daysOfOperationTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.daysOfOperationTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.daysOfOperationTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.daysOfOperationTableLayoutPanel.Controls.Add(this._sundayBrariVanCheckBox, 0, 0);
            this.daysOfOperationTableLayoutPanel.Controls.Add(this._mondayBrariVanCheckBox, 1, 0);
            this.daysOfOperationTableLayoutPanel.Controls.Add(this._tuesdayBrariVanCheckBox, 2, 0);
            this.daysOfOperationTableLayoutPanel.Controls.Add(this._wednesdayBrariVanCheckBox, 3, 0);
            this.daysOfOperationTableLayoutPanel.Controls.Add(this._thursdayBrariVanCheckBox, 0, 1);
            this.daysOfOperationTableLayoutPanel.Controls.Add(this._fridayBrariVanCheckBox, 1, 1);
            this.daysOfOperationTableLayoutPanel.Controls.Add(this._saturdayBrariVanCheckBox, 2, 1);
            this.daysOfOperationTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.daysOfOperationTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
            this.daysOfOperationTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.daysOfOperationTableLayoutPanel.Name = "daysOfOperationTableLayoutPanel";
            this.daysOfOperationTableLayoutPanel.RowCount = 2;
            this.daysOfOperationTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.daysOfOperationTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.daysOfOperationTableLayoutPanel.Size = new System.Drawing.Size(442, 36);
            this.daysOfOperationTableLayoutPanel.TabIndex = 0;
            // 
            // _sundayBrariVanCheckBox
            // 
            this._sundayBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._sundayBrariVanCheckBox.AutoSize = true;
            this._sundayBrariVanCheckBox.CheckedChanged += new System.EventHandler(this.operatingDayCheckBox_CheckChanged);
            this._sundayBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sundayOperatingDayBindingSource, "IsOperatingDay", true));
            this._sundayBrariVanCheckBox.Location = new System.Drawing.Point(0, 0);
            this._sundayBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this._sundayBrariVanCheckBox.Name = "_sundayBrariVanCheckBox";
            this._sundayBrariVanCheckBox.Size = new System.Drawing.Size(71, 17);
            this._sundayBrariVanCheckBox.TabIndex = 5;
            this._sundayBrariVanCheckBox.Text = "Sunday";
            this._sundayBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // sundayOperatingDayBindingSource
            // 
            this.sundayOperatingDayBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.OperatingDay);
            // 
            // _mondayBrariVanCheckBox
            // 
            this._mondayBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._mondayBrariVanCheckBox.AutoSize = true;
            this._mondayBrariVanCheckBox.CheckedChanged += new System.EventHandler(this.operatingDayCheckBox_CheckChanged);
            this._mondayBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mondayOperatingDayBindingSource, "IsOperatingDay", true));
            this._mondayBrariVanCheckBox.Location = new System.Drawing.Point(73, 0);
            this._mondayBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this._mondayBrariVanCheckBox.Name = "_mondayBrariVanCheckBox";
            this._mondayBrariVanCheckBox.Size = new System.Drawing.Size(64, 17);
            this._mondayBrariVanCheckBox.TabIndex = 6;
            this._mondayBrariVanCheckBox.Text = "Monday";
            this._mondayBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // mondayOperatingDayBindingSource
            // 
            this.mondayOperatingDayBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.OperatingDay);
            // 
            // _tuesdayBrariVanCheckBox
            // 
            this._tuesdayBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._tuesdayBrariVanCheckBox.AutoSize = true;
            this._tuesdayBrariVanCheckBox.CheckedChanged += new System.EventHandler(this.operatingDayCheckBox_CheckChanged);
            this._tuesdayBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.tuesdayOperatingDayBindingSource, "IsOperatingDay", true));
            this._tuesdayBrariVanCheckBox.Location = new System.Drawing.Point(139, 0);
            this._tuesdayBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this._tuesdayBrariVanCheckBox.Name = "_tuesdayBrariVanCheckBox";
            this._tuesdayBrariVanCheckBox.Size = new System.Drawing.Size(70, 17);
            this._tuesdayBrariVanCheckBox.TabIndex = 7;
            this._tuesdayBrariVanCheckBox.Text = "Tuesday";
            this._tuesdayBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // tuesdayOperatingDayBindingSource
            // 
            this.tuesdayOperatingDayBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.OperatingDay);
            // 
            // _wednesdayBrariVanCheckBox
            // 
            this._wednesdayBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._wednesdayBrariVanCheckBox.AutoSize = true;
            this._wednesdayBrariVanCheckBox.CheckedChanged += new System.EventHandler(this.operatingDayCheckBox_CheckChanged);
            this._wednesdayBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.wednesdayOperatingDayBindingSource, "IsOperatingDay", true));
            this._wednesdayBrariVanCheckBox.Location = new System.Drawing.Point(211, 0);
            this._wednesdayBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this._wednesdayBrariVanCheckBox.Name = "_wednesdayBrariVanCheckBox";
            this._wednesdayBrariVanCheckBox.Size = new System.Drawing.Size(231, 17);
            this._wednesdayBrariVanCheckBox.TabIndex = 8;
            this._wednesdayBrariVanCheckBox.Text = "Wednesday";
            this._wednesdayBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // wednesdayOperatingDayBindingSource
            // 
            this.wednesdayOperatingDayBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.OperatingDay);
            // 
            // _thursdayBrariVanCheckBox
            // 
            this._thursdayBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._thursdayBrariVanCheckBox.AutoSize = true;
            this._thursdayBrariVanCheckBox.CheckedChanged += new System.EventHandler(this.operatingDayCheckBox_CheckChanged);
            this._thursdayBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.thursdayOperatingDayBindingSource, "IsOperatingDay", true));
            this._thursdayBrariVanCheckBox.Location = new System.Drawing.Point(0, 19);
            this._thursdayBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._thursdayBrariVanCheckBox.Name = "_thursdayBrariVanCheckBox";
            this._thursdayBrariVanCheckBox.Size = new System.Drawing.Size(71, 17);
            this._thursdayBrariVanCheckBox.TabIndex = 9;
            this._thursdayBrariVanCheckBox.Text = "Thursday";
            this._thursdayBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // thursdayOperatingDayBindingSource
            // 
            this.thursdayOperatingDayBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.OperatingDay);
            // 
            // _fridayBrariVanCheckBox
            // 
            this._fridayBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._fridayBrariVanCheckBox.AutoSize = true;
            this._fridayBrariVanCheckBox.CheckedChanged += new System.EventHandler(this.operatingDayCheckBox_CheckChanged);
            this._fridayBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.fridayOperatingDayBindingSource, "IsOperatingDay", true));
            this._fridayBrariVanCheckBox.Location = new System.Drawing.Point(73, 19);
            this._fridayBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this._fridayBrariVanCheckBox.Name = "_fridayBrariVanCheckBox";
            this._fridayBrariVanCheckBox.Size = new System.Drawing.Size(64, 17);
            this._fridayBrariVanCheckBox.TabIndex = 10;
            this._fridayBrariVanCheckBox.Text = "Friday";
            this._fridayBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // fridayOperatingDayBindingSource
            // 
            this.fridayOperatingDayBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.OperatingDay);
            // 
            // _saturdayBrariVanCheckBox
            // 
            this._saturdayBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._saturdayBrariVanCheckBox.AutoSize = true;
            this._saturdayBrariVanCheckBox.CheckedChanged += new System.EventHandler(this.operatingDayCheckBox_CheckChanged);
            this._saturdayBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.saturdayOperatingDayBindingSource, "IsOperatingDay", true));
            this._saturdayBrariVanCheckBox.Location = new System.Drawing.Point(139, 19);
            this._saturdayBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this._saturdayBrariVanCheckBox.Name = "_saturdayBrariVanCheckBox";
            this._saturdayBrariVanCheckBox.Size = new System.Drawing.Size(70, 17);
            this._saturdayBrariVanCheckBox.TabIndex = 11;
            this._saturdayBrariVanCheckBox.Text = "Saturday";
            this._saturdayBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // saturdayOperatingDayBindingSource
            // 
            this.saturdayOperatingDayBindingSource.DataSource = typeof(BrariVan.Core.BOM.Administration.OperatingDay);
            // 
            // _additionalNonWorkDaysBrariVanGroupBox
            // 
            this._additionalNonWorkDaysBrariVanGroupBox.Controls.Add(this.additionalTableLayoutPanel);
            this._additionalNonWorkDaysBrariVanGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._additionalNonWorkDaysBrariVanGroupBox.Location = new System.Drawing.Point(0, 217);
            this._additionalNonWorkDaysBrariVanGroupBox.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this._additionalNonWorkDaysBrariVanGroupBox.Name = "_additionalNonWorkDaysBrariVanGroupBox";
            this._additionalNonWorkDaysBrariVanGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this._additionalNonWorkDaysBrariVanGroupBox.Size = new System.Drawing.Size(462, 236);
            this._additionalNonWorkDaysBrariVanGroupBox.TabIndex = 12;
            this._additionalNonWorkDaysBrariVanGroupBox.TabStop = false;
            this._additionalNonWorkDaysBrariVanGroupBox.Text = "Additional &Non-Work Days / Holidays";
            // 
            // additionalTableLayoutPanel
            // 
            this.additionalTableLayoutPanel.ColumnCount = 1;
            this.additionalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.additionalTableLayoutPanel.Controls.Add(this._additionalNonWorkDaysBrariVanListView, 0, 0);
            this.additionalTableLayoutPanel.Controls.Add(this.buttonFlowLayoutPanel, 0, 1);
            this.additionalTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.additionalTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
            this.additionalTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.additionalTableLayoutPanel.Name = "additionalTableLayoutPanel";
            this.additionalTableLayoutPanel.RowCount = 2;
            this.additionalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.additionalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.additionalTableLayoutPanel.Size = new System.Drawing.Size(442, 203);
            this.additionalTableLayoutPanel.TabIndex = 0;
            // 
            // _additionalNonWorkDaysBrariVanListView
            // 
            this._additionalNonWorkDaysBrariVanListView.AllowColumnReorder = true;
            this._additionalNonWorkDaysBrariVanListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DateColumn,
            this.DescriptionColumn});
            this._additionalNonWorkDaysBrariVanListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._additionalNonWorkDaysBrariVanListView.FullRowSelect = true;
            this._additionalNonWorkDaysBrariVanListView.Location = new System.Drawing.Point(0, 0);
            this._additionalNonWorkDaysBrariVanListView.Margin = new System.Windows.Forms.Padding(0);
            this._additionalNonWorkDaysBrariVanListView.MultiSelect = false;
            this._additionalNonWorkDaysBrariVanListView.Name = "_additionalNonWorkDaysBrariVanListView";
            this._additionalNonWorkDaysBrariVanListView.Size = new System.Drawing.Size(442, 164);
            this._additionalNonWorkDaysBrariVanListView.TabIndex = 13;
            this._additionalNonWorkDaysBrariVanListView.UseCompatibleStateImageBehavior = false;
            this._additionalNonWorkDaysBrariVanListView.View = System.Windows.Forms.View.Details;
            // 
            // DateColumn
            // 
            this.DateColumn.Text = "Date";
            this.DateColumn.Width = 199;
            // 
            // DescriptionColumn
            // 
            this.DescriptionColumn.Text = "Description";
            this.DescriptionColumn.Width = 237;
            // 
            // buttonFlowLayoutPanel
            // 
            this.buttonFlowLayoutPanel.AutoSize = true;
            this.buttonFlowLayoutPanel.Controls.Add(this._deleteBrariVanButton);
            this.buttonFlowLayoutPanel.Controls.Add(this._editBrariVanButton);
            this.buttonFlowLayoutPanel.Controls.Add(this._addBrariVanButton);
            this.buttonFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.buttonFlowLayoutPanel.Location = new System.Drawing.Point(3, 167);
            this.buttonFlowLayoutPanel.Name = "buttonFlowLayoutPanel";
            this.buttonFlowLayoutPanel.Size = new System.Drawing.Size(436, 33);
            this.buttonFlowLayoutPanel.TabIndex = 4;
            // 
            // _deleteBrariVanButton
            // 
            this._deleteBrariVanButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._deleteBrariVanButton.Location = new System.Drawing.Point(361, 10);
            this._deleteBrariVanButton.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this._deleteBrariVanButton.Name = "_deleteBrariVanButton";
            this._deleteBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._deleteBrariVanButton.TabIndex = 16;
            this._deleteBrariVanButton.Text = "De&lete";
            this._deleteBrariVanButton.UseVisualStyleBackColor = true;
            this._deleteBrariVanButton.Click += new System.EventHandler(this.deleteBrariVanButton_Click);
            // 
            // _editBrariVanButton
            // 
            this._editBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._editBrariVanButton.Location = new System.Drawing.Point(276, 10);
            this._editBrariVanButton.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this._editBrariVanButton.Name = "_editBrariVanButton";
            this._editBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._editBrariVanButton.TabIndex = 15;
            this._editBrariVanButton.Text = "Ed&it";
            this._editBrariVanButton.UseVisualStyleBackColor = true;
            this._editBrariVanButton.Click += new System.EventHandler(this.editBrariVanButton_Click);
            // 
            // _addBrariVanButton
            // 
            this._addBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._addBrariVanButton.Location = new System.Drawing.Point(191, 10);
            this._addBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._addBrariVanButton.Name = "_addBrariVanButton";
            this._addBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._addBrariVanButton.TabIndex = 14;
            this._addBrariVanButton.Text = "A&dd";
            this._addBrariVanButton.UseVisualStyleBackColor = true;
            this._addBrariVanButton.Click += new System.EventHandler(this.addBrariVanButton_Click);
            // 
            // _panelDescriptionBrariVanLabel
            // 
            this._panelDescriptionBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._panelDescriptionBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._panelDescriptionBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._panelDescriptionBrariVanLabel.Name = "_panelDescriptionBrariVanLabel";
            this._panelDescriptionBrariVanLabel.Size = new System.Drawing.Size(462, 40);
            this._panelDescriptionBrariVanLabel.TabIndex = 0;
            this._panelDescriptionBrariVanLabel.Text = "Operating Hours are used when calculating due dates and to define when Work Order" +
    " notifications are sent. For a 24-hour work day, the following values should be" +
    " used: 12:01 AM through 11:59 PM.";
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.AutoScroll = true;
            this.baseTableLayoutPanel.ColumnCount = 1;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.Controls.Add(this._hoursOfOperationBrariVanGroupBox, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this._dayOfOperationBrariVanGroupBox, 0, 2);
            this.baseTableLayoutPanel.Controls.Add(this._additionalNonWorkDaysBrariVanGroupBox, 0, 3);
            this.baseTableLayoutPanel.Controls.Add(this._panelDescriptionBrariVanLabel, 0, 0);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 4;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(462, 453);
            this.baseTableLayoutPanel.TabIndex = 0;
            // 
            // OperatingHoursConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "_hoursOfOperationBrariVanGroupBox";
            metadataLeaf1.Id = 2121;
            metadataLeaf1.ThisComponent = this._hoursOfOperationBrariVanGroupBox;
            metadataLeaf2.ComponentName = "BrariVanLabeledTimePicker";
            metadataLeaf2.Id = 2122;
            metadataLeaf2.ThisComponent = this._startHoursBrariVanLabeledTimePicker;
            metadataLeaf3.ComponentName = "BrariVanLabeledTimePicker";
            metadataLeaf3.Id = 2123;
            metadataLeaf3.ThisComponent = this._endHoursBrariVanLabeledTimePicker;
            metadataLeaf4.ComponentName = "_dayOfOperationBrariVanGroupBox";
            metadataLeaf4.Id = 2124;
            metadataLeaf4.ThisComponent = this._dayOfOperationBrariVanGroupBox;
            metadataLeaf5.ComponentName = "_sundayBrariVanCheckBox";
            metadataLeaf5.Id = 2125;
            metadataLeaf5.ThisComponent = this._sundayBrariVanCheckBox;
            metadataLeaf6.ComponentName = "_mondayBrariVanCheckBox";
            metadataLeaf6.Id = 2126;
            metadataLeaf6.ThisComponent = this._mondayBrariVanCheckBox;
            metadataLeaf7.ComponentName = "_tuesdayBrariVanCheckBox";
            metadataLeaf7.Id = 2127;
            metadataLeaf7.ThisComponent = this._tuesdayBrariVanCheckBox;
            metadataLeaf8.ComponentName = "_wednesdayBrariVanCheckBox";
            metadataLeaf8.Id = 2128;
            metadataLeaf8.ThisComponent = this._wednesdayBrariVanCheckBox;
            metadataLeaf9.ComponentName = "_thursdayBrariVanCheckBox";
            metadataLeaf9.Id = 2129;
            metadataLeaf9.ThisComponent = this._thursdayBrariVanCheckBox;
            metadataLeaf10.ComponentName = "_fridayBrariVanCheckBox";
            metadataLeaf10.Id = 2130;
            metadataLeaf10.ThisComponent = this._fridayBrariVanCheckBox;
            metadataLeaf11.ComponentName = "_saturdayBrariVanCheckBox";
            metadataLeaf11.Id = 2131;
            metadataLeaf11.ThisComponent = this._saturdayBrariVanCheckBox;
            metadataLeaf12.ComponentName = "_additionalNonWorkDaysBrariVanGroupBox";
            metadataLeaf12.Id = 2132;
            metadataLeaf12.ThisComponent = this._additionalNonWorkDaysBrariVanGroupBox;
            metadataLeaf13.ComponentName = "_additionalNonWorkDaysBrariVanListView";
            metadataLeaf13.Id = 2132;
            metadataLeaf13.ThisComponent = this._additionalNonWorkDaysBrariVanListView;
            metadataLeaf14.ComponentName = "_deleteBrariVanButton";
            metadataLeaf14.Id = 2135;
            metadataLeaf14.ThisComponent = this._deleteBrariVanButton;
            metadataLeaf15.ComponentName = "_editBrariVanButton";
            metadataLeaf15.Id = 2134;
            metadataLeaf15.ThisComponent = this._editBrariVanButton;
            metadataLeaf16.ComponentName = "_addBrariVanButton";
            metadataLeaf16.Id = 2133;
            metadataLeaf16.ThisComponent = this._addBrariVanButton;
            metadataLeaf17.ComponentName = "_panelDescriptionBrariVanLabel";
            metadataLeaf17.Id = 2120;
            metadataLeaf17.ThisComponent = this._panelDescriptionBrariVanLabel;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.MetadataIds.Add(metadataLeaf10);
            this.MetadataIds.Add(metadataLeaf11);
            this.MetadataIds.Add(metadataLeaf12);
            this.MetadataIds.Add(metadataLeaf13);
            this.MetadataIds.Add(metadataLeaf14);
            this.MetadataIds.Add(metadataLeaf15);
            this.MetadataIds.Add(metadataLeaf16);
            this.MetadataIds.Add(metadataLeaf17);
            this.Name = "OperatingHoursConfigurationPanel";
            this.Size = new System.Drawing.Size(462, 453);

            this.ConsolidateMetadataIds();

            this._hoursOfOperationBrariVanGroupBox.ResumeLayout(false);
            this.hoursOfOperationTableLayoutPanel.ResumeLayout(false);
            this.hoursOfOperationTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operatingScheduleBindingSource)).EndInit();
            this._dayOfOperationBrariVanGroupBox.ResumeLayout(false);
            this._dayOfOperationBrariVanGroupBox.PerformLayout();
            this.daysOfOperationTableLayoutPanel.ResumeLayout(false);
            this.daysOfOperationTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sundayOperatingDayBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mondayOperatingDayBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tuesdayOperatingDayBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wednesdayOperatingDayBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thursdayOperatingDayBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fridayOperatingDayBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saturdayOperatingDayBindingSource)).EndInit();
            this._additionalNonWorkDaysBrariVanGroupBox.ResumeLayout(false);
            this.additionalTableLayoutPanel.ResumeLayout(false);
            this.additionalTableLayoutPanel.PerformLayout();
            this.buttonFlowLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region IConfigurationPanel Members

        /// <summary>
        /// Explicit interface member returning the control's Name, which the constructor sets to
        /// "OperatingHoursConfigurationPanel".
        /// </summary>
        string IConfigurationPanel.Name
        {
            get { return this.Name; }
        }

        #endregion
    }
}
