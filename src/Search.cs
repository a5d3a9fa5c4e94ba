/*
 * Runs a text search over administration data (departments, locations or users) and stores a
 * DataSet in Result. Each command first checks Data: null Data or an empty string gives an empty
 * DataSet, and any other non-string value throws. It then gets an Administration object from the
 * factory, opens a connected DBSession, starts a SearchHandler and creates a SearchWaitDialog
 * owned by the sender form. If the user cancels before the search completes, the search is
 * aborted; results are fetched only once it has completed, and the session is closed in a finally
 * block. The user search also passes a set of user ids, taken from SearchAttributes, to the result
 * query.
 */
using System;
using System.Data;
using System.Web.Services;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Threading;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	#region SearchDepartmentsCommand
	[CommandHandler("SearchDepartments")]
	public sealed class SearchDepartmentsCommand : SearchCommand
	{

		#region Instance Constructors
		public SearchDepartmentsCommand(ApplicationModule module)
			: base(module)
		{
		}
		#endregion

		#region ExecuteCore
		/// <summary>
		/// Supplies the department-specific error code to the inherited SearchCommand members.
		/// </summary>
		protected override ErrorCode ErrorCode
		{
			get
			{
				return AdministrationModuleErrorCode.SearchDepartments;
			}
		}

		/// <summary>
		/// Result ends up as one of three things: an empty DataSet for null Data or "", null when
		/// the search did not complete, or the department results.
		/// </summary>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			if (this.Data == null)
			{
				this.Result = new DataSet();
				return;
			}
			// Non-null Data that is not a string becomes null here and hits the throw below, so
			// only null or a string gets past this point.
			string searchString = this.Data as string;
			if (searchString == null)
			{
				throw new NullReferenceException("Search string cannot be null");
			}
			if (searchString.Length <= 0)
			{
				this.Result = new DataSet();
				return;
			}

			DataSet dsSearchResults = null;
			// The Administration object is disposed when this block ends, after the finally below
			// has closed the session.
			using (BrariVan.Business.Administration.Administration administration = AdministrationFactory.GetInstance(TDE.Credentials))
			{
				DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
				try
				{
					// dbSession is reassigned to the object returned by Connect(). The using
					// disposes that object, and the finally closes whatever dbSession refers to at
					// that point.
					using (dbSession = dbSession.Connect())
					{
						SearchHandler searchHandler = administration.SearchDepartments(dbSession, searchString);
						// Created before Search() is called and kept for the dialog and the
						// IsCompleted checks below.
						SearchEventHandler searchEventHandler = new SearchEventHandler(searchHandler);

						searchHandler.Search();

						// If sender is not a Form, the dialog gets a null owner.
						Form searchOwnerForm = sender as Form;
						SearchWaitDialog dialog = new SearchWaitDialog(searchOwnerForm, searchEventHandler);

						// Aborts only a search that is still running. If it finished just as the
						// user cancelled, it is not aborted, and the next check still returns its
						// results.
						if (dialog.DialogCanceled && !searchEventHandler.IsCompleted)
						{
							searchHandler.AbortSearch();
						}
						// When this is false, dsSearchResults stays null, so Result is null rather
						// than an empty DataSet.
						if (searchEventHandler.IsCompleted)
						{
							dsSearchResults = administration.GetDepartmentSearchResults(dbSession, searchHandler);
						}
					}
				}
				finally
				{
					dbSession.Close();
				}
			}


			this.Result = dsSearchResults;
		}
		#endregion

		#region Cloneable implementation
		/// <summary>
		/// Builds a fresh command for the same module, then copies the inherited properties onto it
		/// through CloneProperties.
		/// </summary>
		public override object Clone()
		{
			SearchDepartmentsCommand cloneCommand = new SearchDepartmentsCommand(this.Module);
			this.CloneProperties(cloneCommand);
			return cloneCommand;
		}
		#endregion
	}
	#endregion

	#region SearchLocationsCommand
	[CommandHandler("SearchLocations")]
	public sealed class SearchLocationsCommand : SearchCommand
	{
		#region ExecuteCore
		protected override ErrorCode ErrorCode
		{
			get
			{
				return AdministrationModuleErrorCode.SearchLocations;
			}
		}
		#endregion

		#region Instance Constructors
		public SearchLocationsCommand(ApplicationModule module)
			: base(module)
		{
		}
		#endregion

		/// <summary>
		/// Uses the same validation, session and cancel flow as SearchDepartmentsCommand, but with
		/// the location search and result calls.
		/// </summary>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			if (this.Data == null)
			{
				this.Result = new DataSet();
				return;
			}
			string searchString = this.Data as string;
			if (searchString == null)
			{
				throw new NullReferenceException("Search string cannot be null");
			}
			if (searchString.Length <= 0)
			{
				this.Result = new DataSet();
				return;
			}

			DataSet dsSearchResults = null;
			using (BrariVan.Business.Administration.Administration administration = AdministrationFactory.GetInstance(TDE.Credentials))
			{
				DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
				try
				{
					using (dbSession = dbSession.Connect())
					{
						SearchHandler searchHandler = administration.SearchLocations(dbSession, searchString);
						SearchEventHandler searchEventHandler = new SearchEventHandler(searchHandler);

						searchHandler.Search();

						Form searchOwnerForm = sender as Form;
						SearchWaitDialog dialog = new SearchWaitDialog(searchOwnerForm, searchEventHandler);

						if (dialog.DialogCanceled && !searchEventHandler.IsCompleted)
						{
							searchHandler.AbortSearch();
						}
						if (searchEventHandler.IsCompleted)
						{
							// Reached only for a completed search, so a cancelled run leaves
							// Result null.
							dsSearchResults = administration.GetLocationSearchResults(dbSession, searchHandler);
						}
					}
				}
				finally
				{
					dbSession.Close();
				}
			}

			this.Result = dsSearchResults;
		}

		#region Cloneable implementation
		public override object Clone()
		{
			SearchLocationsCommand cloneCommand = new SearchLocationsCommand(this.Module);
			this.CloneProperties(cloneCommand);
			return cloneCommand;
		}
		#endregion
	}
	#endregion

	#region SearchUsersCommand
	[CommandHandler("SearchUsers")]
	public sealed class SearchUsersCommand : SearchCommand
	{
		/// <summary>
		/// The key under which callers put an IdCollection in SearchAttributes. The ids in it are
		/// handed to GetUserSearchResults.
		/// </summary>
		public static string UserIdsToRemoveFromResult = "UserIdsToRemove";

		#region ExecuteCore
		protected override ErrorCode ErrorCode
		{
			get
			{
				return AdministrationModuleErrorCode.SearchUsers;
			}
		}
		#endregion

		#region Instance Constructors
		public SearchUsersCommand(ApplicationModule module)
			: base(module)
		{
		}
		#endregion

		/// <summary>
		/// Follows the department flow, with one extra step: it reads ids to pass along when the
		/// user results are fetched.
		/// </summary>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			if (this.Data == null)
			{
				this.Result = new DataSet();
				return;
			}
			string searchString = this.Data as string;
			if (searchString == null) throw new NullReferenceException("Search string cannot be null");
			if (searchString.Length <= 0)
			{
				this.Result = new DataSet();
				return;
			}

			DataSet dsSearchResults = null;
			using (BrariVan.Business.Administration.Administration administration = AdministrationFactory.GetInstance(TDE.Credentials))
			{
				DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
				try
				{
					using (dbSession = dbSession.Connect())
					{
						SearchHandler searchHandler = administration.SearchUsers(dbSession, searchString);
						SearchEventHandler searchEventHandler = new SearchEventHandler(searchHandler);

						searchHandler.Search();

						Form searchOwnerForm = sender as Form;
						SearchWaitDialog dialog = new SearchWaitDialog(searchOwnerForm, searchEventHandler);

						if (dialog.DialogCanceled && !searchEventHandler.IsCompleted)
						{
							searchHandler.AbortSearch();
						}
						if (searchEventHandler.IsCompleted)
						{
							IdCollection idsToRemove = new IdCollection();
							// With no attributes, or an empty attribute set, the empty collection
							// built above is passed on. Otherwise the value under the key is cast
							// to IdCollection.
							if (this.SearchAttributes != null && this.SearchAttributes.Count > 0)
							{
								idsToRemove = (IdCollection)this.SearchAttributes[UserIdsToRemoveFromResult];
							}

							// Passes the id set together with the completed handler. The set is
							// empty unless a caller supplied one under UserIdsToRemoveFromResult.
							dsSearchResults = administration.GetUserSearchResults(dbSession, searchHandler, idsToRemove);
						}
					}
				}
				finally
				{
					dbSession.Close();
				}
			}


			this.Result = dsSearchResults;
		}
 
		#region Cloneable implementation
		/// <summary>
		/// Like the other commands, it copies its state into a new instance for the same module.
		/// </summary>
		public override object Clone()
		{
			SearchUsersCommand cloneCommand = new SearchUsersCommand(this.Module);
			this.CloneProperties(cloneCommand);
			return cloneCommand;
		}
		#endregion
	}
	#endregion
}
