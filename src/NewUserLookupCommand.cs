/*
 * Abstract base for adding a user-lookup value named by EntityName, where subclasses decide
 * existence and creation. ExecuteCore first asks IsExistingItem. A known name shows an information
 * box and cancels. Otherwise a Yes/No prompt decides: Yes opens a DBSession with TDE credentials,
 * connects it and runs CreateAndPersist; No clears both outputs and cancels.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    using System.Windows.Forms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms; 
    using BrariVan.Core.DataAccess;


    public abstract class NewUserLookupCommand : CreateEntityCommand
    {
        /// <summary>
        /// Subclasses create and save the value inside the connected session this base class
        /// supplies.
        /// </summary>
        public abstract void CreateAndPersist(object sender, DBSession dbSession, string value);
        /// <summary>
        /// Decides whether ExecuteCore stops with the already-exists message.
        /// </summary>
        public abstract bool IsExistingItem(string name);

        public NewUserLookupCommand(ApplicationModule module)
            : base(module)
        { 
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            if (IsExistingItem(EntityName))
            {
                TDE.ShowDialog(string.Format("UserLookup {0} already exist.", EntityName), "Add New UserLookup value",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                args.Cancel = true;
            }
            else
            {
                if (TDE.ShowDialog("Show create UserLookup UI here.  Adding value to UserLookup: " + EntityName,
                    "Add New UserLookup value", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                    try
                    {
                        // dbSession is rebound to what Connect returns, so the finally closes the
                        // connected object; if Connect throws, the finally closes the session from
                        // OpenNew instead.
                        using (dbSession = dbSession.Connect())
                        {
                            CreateAndPersist(sender, dbSession, EntityName);
                            args.Cancel = false;
                        }
                    }
                    finally
                    {
                        dbSession.Close();
                    }
                }
                else
                {
                    NewEntity = null;
                    NewEntityInfo = null;
                    args.Cancel = true;
                }
            }
        }

    }
}
