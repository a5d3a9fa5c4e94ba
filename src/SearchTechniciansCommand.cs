/*
 * Searches technicians for the string in Data and stores a DataSet in Result. Null Data or an
 * empty string returns an empty DataSet without touching the database, while Data of any
 * non-string type throws. The search is started on a connected session, and a SearchWaitDialog is
 * built over it. If the user cancels before the search completes, the search is aborted. Results
 * are read only for a completed search, so an unfinished one leaves Result null. The presence of
 * the IgnoreUserSecurityPermissions key in SearchAttributes selects the results overload that is
 * called without credentials.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	[CommandHandler("SearchTechnicians")]
	public sealed class SearchTechniciansCommand : SearchCommand
	{
        /// <summary>
        /// Only whether SearchAttributes contains this key is checked; the value stored under it is
        /// not read.
        /// </summary>
        public static string IgnoreUserSecurityPermissions = "IgnoreUserSecurityPermissions";

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.SearchTechnicians; }
        }
        public SearchTechniciansCommand(ApplicationModule module) : base(module)
		{
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			if(Data == null)
			{
				Result									= new DataSet();
				return;
			}
			// With as, non-string Data becomes null and lands in the throw below, whose message
			// speaks of a null string.
			string searchString = Data as string;
			if(searchString == null)
			{
				throw new NullReferenceException("Search string cannot be null");
			}
			// A length can't be negative, so this is true only for an empty string.
			if(searchString.Length <= 0)
			{
				Result				= new DataSet();
				return;
			}
			DataSet results			= null;
			
			using(BrariVan.Business.Administration.Administration administration = AdministrationFactory.GetInstance(TDE.Credentials))
			{
				DBSession dbSession					= DBSession.OpenNew(TDE.Credentials);

				try
				{
					using(dbSession = dbSession.Connect())
					{
						SearchHandler searchHandler			= administration.SearchTechnicians(dbSession, searchString);
						// Created before Search is called, and its IsCompleted is read after the
						// wait dialog.
						SearchEventHandler searchEventHandler	= new SearchEventHandler(searchHandler);
						searchHandler.Search();

						// When sender is not a Form, the wait dialog is given a null parent.
						Form dialogParent							= sender as Form;
						SearchWaitDialog searchWaitDialog			= new SearchWaitDialog(dialogParent, searchEventHandler);
						// Aborts only on a user cancel while the search is unfinished; a search
						// that completed anyway still returns its results below.
						if(searchWaitDialog.DialogCanceled && !searchEventHandler.IsCompleted)
						{
							searchHandler.AbortSearch();
						}

						// An aborted or unfinished search leaves results null, so Result becomes
						// null rather than an empty DataSet.
						if(searchEventHandler.IsCompleted)
						{
                            // this method respects user security

                            if (SearchAttributes != null && SearchAttributes.ContainsKey(IgnoreUserSecurityPermissions))
                            {
                                results = administration.GetTechnicianSearchResults(searchHandler);
                            }
                            else
                            {
                                // This overload takes the session's credentials, which the
                                // overload above does not.
                                results = administration.GetTechnicianSearchResults(dbSession.Credentials, searchHandler);
                            }
						}
					}
				}
				finally
				{
					dbSession.Close();
				}
			}

			// Assigned after the session is closed and the administration instance is disposed.
			Result			= results;
		}

		public override object Clone()
		{
			SearchTechniciansCommand clone			= new SearchTechniciansCommand(Module);
			CloneProperties(clone);
			return clone;
		}
	}
}
