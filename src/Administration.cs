/*
 * Copies a grid's grouping, sorting and filtering onto a report configuration, and supplies proxy
 * lists that feed the module and report pickers. For filters, grid column names are turned into
 * report column names through a static lookup table that is filled on first use. Grid operator
 * strings are turned into report filter operators. Filter dates are rewritten into one fixed text
 * format. Both proxy lists depend on AdministrationAddIn.Instance.ReportingModule: the module list
 * leaves it out, and the report list writes every add and remove through to its ReportsRegistry
 * before changing itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Reporting;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;


namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    #region Report Grid Helpers
    /// <summary>
    /// Stateless static helpers whose only shared state is the column lookup table. Of the three
    /// Apply methods, only the filter method renames columns; grouping and sorting pass the grid's
    /// FieldName through unchanged.
    /// </summary>
    public class GridInfoConverter
    {
        /// <summary>
        /// The comparer is StringComparer.CurrentCultureIgnoreCase, so "vendor_company" finds the
        /// same entry as "Vendor_Company". This also means two keys that differ only in case count
        /// as duplicates, and Add throws for them. The 150 is only an initial capacity.
        /// </summary>
        private static Dictionary<string, string> _reportColumnDictionary = new Dictionary<string, string>(150, StringComparer.CurrentCultureIgnoreCase);

        /// <summary>
        /// Fills the table the first time it is read while empty and returns the same instance
        /// afterwards. Every key must be unique under the case-insensitive comparer, because Add
        /// throws ArgumentException on a repeat and the table would then be left partly filled.
        /// </summary>
        private static Dictionary<string, string> ReportColumnDictionary
        {
            get
            {
                if (_reportColumnDictionary.Count == 0)
                {
                    #region Vendor Columns

                    // Keys without a table prefix match a grid column of that name in any table,
                    // but only if GetReportColumnName finds no prefixed key first.
                    _reportColumnDictionary.Add("Vendor_id", "id");
                    _reportColumnDictionary.Add("Vendor_Company", "Company");
                    _reportColumnDictionary.Add("Vendor_CONTACT", "CONTACT");
                    _reportColumnDictionary.Add("Vendor_EMAILADDR", "EMAILADDR");
                    _reportColumnDictionary.Add("Vendor_WEBSITE", "WEBSITE");
                    _reportColumnDictionary.Add("Vendor_ADDRESS1", "ADDRESS1");
                    _reportColumnDictionary.Add("Vendor_ADDRESS2", "ADDRESS2");
                    _reportColumnDictionary.Add("Vendor_ADDRESS3", "ADDRESS3");
                    _reportColumnDictionary.Add("Vendor_TITLE", "TITLE");
                    _reportColumnDictionary.Add("Vendor_PHONE", "PHONE");
                    _reportColumnDictionary.Add("Vendor_EXT", "EXT");
                    _reportColumnDictionary.Add("Vendor_FAX", "FAX");
                    _reportColumnDictionary.Add("Vendor_COMMENTS", "COMMENTS");
                    _reportColumnDictionary.Add("Vendor_TERMS", "TERMS");

                    #endregion

                    #region Computed Columns

                    // Several report names recur as values below, such as "DEPT" and "EMAILADDR".
                    // Many grid columns may map to one report column; only the keys must be
                    // distinct.
                    _reportColumnDictionary.Add("ComputedLibraryStatusId", "LibraryStatusId");
                    _reportColumnDictionary.Add("ComputedLibStatusName_LOCAL", "LibraryStatusName_LOCAL");
                    _reportColumnDictionary.Add("StatusDescription_LOCAL", "SoftwareTitleStatusDescr_LOCAL");

                    #endregion

                    #region Work Order (Local Fields)

                    _reportColumnDictionary.Add("TASK_LOCATION", "LOCATION");
                    _reportColumnDictionary.Add("TASK_EMAIL", "EMAILADDR");
                    _reportColumnDictionary.Add("TASK_DEPT_NUM", "DEPT_NUM");
                    _reportColumnDictionary.Add("TASK_DEPT", "DEPT");
                    _reportColumnDictionary.Add("WORKSTAT_COMPNAME", "COMPNAME");
                    _reportColumnDictionary.Add("WORKSTAT_DEPT", "DEPT");
                    _reportColumnDictionary.Add("WORKSTAT_LOCATION", "LOCATION");
                    _reportColumnDictionary.Add("WORKSTAT_NAME", "NAME");
                    _reportColumnDictionary.Add("REQUEST_FULLNAME", "REQUEST");
                    _reportColumnDictionary.Add("REQUEST_TITLE", "TITLE");
                    _reportColumnDictionary.Add("REQUEST_PHONE", "PHONE");
                    _reportColumnDictionary.Add("REQUEST_EMAIL", "EMAILADDR");
                    _reportColumnDictionary.Add("REQUEST_FAX", "FAX");
                    _reportColumnDictionary.Add("REQUEST_DEPT_NUM", "DEPT_NUM");
                    _reportColumnDictionary.Add("REQUEST_DEPT", "DEPT");
                    _reportColumnDictionary.Add("REQUEST_LOCATION", "LOCATION");
                    _reportColumnDictionary.Add("REQUEST_USERDEF_1", "USERDEF_1");
                    _reportColumnDictionary.Add("REQUEST_USERDEF_2", "USERDEF_2");
                    _reportColumnDictionary.Add("REQUEST_EMPLOYEE_ID", "EMPLOYEE_ID");
                    _reportColumnDictionary.Add("WorkOrderTypeName", "WorkOrderTypeName_LOCAL");
                    _reportColumnDictionary.Add("WorkOrderStatusName", "WorkOrderStatusName_LOCAL");
                    _reportColumnDictionary.Add("AssetType", "AssetType_LOCAL");
                    _reportColumnDictionary.Add("WorkOrderDisplayTypeName", "WorkOrderDisplayTypeName_LOCAL");
                    _reportColumnDictionary.Add("TypeIndicator", "WorkOrderDisplayTypeId");
                    #endregion

                    #region Asset In Services

                    // Keys of the form table name, a dot, then column name apply only when the
                    // active view's TableName equals the part before the dot. They take precedence
                    // over bare keys, so the same grid column can map differently per table.
                    _reportColumnDictionary.Add("z$vAsset$AllComputers.UserName", "Name");
                    _reportColumnDictionary.Add("z$vAsset$AllComputers.USER_DEPT", "DEPT");
                    _reportColumnDictionary.Add("z$vAsset$AllComputers.USER_DEPT_NUM", "DEPT_NUM");
                    _reportColumnDictionary.Add("z$vAsset$AllComputers.USER_LOCATION", "LOCATION");
                    _reportColumnDictionary.Add("z$vAsset$AllComputers.LOGIN", "USER_LOGIN_ID");
                    _reportColumnDictionary.Add("z$vAsset$AllComputers.ASSET_NAME", "COMPNAME");

                    _reportColumnDictionary.Add("z$vAsset$AllAssets.UserName", "Name");
                    _reportColumnDictionary.Add("z$vAsset$AllAssets.USER_DEPT", "DEPT");
                    _reportColumnDictionary.Add("z$vAsset$AllAssets.USER_DEPT_NUM", "DEPT_NUM");
                    _reportColumnDictionary.Add("z$vAsset$AllAssets.USER_LOCATION", "LOCATION");
                    _reportColumnDictionary.Add("z$vAsset$AllAssets.ASSET_DEPT", "WORKSTAT_DEPT");
                    _reportColumnDictionary.Add("z$vAsset$AllAssets.ASSET_DEPT_NUM", "WORKSTAT_DEPT_NUM");
                    _reportColumnDictionary.Add("z$vAsset$AllAssets.ASSET_LOCATION", "WORKSTAT_LOCATION");
                    _reportColumnDictionary.Add("z$vAsset$AllAssets.ASSET_NAME", "COMPNAME");
                    _reportColumnDictionary.Add("z$vAsset$AllAssets.MANUFACTURER", "COMPUTERMANUFACTURER");

                    _reportColumnDictionary.Add("z$vAsset$AllPrinters.UserName", "Name");
                    _reportColumnDictionary.Add("z$vAsset$AllPrinters.UserDept", "DEPT");
                    _reportColumnDictionary.Add("z$vAsset$AllPrinters.UserDeptNum", "DEPT_NUM");
                    _reportColumnDictionary.Add("z$vAsset$AllPrinters.UserLocation", "LOCATION");
                    _reportColumnDictionary.Add("z$vAsset$AllPrinters.PRINTER_DEPT", "WORKSTAT_DEPT");
                    _reportColumnDictionary.Add("z$vAsset$AllPrinters.PRINTER_DEPT_NUM", "WORKSTAT_DEPT_NUM");
                    _reportColumnDictionary.Add("z$vAsset$AllPrinters.PRINTER_LOCATION", "WORKSTAT_LOCATION");
                    _reportColumnDictionary.Add("z$vAsset$AllPrinters.PrinterName", "COMPNAME");
                    _reportColumnDictionary.Add("z$vAsset$AllPrinters.Manufacturer", "COMPUTERMANUFACTURER");

                    _reportColumnDictionary.Add("z$vAsset$AllHubs.UserName", "Name");
                    _reportColumnDictionary.Add("z$vAsset$AllHubs.USER_DEPT", "DEPT");
                    _reportColumnDictionary.Add("z$vAsset$AllHubs.USER_DEPT_NUM", "DEPT_NUM");
                    _reportColumnDictionary.Add("z$vAsset$AllHubs.USER_LOCATION", "LOCATION");
                    _reportColumnDictionary.Add("z$vAsset$AllHubs.HUB_DEPT", "WORKSTAT_DEPT");
                    _reportColumnDictionary.Add("z$vAsset$AllHubs.HUB_DEPT_NUM", "WORKSTAT_DEPT_NUM");
                    _reportColumnDictionary.Add("z$vAsset$AllHubs.HUB_LOCATION", "WORKSTAT_LOCATION");
                    _reportColumnDictionary.Add("z$vAsset$AllHubs.HUB_NAME", "COMPNAME");
                    _reportColumnDictionary.Add("z$vAsset$AllHubs.HUB_MANUFACTURER", "COMPUTERMANUFACTURER");

                    _reportColumnDictionary.Add("z$vAsset$AllOthers.UserName", "Name");
                    _reportColumnDictionary.Add("z$vAsset$AllOthers.USER_DEPT", "DEPT");
                    _reportColumnDictionary.Add("z$vAsset$AllOthers.USER_DEPT_NUM", "DEPT_NUM");
                    _reportColumnDictionary.Add("z$vAsset$AllOthers.USER_LOCATION", "LOCATION");
                    _reportColumnDictionary.Add("z$vAsset$AllOthers.ASSET_DEPT", "WORKSTAT_DEPT");
                    _reportColumnDictionary.Add("z$vAsset$AllOthers.ASSET_DEPT_NUM", "WORKSTAT_DEPT_NUM");
                    _reportColumnDictionary.Add("z$vAsset$AllOthers.ASSET_LOCATION", "WORKSTAT_LOCATION");
                    _reportColumnDictionary.Add("z$vAsset$AllOthers.ASSET_NAME", "COMPNAME");
                    _reportColumnDictionary.Add("z$vAsset$AllOthers.MANUFACTURER", "COMPUTERMANUFACTURER");

                    _reportColumnDictionary.Add("z$vAsset$AllRouters.UserName", "Name");
                    _reportColumnDictionary.Add("z$vAsset$AllRouters.USER_DEPT", "DEPT");
                    _reportColumnDictionary.Add("z$vAsset$AllRouters.USER_DEPT_NUM", "DEPT_NUM");
                    _reportColumnDictionary.Add("z$vAsset$AllRouters.USER_LOCATION", "LOCATION");
                    _reportColumnDictionary.Add("z$vAsset$AllRouters.ROUTER_DEPT", "WORKSTAT_DEPT");
                    _reportColumnDictionary.Add("z$vAsset$AllRouters.ROUTER_DEPT_NUM", "WORKSTAT_DEPT_NUM");
                    _reportColumnDictionary.Add("z$vAsset$AllRouters.ROUTER_LOCATION", "WORKSTAT_LOCATION");
                    _reportColumnDictionary.Add("z$vAsset$AllRouters.ROUTER_NAME", "COMPNAME");
                    _reportColumnDictionary.Add("z$vAsset$AllRouters.ROUTER_MANUFACTURER", "COMPUTERMANUFACTURER");
                    _reportColumnDictionary.Add("z$vAsset$AllRouters.Interface3_Description", "OPERATINGSYSTEMVERSION");

                    _reportColumnDictionary.Add("z$vAsset$AllSwitches.UserName", "Name");
                    _reportColumnDictionary.Add("z$vAsset$AllSwitches.USER_DEPT", "DEPT");
                    _reportColumnDictionary.Add("z$vAsset$AllSwitches.USER_DEPT_NUM", "DEPT_NUM");
                    _reportColumnDictionary.Add("z$vAsset$AllSwitches.USER_LOCATION", "LOCATION");
                    _reportColumnDictionary.Add("z$vAsset$AllSwitches.SWITCH_DEPT", "WORKSTAT_DEPT");
                    _reportColumnDictionary.Add("z$vAsset$AllSwitches.SWITCH_DEPT_NUM", "WORKSTAT_DEPT_NUM");
                    _reportColumnDictionary.Add("z$vAsset$AllSwitches.SWITCH_LOCATION", "WORKSTAT_LOCATION");
                    _reportColumnDictionary.Add("z$vAsset$AllSwitches.SWITCH_NAME", "COMPNAME");
                    _reportColumnDictionary.Add("z$vAsset$AllSwitches.SWITCH_MANUFACTURER", "COMPUTERMANUFACTURER");
                    _reportColumnDictionary.Add("z$vAsset$AllSwitches.Interface3_Description", "OPERATINGSYSTEMVERSION");
                    #endregion

                    #region Change Request Columns

                    // The change request keys repeat one set of seven columns under three table
                    // names, since a mapping matches only its exact table prefix.
                    _reportColumnDictionary.Add("vChange_Request.AssignedTechnician", "RESPONS");
                    _reportColumnDictionary.Add("vChange_Request.Status", "ChangeRequestStatusName_LOCAL");
                    _reportColumnDictionary.Add("vChange_Request.DecisionDueDate", "DueDate");
                    _reportColumnDictionary.Add("vChange_Request.DecisionCompletionDate", "FinalDecisionDate");
                    _reportColumnDictionary.Add("vChange_Request.PolicyName", "ChangePolicyComponentName");
                    _reportColumnDictionary.Add("vChange_Request.Subtype", "WOTYPE2");
                    _reportColumnDictionary.Add("vChange_Request.Category", "WOTYPE3");

                    _reportColumnDictionary.Add("z$vCHANGE_REQUEST$Open.AssignedTechnician", "RESPONS");
                    _reportColumnDictionary.Add("z$vCHANGE_REQUEST$Open.Status", "ChangeRequestStatusName_LOCAL");
                    _reportColumnDictionary.Add("z$vCHANGE_REQUEST$Open.DecisionDueDate", "DueDate");
                    _reportColumnDictionary.Add("z$vCHANGE_REQUEST$Open.DecisionCompletionDate", "FinalDecisionDate");
                    _reportColumnDictionary.Add("z$vCHANGE_REQUEST$Open.PolicyName", "ChangePolicyComponentName");
                    _reportColumnDictionary.Add("z$vCHANGE_REQUEST$Open.Subtype", "WOTYPE2");
                    _reportColumnDictionary.Add("z$vCHANGE_REQUEST$Open.Category", "WOTYPE3");

                    _reportColumnDictionary.Add("z$vCHANGE_REQUEST$NeedInfo.AssignedTechnician", "RESPONS");
                    _reportColumnDictionary.Add("z$vCHANGE_REQUEST$NeedInfo.Status", "ChangeRequestStatusName_LOCAL");
                    _reportColumnDictionary.Add("z$vCHANGE_REQUEST$NeedInfo.DecisionDueDate", "DueDate");
                    _reportColumnDictionary.Add("z$vCHANGE_REQUEST$NeedInfo.DecisionCompletionDate", "FinalDecisionDate");
                    _reportColumnDictionary.Add("z$vCHANGE_REQUEST$NeedInfo.PolicyName", "ChangePolicyComponentName");
                    _reportColumnDictionary.Add("z$vCHANGE_REQUEST$NeedInfo.Subtype", "WOTYPE2");
                    _reportColumnDictionary.Add("z$vCHANGE_REQUEST$NeedInfo.Category", "WOTYPE3");

                    #endregion
                }

                return _reportColumnDictionary;
            }
        }

        #region Report Date Format

        /// <summary>
        /// Custom format pattern for the filter date rewrite: four-digit year, then two-digit month
        /// and day, then a 24-hour time. The hour is 00 to 23, so 2 PM is written as 14, and the
        /// time keeps seconds but drops fractions.
        /// </summary>
        private const string CrystalReportsDateFormat = "yyyy-MM-dd HH:mm:ss";

        #endregion

        #region Apply Grid Info To Report

        /// <summary>
        /// Given a BrariVan grid and an <see cref="IReportConfig"/>, apply the grid's 
        /// Group By setting to it.
        /// </summary>
        /// <remarks>
        /// This function simply applies the first Group By (grid has currently +1 Group By).
        /// This function switches the Crystal reports setting into using the grid's column names.
        /// </remarks>
        /// <param name="activeGrid">BrariVan grid.</param>
        /// <param name="reportConfig">Report Config to apply grid column info to.</param>
        public static void ApplyGridGroupingToReport(BrariVanGrid activeGrid, IReportConfig reportConfig)
        {
            // Copies only the first entry of GroupedBy. When the grid has no grouping,
            // reportConfig.GroupedBy is left as it was rather than cleared. A null activeGrid
            // throws here.
            if ((activeGrid.GroupedBy != null) && (activeGrid.GroupedBy.Length > 0))
            {
                // The grid's FieldName is used as is; no column mapping is applied to grouping.
                reportConfig.GroupedBy = new ReportField(activeGrid.GroupedBy[0].FieldName);
            }
        }

        /// <summary>
        /// Given a BrariVan grid and an <see cref="IReportConfig"/>, apply the grid's 
        /// sorts to it.
        /// </summary>
        /// <remarks>
        /// This function switches the Crystal reports setting into using the grid's column names.
        /// </remarks>
        /// <param name="activeGrid">BrariVan grid.</param>
        /// <param name="reportConfig">Report Config to apply grid column info to.</param>
        public static void ApplyGridSortToReport(BrariVanGrid activeGrid, IReportConfig reportConfig)
        {
            // The report sort list mirrors SortedBy entry for entry and in the same order, so the
            // first grid sort becomes the primary report sort.
            ReportSortFieldList reportSortFieldList = new ReportSortFieldList();

            // When SortedBy is null, UpdateSortedBy is never called and the report keeps its
            // earlier sort. A non-null but empty SortedBy passes an empty list instead.
            if (activeGrid.SortedBy != null)
            {
                foreach (SortInfo sortInfo in activeGrid.SortedBy)
                {
                    // Only ColumnSortOrder.Descending gives a descending report sort. Every other
                    // value, including None, falls through to Ascending.
                    ReportSortField.SortFieldDirection sortFieldDirection = sortInfo.SortOrder == ColumnSortOrder.Descending
                             ? ReportSortField.SortFieldDirection.Descending
                             : ReportSortField.SortFieldDirection.Ascending;

                    ReportSortField reportSortField = new ReportSortField(sortInfo.FieldName, sortFieldDirection);

                    reportSortFieldList.Add(reportSortField);
                }

                // Sort field names are the grid's FieldName values, unmapped, whatever
                // UsesColumnMapping says.
                reportConfig.UpdateSortedBy(reportSortFieldList);
            }
        }
        /// <summary>
        /// Given a BrariVan grid and an <see cref="IReportConfig"/>, apply the grid's 
        /// filters to it. 
        /// </summary>
        /// <remarks>
        /// 	<para>This function switches the Crystal reports setting into using the grid's column names.</para>
        /// </remarks>
        /// <param name="activeGrid">BrariVan grid.</param>
        /// <param name="reportConfig">Report Config to apply grid column info to.</param>
        public static void ApplyGridFilterToReport(BrariVanGrid activeGrid, IReportConfig reportConfig)
        {
            //have to use an arraylist to work around the need for array index
            ArrayList filteredFields = new ArrayList();

            // Each FilterInfo becomes one ReportFilterFieldList, holding one ReportFilterField per
            // expression. A null FilteredBy yields an empty array, which is still passed on below.
            if (activeGrid.FilteredBy != null)
            {
                foreach (FilterInfo filterInfo in activeGrid.FilteredBy)
                {
                    // Setup the filter field list
                    ReportFilterFieldList filterFieldList = new ReportFilterFieldList();
                    // The list is stored before its expressions are added. A filter with no
                    // expressions therefore still adds an empty list, keeping the outer array
                    // aligned one-to-one with FilteredBy.
                    filteredFields.Add(filterFieldList);

                    foreach (Expression expression in filterInfo.Expressions)
                    {
                        // convert to the report date format if Date Type
                        string filterValue = expression.Value;
                        // Only non-empty values in DateTime columns are rewritten; an empty or
                        // null date value is passed through as is.
                        if (filterInfo.ColumnType.Equals(typeof(DateTime)) && !ValueUtility.IsEmptyOrNullString(filterValue))
                        {
                            // The grid value is parsed with the invariant culture and then written
                            // out with CrystalReportsDateFormat. A value that FilterHelper cannot
                            // parse fails here, before any report field is built for it.
                            DateTime dateValue = FilterHelper.ConvertToDate(filterValue, CultureInfo.InvariantCulture);
                            filterValue = dateValue.ToString(CrystalReportsDateFormat);
                        }

                        ReportFilterField.FilterOperator filterOperator = ConvertGridOperatorToReportOperator(expression.Operator);

                        // An expression with no Join defaults to And. A Join that
                        // ConvertGridOperatorToReportOperator does not recognise becomes
                        // FilterOperator.None and logs a warning.
                        ReportFilterField.FilterOperator filterJoin = expression.Join == null
                                ? ReportFilterField.FilterOperator.And
                                : ConvertGridOperatorToReportOperator(expression.Join);

                        // The column name is mapped only when the report config asks for it. The
                        // mapping is looked up using the active view's TableName as the prefix.
                        string filterFieldName = reportConfig.UsesColumnMapping ? GetReportColumnName(activeGrid.ActiveViewDefinition.TableName, filterInfo.FieldName) : filterInfo.FieldName;

                        ReportFilterField filterField = new ReportFilterField(filterFieldName, filterInfo.ColumnType, filterOperator, filterValue, filterJoin);

                        filterFieldList.Add(filterField);
                    }
                }
            }

            // UpdateFilteredBy is called every time, even with an empty array. The typed ToArray
            // builds a ReportFilterFieldList[], which the as-cast then views as an array of
            // IList<ReportFilterField>.
            reportConfig.UpdateFilteredBy(filteredFields.ToArray(typeof(ReportFilterFieldList)) as IList<ReportFilterField>[]);
        }

        /// <summary>
        /// Looks the column up in three steps. First it tries the table-qualified key, then the
        /// bare column name, and finally returns the column unchanged. For example, table
        /// "z$vAsset$AllAssets" with column "ASSET_NAME" gives "COMPNAME", "Vendor_Company" in any
        /// table gives "Company", and an unlisted "Foo" stays "Foo".
        /// </summary>
        private static string GetReportColumnName(string schemaName, string gridColumnName)
        {
            // A null schemaName formats as an empty string, so the key becomes ".column". No key
            // in the table matches that, and the lookup falls through to the bare name.
            string schemaForGrid = string.Format("{0}.{1}", schemaName, gridColumnName);
            if (ReportColumnDictionary.ContainsKey(schemaForGrid))
            {
                return ReportColumnDictionary[schemaForGrid];
            }
            else if (ReportColumnDictionary.ContainsKey(gridColumnName))
            {
                return ReportColumnDictionary[gridColumnName];
            }

            // Unmapped columns keep their grid name, so the grid and report column names must
            // already agree for any column not in the table.
            return gridColumnName;
        }

        #endregion

        /// <summary>
        /// Convert a <see cref="ExpressionOperator"/> (from <see cref="BrariVanGrid"/>) to a <see cref="ReportFilterField.FilterOperator"/> 
        /// (for <see cref="ReportFilterField"/>).
        /// </summary>
        /// <param name="expressionOperator">Grid-specific operator.</param>
        /// <returns>Equivalent Reports-specific operator.</returns>
        public static ReportFilterField.FilterOperator ConvertGridOperatorToReportOperator(ExpressionOperator expressionOperator)
        {
            // None is the result for any string not listed below.
            ReportFilterField.FilterOperator retVal = ReportFilterField.FilterOperator.None;

            // The match is exact and case-sensitive against the operator's Value. The join
            // operators carry surrounding spaces, so "AND" without spaces would not match " AND ".
            switch (expressionOperator.Value)
            {
                case " AND ":
                    retVal = ReportFilterField.FilterOperator.And;
                    break;
                case " OR ":
                    retVal = ReportFilterField.FilterOperator.Or;
                    break;
                case "=":
                    retVal = ReportFilterField.FilterOperator.Equals;
                    break;
                case "<>":
                    retVal = ReportFilterField.FilterOperator.NotEquals;
                    break;
                case ">":
                    retVal = ReportFilterField.FilterOperator.GreaterThan;
                    break;
                case ">=":
                    retVal = ReportFilterField.FilterOperator.GreaterThanOrEqualTo;
                    break;
                case "<":
                    retVal = ReportFilterField.FilterOperator.LessThan;
                    break;
                case "<=":
                    retVal = ReportFilterField.FilterOperator.LessThanOrEqualTo;
                    break;
                case "Is Null":
                    retVal = ReportFilterField.FilterOperator.IsNull;
                    break;
                case "Is Not Null":
                    retVal = ReportFilterField.FilterOperator.IsNotNull;
                    break;
                case "Like":
                    // The not-like operator can carry the Value "Like". The two are told apart by
                    // DisplayText: when it equals ExpressionHelper.NotLike's display text the
                    // result is NotLike, otherwise Like.
                    retVal = ExpressionHelper.NotLike.DisplayText.Equals(expressionOperator.DisplayText) ? ReportFilterField.FilterOperator.NotLike : ReportFilterField.FilterOperator.Like;
                    break;
                case "Not Like":
                    retVal = ReportFilterField.FilterOperator.NotLike;
                    break;
                default:
                    // An unknown operator is logged and not thrown, so the filter field is still
                    // built with FilterOperator.None.
                    Log.Warn("Undefined report operator: {0}", expressionOperator.Value);
                    break;
            }

            return retVal;
        }
    }
    #endregion

    #region Module Proxies
    /// <summary>
    /// Used by binding source to populate module combo box. Normally,
    /// binding source should have been bound to the actual collection, but in this case,
    /// that involves exposing internal classes because not all modules are selectable
    /// (for example Reporting module is not selectable, but it exist in the AOM collection).
    /// </summary>
    class ModuleProxyList : List<ModuleProxy>
    {
        /// <summary>
        /// Builds one proxy per module in collection order. AdministrationAddIn.Instance must be
        /// set before this runs, because each module is compared with its ReportingModule.
        /// </summary>
        public ModuleProxyList(ApplicationModuleCollection modules)
        {
            foreach (KeyValuePair<string, ApplicationModule> kvp in modules)
            {
                ApplicationModule module = kvp.Value;

                //no reporting module
                if (!object.ReferenceEquals(module, AdministrationAddIn.Instance.ReportingModule))
                {
                    // The reporting module is skipped by reference identity, not by name. The
                    // proxy's Name comes from module.ToString() and its DisplayName from
                    // LocalizedName.
                    Add(new ModuleProxy(module.LocalizedName, module.ToString()));
                }
            }
        }
    }

    /// <summary>
    /// Plain name pair that the module combo box binds to. Changing either property changes only
    /// the proxy, not the module.
    /// </summary>
    class ModuleProxy
    {
        string _displayName;
        string _name;

        public ModuleProxy(string displayName, string name)
        {
            _displayName = displayName;
            _name = name;
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
    #endregion

    #region Report Proxies
    /// <summary>
    /// A BindingList, so bound controls are notified as items are added or removed. A null
    /// collection in the constructor yields an empty list.
    /// </summary>
    class ReportProxyList : System.ComponentModel.BindingList<ReportProxy>
    {
        public ReportProxyList(ReportConfigCollection reports) : base()
        {
            if (reports != null)
            {
                foreach (IReportConfig info in reports)
                {
                    // Each proxy takes a copy of the config's title, key, owner, type and source
                    // at construction time. Later changes to the config do not reach the proxy.
                    Add(new ReportProxy(info.Title, info.ReportKey, info.Owner, info.ReportType, info.ReportSource));
                }
            }
        }
        
        protected override void RemoveItem(int index)
        {

            base.RemoveItem(index);
        }

        /// <summary>
        /// Removes a report from the registry and from this list, or does nothing if the item is
        /// not in the list.
        /// </summary>
        public void RemoveProxy(ReportProxy item)
        {
            // IndexOf compares with ReportProxy's Equals. ReportProxy does not override Equals
            // here, so only the same instance is found, not an equal-looking copy.
            int index = IndexOf(item);
            if (index > -1)
            {                
                // The registry is updated before the list. If Remove throws, the item stays in the
                // list, and the registry and list remain consistent.
                AdministrationAddIn.Instance.ReportingModule.ReportsRegistry.Remove(item.Key, true);

                RemoveItem(index);
            }
        }

        /// <summary>
        /// Registers the config and then appends a proxy for it. The proxy's Key is the key
        /// argument, not reportConfig.ReportKey, and RemoveProxy later hands that stored Key to the
        /// registry.
        /// </summary>
        public void AddProxy(IReportConfig reportConfig, string key)
        {
            // Registering first means that an exception from the registry leaves the list
            // unchanged.
            AdministrationAddIn.Instance.ReportingModule.ReportsRegistry.Add(reportConfig, true);
            
            ReportProxy item = new ReportProxy(reportConfig.Title,
                                               key,
                                               reportConfig.Owner,
                                               reportConfig.ReportType,
                                               reportConfig.ReportSource);

            Add(item);
        }
    }

    /// <summary>
    /// Holds a snapshot of one report's display values for binding. The setters change only these
    /// fields; they do not touch the report config or the registry.
    /// </summary>
    class ReportProxy
    {
        string _title,
               _key,
               _owner;

        ReportType _reportType;
        ReportSource _reportSource;

        public ReportProxy(string title, string key, string owner, ReportType reportType, ReportSource reportSource)
        {
            _title = title;
            _key = key;
            _owner = owner;
            _reportType = reportType;
            _reportSource = reportSource;
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// RemoveProxy passes this value to ReportsRegistry.Remove, so editing it on a listed proxy
        /// changes which registry entry a later removal targets.
        /// </summary>
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public string Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        public ReportType ReportType
        {
            get { return _reportType; }
            set { _reportType = value; }
        }

        public ReportSource ReportSource
        {
            get { return _reportSource; }
            set { _reportSource = value; }
        }
    }
    #endregion
}
