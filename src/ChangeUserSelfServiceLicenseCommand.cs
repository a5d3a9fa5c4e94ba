using System;
using System.Collections.Generic;

// Reference ErrorHandling
using BrariVan.Framework.ErrorHandling;

// Reference Business
using BrariVan.Business.Administration;

// Reference Framework
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.Properties;
using BrariVan.Application.Framework.WinForms;

// Reference Core
using BrariVan.Core.BOM;
using BrariVan.Core.Localization;
using BrariVan.Core.Configuration;
using BrariVan.Core.SystemLog;
using BrariVan.Core.Licensing;
using BrariVan.Core.Search;

// Reference Utility
using BrariVan.Utility.Common.Properties;
using BrariVan.Utility.Common.Logging;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	/// <summary>
	/// ChangeUserSelfServiceLicenseCommand - changes the Self Service license state of the selected users and shows the outcomes.
	/// </summary>
	[CommandHandler("ChangeUserSelfServiceLicense")]
	public sealed class ChangeUserSelfServiceLicenseCommand : ApplicationCommand
	{
		/// <summary>
		/// The ErrorCode is used to tag the exceptions and to identify them.
		/// </summary>
		protected override ErrorCode ErrorCode
		{
			get { return AdministrationModuleErrorCode.UnableToChangeSelfServiceLicenseType; }
		}

		#region Constructors
		/// <summary>
		/// ChangeUserSelfServiceLicenseCommand construct accepting only an ApplicationModule, the rest of the construction takes place.  Can be used to bind the command to a UI element.
		/// </summary>
		/// <param name="module"></param>
		public ChangeUserSelfServiceLicenseCommand( ApplicationModule module )
			: base( module )
		{
		}
		#endregion

		#region AuthorizeCommand()
		/// <summary>
		/// Checks security role or specific operation authorizations that are necessary to execute this command.
		/// </summary>
		protected override void AuthorizeCommand()
		{
			base.ValidateExecutionAuthorization( AdministrationSecurableOperations.AdministratorSecurity );
		}
		#endregion

		#region ExecuteCore( sender, args )
		/// <summary>
		/// Execution method for the command. The method is called once all the authorization and other checks, 
		/// if any are performed.
		/// </summary>
		/// <param name="sender">The object that is requesting the command execution, can be null</param>
		/// <param name="args">The CommandExecutionEventArgs that contains all the informaitons that are needed to execute the command</param>
		protected override void ExecuteCore( object sender, CommandExecutionEventArgs args )
		{
			#region Instantiate Local Variables
			// The ID collections start empty rather than null, so with no matching arguments the
			// count check below ends the command quietly.
			IdCollection selectedIds = new IdCollection( );
			IdCollection knownFailureItems = new IdCollection( );
			IdCollection lockFailureIds = new IdCollection( );
			IdCollection unknownFailureItems = new IdCollection( );
			IdCollection warnedItems = new IdCollection( );
			DBSession dbSession;
			List<OutcomeSummary> outcomes = new List<OutcomeSummary>( );
			bool newSSState = false;
			#endregion

			using ( WaitCursor wc = new WaitCursor( ) )
			{
				#region Retrieve Command Arguments
				// Any other argument type leaves the selection empty, which makes the command
				// return without touching the database or showing a dialog.
				if ( args is ChangeUserSelfServiceLicenseEventArgs )
				{
					selectedIds = ( ( ChangeUserSelfServiceLicenseEventArgs ) args ).SelectedUserIds;
					newSSState = ( ( ChangeUserSelfServiceLicenseEventArgs ) args ).NewSelfServiceLicenseState;
				}
				#endregion

				if ( selectedIds.Count == 0 )
					return;

				#region Assign the New Self-Service State
				// One session serves both the batch change and the per-user reads that follow, and
				// the finally block closes it even if the batch call throws.
				dbSession = DBSession.OpenNew( TDE.Credentials );
				try
				{
					using ( dbSession = dbSession.Connect( ) )
					{
						// The three failure collections are filled by reference, and every later
						// step sorts each user by which of them holds the user's ID.
						AdministrationAddIn.Instance.AdministrationModule.Service.ChangeUserSelfServiceLicenseInBatch( dbSession, selectedIds, 
							newSSState, false, ref knownFailureItems, ref lockFailureIds, ref unknownFailureItems );

						// Blank-credential warnings and lock-failure entries are gathered only
						// when turning the license on; turning it off reports just the batch
						// failures.
						if ( newSSState )
						{
							foreach ( int userId in selectedIds )
							{
								User user = AdministrationAddIn.Instance.AdministrationModule.Service.GetUser( dbSession, userId );
								// Only users absent from all three failure lists are checked for
								// missing sign-in data, so a failed user is never also warned.
								if ( !( unknownFailureItems.Contains( userId ) || lockFailureIds.Contains( userId ) || knownFailureItems.Contains( userId ) ) )
								{
									// Logon users need an internal user name and Active users need
									// a Windows domain user; without it the user is licensed but
									// flagged with a warning.
									if ( user.SelfService.AuthorizationType == AuthorizationType.Logon )
									{
										if ( string.IsNullOrEmpty( user.SelfService.AuthorizationInfo.Internal.UserName ) )
											warnedItems.Add( userId );
									}
									else if ( user.SelfService.AuthorizationType == AuthorizationType.Active )
									{
										if ( string.IsNullOrEmpty( user.SelfService.AuthorizationInfo.Windows.DomainUser ) )
											warnedItems.Add( userId );
									}
								}
								else
								{
									// A lock failure gets its own extra row carrying the lock
									// message; it is passed as one of the other outcomes and shown
									// ahead of the per-user rows.
									if ( lockFailureIds.Contains( userId ) )
									{
										outcomes.Add( new OutcomeSummary( user.FullName, Outcome.Failure, Reason.FailedToGetExclusiveAccess,
																		 AdministrationAddIn.Instance.Localizer.GetLabelLocalized( UnableToAcquireLockMetadataId ) ) );
									}
								}
							}
						}
					}
				}
				finally
				{
					dbSession.Close( );
				}
				#endregion

				#region Finalize Reporting
				string title = "";
				// The title is the licensing label, a dash, then the include or exclude label,
				// chosen by the requested state.
				if ( newSSState ) { title = ( AdministrationAddIn.Instance.Localizer.GetLabelLocalized( LicensingMenuItemMetadataId ) + " - " + AdministrationAddIn.Instance.Localizer.GetLabelLocalized( OutcomeIncludeActionMetadataId ) ); }
				else { title = ( AdministrationAddIn.Instance.Localizer.GetLabelLocalized( LicensingMenuItemMetadataId ) + " - " + AdministrationAddIn.Instance.Localizer.GetLabelLocalized( OutcomeExcludeActionMetadataId ) ); }

				string knownFailureMessage = AdministrationAddIn.Instance.Localizer.GetLabelLocalized( NotEnoughAvailableLicensesMetadataId );
				string warnMessage = AdministrationAddIn.Instance.Localizer.GetLabelLocalized( BlankLoginWarningMetadataId );
				// This runs after the session above is closed, because ShowUserActionOutcomes
				// opens its own session to read the user names.
				ShowUserActionOutcomes( title, selectedIds, knownFailureItems, unknownFailureItems, warnedItems, knownFailureMessage, warnMessage, outcomes );
				#endregion
			}
		}
		#endregion

		#region Clone( )
		/// <summary>Provides the deep copy of the command object. Must
		/// implment and call this.CloneProperties(clone).</summary>
		/// <returns>A new instance of this command object with the same property
		/// values as this instance.</returns>
		public override object Clone( )
		{
			ChangeUserSelfServiceLicenseCommand clone = new ChangeUserSelfServiceLicenseCommand( Module );
			this.CloneProperties( clone );

			return clone;
		}
		#endregion

		#region ShowUserActionOutcomes( )
		/// <summary>
		/// Shows the action outcomes for the Administration module.
		/// </summary>
		/// <param name="actionDescription">A <see cref="System.String"/> format for the action being performed.</param>
		/// <param name="selectedItems">A <see cref="IdCollection"/> of the users that were originally selected (all).</param>
		/// <param name="knownFailureItems">A <see cref="IdCollection"/> of the users that failed to use the new Self Service license.</param>
		/// <param name="unknownFailureItems">A <see cref="IdCollection"/> of the users that failed for non-user space reasons.</param>
		/// <param name="warnedItems">A <see cref="IdCollection"/> of the users that were given Self Service license, but not provided the required Authentication.</param>
		/// <param name="knownFailureMessage">A <see cref="System.String"/> message format with 1 optional specifier {0} for the expected failure message.</param>
		/// <param name="warnedMessage">A <see cref="System.String"/> message format with 1 optional specifier {0} for the warning messge.</param>
		/// <param name="otherOutcomes">A List&lt;OutcomeSummary&gt; of outcomes that are outside the scope of what is being done, but are worthy of notice.</param>
		public static void ShowUserActionOutcomes( string actionDescription, IdCollection selectedItems,
												   IdCollection knownFailureItems, IdCollection unknownFailureItems, IdCollection warnedItems,
												   string knownFailureMessage, string warnedMessage, List<OutcomeSummary> otherOutcomes )
		{
			List<OutcomeSummary> OutcomeSummaryList = new List<OutcomeSummary>( );
			OutcomeSummaryList.AddRange( otherOutcomes );
			DBSession dbSession = DBSession.OpenNew( TDE.Credentials );
			try
			{
				using ( dbSession = dbSession.Connect( ) )
				{
					foreach ( int userId in selectedItems )
					{
						OutcomeSummary thisOutcome = null;
						UserInfo thisUser = AdministrationAddIn.Instance.AdministrationModule.Service.GetUserInfo( dbSession, userId );
						// Checks run in priority order: a known failure wins over an unknown
						// failure, which wins over a warning; a user in none of these counts as a
						// plain success.
						if ( knownFailureItems.Contains( thisUser.Id ) )
						{
							thisOutcome = new OutcomeSummary( thisUser.FullName, Outcome.Failure, Reason.FailedToGetExclusiveAccess, knownFailureMessage );
						}
						else if ( unknownFailureItems.Contains( thisUser.Id ) )
						{
							thisOutcome = new OutcomeSummary( thisUser.FullName, Outcome.Failure, Reason.FailedToGetExclusiveAccess, AdministrationAddIn.Instance.Localizer.GetLabelLocalized( UnknownErrorMetadataId ) );
						}
						else if ( warnedItems.Contains( thisUser.Id ) )
						{
							thisOutcome = new OutcomeSummary( thisUser.FullName, Outcome.Success, Reason.UserHasInsufficientData, warnedMessage );
						}
						else if ( selectedItems.Contains( thisUser.Id ) )
						{
							thisOutcome = new OutcomeSummary( thisUser.FullName, Outcome.Success, Reason.UserSuccessfullyChanged, string.Empty );
						}

						// Rows are added in selection order after the extra outcomes copied in at
						// the start.
						OutcomeSummaryList.Add( thisOutcome );
					}
				}
			}
			finally
			{
				dbSession.Close( );
			}

			// The dialog is shown only after the session is closed, so no connection stays open
			// while the technician reads it.
			using ( ActionOutcomeDialog dlg = new ActionOutcomeDialog( actionDescription, OutcomeSummaryList, "ActionOutcomeDialog.OutcomeSummary", "OutcomeSummary" ) )
				dlg.ShowDialog( );
		}
		#endregion

		#region Metadata Ids
		private const int LicensingMenuItemMetadataId = 7135;
		private const int OutcomeIncludeActionMetadataId = 7136;
		private const int OutcomeExcludeActionMetadataId = 7137;
		private const int NotEnoughAvailableLicensesMetadataId = 7127;
		private const int BlankLoginWarningMetadataId = 7128;
		private const int UnableToAcquireLockMetadataId = 7129;
		private const int UnknownErrorMetadataId = 7144;
		#endregion
	}
}
