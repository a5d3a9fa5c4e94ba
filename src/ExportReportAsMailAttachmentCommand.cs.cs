/*
 * Exports one report, filtered to a single key value, as a Rich Text file on disk through Crystal
 * Reports. ExecuteCore reads an ExportReportAsMailAttachmentCommandArgs carrying the report key,
 * key column name and type, key value and file path. It swaps in the custom report key when the
 * registry holds one, looks up the report config, and initializes or refreshes it. It then sets a
 * single Equals filter on the key column, initializes the document again and exports it. Missing
 * or wrong-typed args and an unknown report raise exceptions before any report work starts.
 */
using System;
using System.Windows.Forms;

//Dot NET
//Reference Configuration
using BrariVan.Core.Configuration;
//Reference ErrorHandling
using BrariVan.Framework.ErrorHandling;
// Reference Reporting
using BrariVan.Business.Reporting;
//Reference Framework
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Utility.Common.Properties;
using BrariVan.Utility.Common.Logging;
using System.Reflection;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	[CommandHandler("ExportReportAsMailAttachment")]
	public class ExportReportAsMailAttachmentCommand : ApplicationCommand
	{
		#region Constructor
		public ExportReportAsMailAttachmentCommand( ApplicationModule module )
			: base( module )
		{

		}
		#endregion

		#region Execution
		protected override void ExecuteCore( object sender, CommandExecutionEventArgs args )
		{
			Log.TraceIn( );
			if ( args == null )
			{
				Log.Error( "ExportReportAsMailAttachmentCommand args are null" );
				throw new ArgumentNullException( "CommandExecutionEventArgs" );
			}

			ExportReportAsMailAttachmentCommandArgs CmdArgs = args as ExportReportAsMailAttachmentCommandArgs;
			if ( CmdArgs == null )
			{
				Log.Error( "ExportReportAsMailAttachmentCommand args are not ExportReportAsMailAttachmentCommandArgs" );
				throw new ArgumentException( "CommandExecutionEventArgs" );
			}

			string reportName = CmdArgs.ReportKey;

			Log.Debug( "Retrieving ReportConfig from ReportsRegistry:  {0}", reportName );
			// When the registry holds the custom variant of the key, that variant is used in place
			// of the plain key; otherwise the key from the args stays.
			string customReportName = ReportingModule.GetCustomReportKey( reportName );
			if ( AdministrationAddIn.Instance.ReportingModule.ReportsRegistry.Contains( customReportName ) )
				reportName = customReportName;

			IReportConfig theReportConfig = AdministrationAddIn.Instance.ReportingModule.ReportsRegistry[reportName];
			// A null config for the chosen key is logged and raised as an
			// AdministrationAddInException tagged with this command's error code.
			if ( theReportConfig == null )
			{
				Log.Error( "Failed to retrieve ReportConfig from ReportsRegistry.  Looked for \"{0}\" but got null", reportName );
				throw new AdministrationAddInException( AdministrationModuleErrorCode.ExportReportAsMailAttachment );
			}
			Log.Debug( "Successfully retrieved ReportConfig" );

			using ( Reporting theReportService = ReportingFactory.GetInstance( TDE.Credentials ) )
			{
				// A config not yet initialized gets its report document built here; one already
				// initialized only has its data refreshed.
				if ( !theReportConfig.IsInitialized )
				{
					Log.Debug( "ReportConfig is not initialized.  Initializing report document" );
					theReportService.InitializeReportDocument( theReportConfig, TDE.Credentials.Token );
				}
				else
				{
					Log.Debug( "Refreshing ReportConfig data" );
					theReportConfig.RefreshReport( );
				}

				string keyColumnName = CmdArgs.KeyColumnName;
				Type keyColumnType = CmdArgs.KeyColumnType;
				ReportFilterField.FilterOperator filterOperator = ReportFilterField.FilterOperator.Equals;

				// The filter tests the key column for equality with KeyValue as text; for example,
				// column "Id" with key value 42 filters on Id = "42".
				ReportFilterField theKeyField = new ReportFilterField( keyColumnName, keyColumnType, filterOperator, CmdArgs.KeyValue.ToString() );

				ReportFilterFieldList theKeyFieldList = new ReportFilterFieldList( );
				theKeyFieldList.Add( theKeyField );

				Log.Debug( "Setting ReportConfig filter: ColumnName={0}, Value={1}", theKeyField.ColumnName, theKeyField.Value );
				theReportConfig.UpdateFilteredBy( theKeyFieldList );
				Log.Debug( "Retrieving report service and initializing report document" );
				// Initializes the document a second time, now with the key filter set on the
				// config, before the document is read back from it.
				theReportService.InitializeReportDocument( theReportConfig, TDE.Credentials.Token );

				Log.Debug( "Retrieving ReportDocument from ReportConfig" );
				CrystalDecisions.CrystalReports.Engine.ReportDocument theReportDocument = theReportConfig.ReportDocument as CrystalDecisions.CrystalReports.Engine.ReportDocument;
				Log.Debug( "Sucessfully retrieved ReportDocument from ReportConfig" );

				//set the filed options
				CrystalDecisions.Shared.DiskFileDestinationOptions theDiskFileDestinationOptions = CrystalDecisions.Shared.ExportOptions.CreateDiskFileDestinationOptions( );

				// The export is written as Rich Text to a disk file at the path given by
				// ExportFileName.
				CrystalDecisions.Shared.ExportOptions theExportOptions = new CrystalDecisions.Shared.ExportOptions( );
				theExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.RichText;
				theExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
				theDiskFileDestinationOptions.DiskFileName = CmdArgs.ExportFileName;
				theExportOptions.ExportDestinationOptions = theDiskFileDestinationOptions;
				Log.Debug( "Exporting ReportDocument:  {0}", CmdArgs.ExportFileName );
				theReportDocument.Export( theExportOptions );
				Log.Debug( "Sucessfully exported ReportDocument:  {0}", CmdArgs.ExportFileName );
				Log.TraceOut( );
			}
		}
		#endregion

		protected override ErrorCode ErrorCode
		{
			get { return AdministrationModuleErrorCode.ExportReportAsMailAttachment; }
		}

		public override object Clone( )
		{
			// The clone is built on the same module and gets this command's properties copied
			// over.
			ExportReportAsMailAttachmentCommand cloned = new ExportReportAsMailAttachmentCommand( Module );
			this.CloneProperties( cloned );
			return cloned;
		}
	}

	/// <summary>
	/// Carries the inputs ExecuteCore reads: which report to use, the key column and its type, the
	/// int key value and the target file path.
	/// </summary>
	public class ExportReportAsMailAttachmentCommandArgs : CommandExecutionEventArgs
	{
		#region Private Members
		private string _reportKey;
		private string _keyColumnName;
		private System.Type _keyColumnType;
		private int _keyValue;
		private string _exportFileName;
		#endregion

		#region Public Properties
		public string ReportKey
		{
			get { return _reportKey; }
			set { _reportKey = value; }
		}

		public string KeyColumnName
		{
			get { return _keyColumnName; }
			set { _keyColumnName = value; }
		}

		public System.Type KeyColumnType
		{
			get { return _keyColumnType; }
			set { _keyColumnType = value; }
		}

		public int KeyValue
		{
			get { return _keyValue; }
			set { _keyValue = value; }
		}
		public string ExportFileName
		{
			get { return _exportFileName; }
			set { _exportFileName = value; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Leaves every field at its default, so ReportKey, KeyColumnName, KeyColumnType and
		/// ExportFileName are null and KeyValue is 0 until they are set.
		/// </summary>
		public ExportReportAsMailAttachmentCommandArgs( string name )
			: base( name )
		{
		}

		public ExportReportAsMailAttachmentCommandArgs( string name, string exportFileName, string keyColumnName, System.Type keyColumnType, int keyValue, string reportKey )
			: base( name )
		{
			this.ExportFileName = exportFileName;
			this.KeyColumnName = keyColumnName;
			this.KeyColumnType = keyColumnType;
			this.KeyValue = keyValue;
			this.ReportKey = reportKey;
		}
		#endregion
	}
}
