/*
 * Provides a user lookup editor whose drop-down grid shows name, employee id and phone, fed by a
 * lazily created server collection of user records. Setup runs only when TDE.IsRunning is true:
 * the constructor adds columns and the data source, and OnCreateControl sets commands and the
 * display member. OnCreateControl saves the designer's display member before replacing it with
 * FullName, and the display-text handler later shows that saved member by reflection. A user added
 * on the fly becomes the selected value and is written through the bindings.
 */
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.ServiceManagement;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.XPO;
using BrariVan.Core.Localization;
using DevExpress.XtraGrid.Columns;
using DevExpress.Xpo;
using System.ComponentModel.Design;
using System.Reflection;
using System;
using System.Drawing.Design;
using System.Windows.Forms;
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class UserSearchGridLookUpEdit : EntitySearchGridLookUpEdit
	{
		#region Constants

		private const string UserIDPropertyName = "UserID";
		private const string FullNamePropertyName = "FullName";
		private const string EmployeeIDPropertyName = "EmployeeID";
        private const string PhonePropertyName = "Phone";
        #endregion

        #region Private members

        private string _customDisplayMember = null;
		private UserInfoXPServerCollectionSource _userInfoXPServerCollection = null;

		#endregion

		#region Constructors

		public UserSearchGridLookUpEdit()
		{
			if (TDE.IsRunning)
				InitializeProperties();
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Columns appear in order full name, employee id, phone; UserID gets no grid column but is
		/// still offered for server-side search and sorting below.
		/// </summary>
		private void InitializeProperties()
		{
			ILocalizer localizer = BrariVan.Core.Localization.Localization.GetDefaultLocalizer();
			GridColumn userIdColumn, fullNameColumn, employeeIDColumn,phoneIdColumn;

			fullNameColumn = LookUpEdit.Properties.View.Columns.AddField(FullNamePropertyName);
			fullNameColumn.VisibleIndex = 0;
			fullNameColumn.Caption = localizer.GetLabelLocalized((int)AdministrationLabels.EmployeeName);

			employeeIDColumn = LookUpEdit.Properties.View.Columns.AddField(EmployeeIDPropertyName);
			employeeIDColumn.VisibleIndex = 1;
			employeeIDColumn.Caption = localizer.GetLabelLocalized((int)AdministrationLabels.EmployeeID);

            phoneIdColumn = LookUpEdit.Properties.View.Columns.AddField(PhonePropertyName);
            phoneIdColumn.VisibleIndex = 2;
            phoneIdColumn.Caption = localizer.GetLabelLocalized((int)UILabels.LblPhone);

            LookUpEdit.Properties.MinimumPopupWidth = 350;
			//This should be done to allow fields that has problem with default propertyManager
			LookUpEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(OnCustomDisplayText);
			LookUpEdit.Properties.View.OptionsView.ShowAutoFilterRow = true;

			this.DataSource = this.UserInfoXPServerCollection;
		}

		/// <summary>
		/// Acts only for the framework's own event args and a UserInfo selection, leaving other
		/// cases to default text; the property named by the saved display member is read by
		/// reflection, and a null value shows as an empty string.
		/// </summary>
		private void OnCustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			BrariVanGridLookUpEditCustomDisplayTextEventArgs displayTextArgs = e as BrariVanGridLookUpEditCustomDisplayTextEventArgs;
			if (displayTextArgs != null)
			{
				UserInfo selectedUserInfo = SelectedItem as UserInfo;
				if (selectedUserInfo != null)
				{
                    PropertyInfo fieldToDisplay = selectedUserInfo.GetType().GetProperty(this._customDisplayMember);
                    displayTextArgs.DisplayText = Convert.ToString(fieldToDisplay.GetValue(selectedUserInfo, null));
					displayTextArgs.Handled = true;
				}
			}
		}
		
		#endregion

		#region Protected methods
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// Must be captured before DisplayMember is overwritten with FullName below, because
			// the display-text handler relies on this saved name.
			this._customDisplayMember = this.LookUpEdit.Properties.DisplayMember;

			if (TDE.IsRunning)
			{
				this.LookUpEdit.Properties.DisplayMember = FullNamePropertyName;
				AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyUser;
				CreateEntityCommand = AdministrationAddIn.Instance.AdministrationModule.Commands["NewUser"] as CreateEntityCommand;
				EditEntityCommand = AdministrationAddIn.Instance.AdministrationModule.Commands["OpenUser"] as OpenLookupTableEntityCommand;
				EntitySearchItem = AdministrationSearchItems.UserEntitySearchItem;
			}
		}

		/// <summary>
		/// Any new entity that is not a UserInfo is only passed to the base and leaves the edit
		/// value unchanged.
		/// </summary>
		protected override void RaiseAfterAddOnTheFly(object newEntity)
		{
			base.RaiseAfterAddOnTheFly(newEntity);

			// assign new user info to the line edit's value
			if (newEntity is UserInfo)
			{
				LookUpEdit.EditValue = ((UserInfo)newEntity).Id;

				// this is to ensure properties are binding ok (controller pattern needs this in order to function)
				foreach (Binding binding in DataBindings)
					binding.WriteValue();
			}
		}

		#endregion

		#region Private properties

		/// <summary>
		/// Built once on first access and then reused; the property list becomes
		/// UserID;FullName;EmployeeID;Phone.
		/// </summary>
		private UserInfoXPServerCollectionSource UserInfoXPServerCollection
		{
			get
			{
				if (_userInfoXPServerCollection == null)
				{
					_userInfoXPServerCollection = new UserInfoXPServerCollectionSource();

					// specify the list of properties that will be available for server-based search (sorting & filtering)
					_userInfoXPServerCollection.DisplayableProperties = string.Format("{0};{1};{2};{3}",
											UserIDPropertyName, FullNamePropertyName, EmployeeIDPropertyName,PhonePropertyName);
				}

				return _userInfoXPServerCollection;
			}
		}
		#endregion
	}
}
