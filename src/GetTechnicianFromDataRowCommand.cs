/*
 * Turns a data row into a technician record. It reads the integer key from the row's "ID" column,
 * loads the matching TechnicianInfo through the administration service on a new connected session,
 * and stores it in Result. Data must be a BrariVanDataRow whose ID value is a boxed int; otherwise
 * a cast fails before any session opens.
 */
using System.Reflection;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	[CommandHandler("GetTechnicianFromDataRow")]
	public sealed class GetTechnicianFromDataRowCommand : GetEntityFromDataRowCommand
	{
		/// <summary>
		/// Assigned to KeyField in the constructor, so ExecuteCore reads the row's "ID" column.
		/// </summary>
		private const string KeyFieldName			= "ID";

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.GetTechnicianFromDataRow; }
        }

        public GetTechnicianFromDataRowCommand(ApplicationModule module) : base(module)
		{
			KeyField = KeyFieldName;
		}

		public TechnicianInfo Result
		{
			// Cast on read, so it throws if _result holds something other than a TechnicianInfo;
			// null passes through.
			get { return (TechnicianInfo)_result; }
			set { _result = value; }
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			BrariVanDataRow dataRow						= (BrariVanDataRow)Data;
			// This unboxing needs an exact int, so an ID stored as a long or a decimal throws
			// InvalidCastException.
			int id										= (int)dataRow[KeyField];
			TechnicianInfo technicianInfo				= null;
			DBSession dbSession							= DBSession.OpenNew(TDE.Credentials);
			
			try
			{
				using(dbSession = dbSession.Connect())
				{
					technicianInfo = AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnicianInfo(dbSession, id);
				}
			}
			finally
			{
				// Runs whether or not the lookup throws; Result is assigned only after a
				// successful lookup, so after a failure it keeps its previous value.
				dbSession.Close();
			}

			this.Result											= technicianInfo;
		}

		public override object Clone()
		{
			GetTechnicianFromDataRowCommand clone				= new GetTechnicianFromDataRowCommand(Module);
			CloneProperties(clone);
			return clone;
		}
	}
}
