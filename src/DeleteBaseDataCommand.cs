/*
 * Deletes one or many base-data records through a service that is found and called by reflection,
 * all inside one database transaction. ExecuteCore builds the service from the configured factory
 * type's static GetInstance(SecurityCredentials) and loads the entity for EntityId. It then asks
 * the user to confirm and deletes either that entity or each id in EntityIDs through
 * PerformDelete. Deleted entities are collected in _deletedEntities, and BaseDataDeleted is raised
 * for each one only after the commit, so listeners never hear of a delete that was rolled back.
 * Callers set EntityId, and optionally EntityIDs and EntityName, before executing; the command is
 * enabled only when EntityId is zero or more.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class DeleteBaseDataCommand : ApplicationCommand
    {
        #region Declarations

        /// <summary>
        /// Name and parameter list of the static factory method looked up on _serviceFactoryType;
        /// the factory type must declare GetInstance taking exactly one SecurityCredentials, or
        /// GetMethod finds nothing.
        /// </summary>
        private const string ServiceFactoryMethodName = "GetInstance";
        private static Type[] ServiceFactoryArgumentType = new Type[] { typeof(SecurityCredentials) };

        /// <summary>
        /// Default localizer ids for the lock dialog, passed on by the four-argument constructor;
        /// these are public static fields, so changing them affects every command built afterwards
        /// through that constructor.
        /// </summary>
        public static int DefaultObjectLockedTitleID = 4698;
        public static int DefaultObjectLockedTextID = 4699;

        private Type _serviceFactoryType;
        /// <summary>
        /// Method names on the service object: the get method must take (DBSession, object), while
        /// the delete method is found by name alone and so must not be overloaded.
        /// </summary>
        private string _getEntityServiceMethod;
        private string _deleteEntityServiceMethod;
        private int _objectLockedTitleID;
        private int _objectLockedTextID;
        /// <summary>
        /// -1 means no entity has been chosen; IsEnablingPrerequisiteMet keeps the command disabled
        /// until a value of 0 or more is set.
        /// </summary>
        private int _entityId = -1;
        /// <summary>
        /// When not null, ExecuteCore deletes these ids in place of EntityId, then sets the
        /// property back to null after the transaction block.
        /// </summary>
        private int[] _entityIDs;
        /// <summary>
        /// Filled while deleting and cleared just after each transaction begins; it is read only
        /// after the commit, to raise BaseDataDeleted once per deleted entity.
        /// </summary>
        private List<object> _deletedEntities = new List<object>();

        #endregion Declarations

        #region Properties

        public int ObjectLockedTitleID
        {
            get { return _objectLockedTitleID; }
            set { _objectLockedTitleID = value; }
        }

        public int ObjectLockedTextID
        {
            get { return _objectLockedTextID; }
            set { _objectLockedTextID = value; }
        }

        /// <summary>
        /// Localizer ids for the confirmation prompt; the prompt text is a format string whose {0}
        /// receives EntityName. They are protected so the subclasses can build the same prompt.
        /// </summary>
        protected int DeleteMessageId = 3041;
        protected int DeleteCaptionId = 3040;
        private string _entityName = "";
        private bool _supportsMultiDelete = true;

        #endregion Properties

        #region C'tor

        /// <summary>
        /// Leaves the factory type and both method names null; the base ExecuteCore needs them, so
        /// a command built this way can run only if a subclass overrides ExecuteCore.
        /// </summary>
        public DeleteBaseDataCommand(ApplicationModule module) : base(module)
        {
        }

        public DeleteBaseDataCommand(
            ApplicationModule module,
            Type serviceFactoryType,
            string getEntityServiceMethod,
            string deleteEntityServiceMethod)
            : this(module, serviceFactoryType, getEntityServiceMethod, deleteEntityServiceMethod, DefaultObjectLockedTitleID, DefaultObjectLockedTextID)
        {
        }

        /// <summary>
        /// Stores the reflection settings and the lock-dialog ids that ExecuteCore uses when a
        /// ProviderException is caught.
        /// </summary>
        public DeleteBaseDataCommand(
            ApplicationModule module,
            Type serviceFactoryType,
            string getEntityServiceMethod,
            string deleteEntityServiceMethod,
            int objectLockedTitleID,
            int objectLockedTextID)
            : this(module)
        {
            _serviceFactoryType = serviceFactoryType;
            _getEntityServiceMethod = getEntityServiceMethod;
            _deleteEntityServiceMethod = deleteEntityServiceMethod;
            _objectLockedTextID = objectLockedTextID;
            _objectLockedTitleID = objectLockedTitleID;
        }

        #endregion C'tor

        /// <summary>
        /// Using this property to specify whether or not the derived class can delete multiple items or not.
        /// </summary>
        public virtual bool SupportsMultiDelete 
        {
            get { return _supportsMultiDelete; }
            set { _supportsMultiDelete = value; }
        }

        #region Override

        /// <summary>
        /// Builds the copy with the four-argument constructor, so its lock-dialog ids start from
        /// DefaultObjectLockedTitleID and DefaultObjectLockedTextID, not from this instance's
        /// values; EntityId is copied explicitly after CloneProperties, and EntityIDs and
        /// EntityName are not set here.
        /// </summary>
        public override object Clone()
        {
            DeleteBaseDataCommand command = new DeleteBaseDataCommand(base.Module, _serviceFactoryType, _getEntityServiceMethod, _deleteEntityServiceMethod);
            this.CloneProperties(command);
            command.EntityId = EntityId;
            return command;
        }

        /// <summary>
        /// The base class reports the DeleteDepartment error code; each of the four subclasses
        /// overrides it with its own.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return AdministrationModuleErrorCode.DeleteDepartment; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The session is opened before the try so that the finally can close it; the object
            // returned by Connect replaces it and is disposed by the using.
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            object service = null;
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    // Invoking with a null target works only because GetInstance is static; the
                    // credentials passed are the same ones used to open the session.
                    MethodInfo serviceFactoryMethod = _serviceFactoryType.GetMethod(ServiceFactoryMethodName, ServiceFactoryArgumentType);

                    service = serviceFactoryMethod.Invoke(null, new object[] { TDE.Credentials });

                    // get the object that we have the id of
                    object entity = GetEntity(dbSession, service, _getEntityServiceMethod);
                    
                    // A missing primary entity cancels the command before any prompt, even when
                    // EntityIDs is set, because this lookup always uses EntityId.
                    if (entity == null)
                    {
                        args.Cancel = true;
                        return;
                    }

                    using (WaitCursor wait = new WaitCursor())
                    {
                        try
                        {
                            // if the message is yes send it down below to delete and commit the change
                            string message = string.Format(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteMessageId), EntityName);

                            // Answering No cancels before any transaction starts; the return still
                            // passes through the outer finally, which closes the session and
                            // disposes the service.
                            if (TDE.ShowDialog(message,
                                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeleteCaptionId),
                                System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
                            {
                                args.Cancel = true;
                                return;
                            }

                            // The list is cleared after BeginTransaction, so entities from an
                            // earlier run of this same instance are not announced again.
                            dbSession.BeginTransaction();
                            _deletedEntities.Clear();

                            // If it's a multidelete, then get the entities that the user wants deleted.
                            if (EntityIDs != null)
                            {
                                // Each id is fetched again inside the transaction; a null result
                                // makes PerformDelete throw, and either catch block then rolls
                                // back every delete made so far.
                                foreach (int id in EntityIDs) 
                                { 
                                    PerformDelete(GetEntity(dbSession, service, _getEntityServiceMethod, id), dbSession, service, _deleteEntityServiceMethod); 
                                }
                            }
                            else
                            {
                                // A single delete reuses the entity already loaded for the null
                                // check.
                                PerformDelete(entity, dbSession, service, _deleteEntityServiceMethod);
                            }
                                                            
                            // SaveChanges comes before CommitTransaction so the pending deletes
                            // are written inside the transaction; events are raised only after the
                            // commit, so a failed commit raises none.
                            dbSession.SaveChanges();
                            
                            dbSession.CommitTransaction();
                            foreach (object deletedEntity in _deletedEntities)
                                RaiseBaseDataDeleted(deletedEntity);
                        }
                        catch (ProviderException)
                        {
                            // A ProviderException is reported as a locked record: the user sees
                            // the lock dialog, the transaction is rolled back, and the command is
                            // neither cancelled nor rethrown.
                            string objMsg = string.Format(AdministrationAddIn.Instance.Localizer[_objectLockedTextID], "");
                            TDE.ShowDialog(objMsg,
                                AdministrationAddIn.Instance.Localizer[_objectLockedTitleID],
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Exclamation);
                            dbSession.RollbackTransaction();
                        }
                        catch (Exception exception)
                        {
                            // Any other failure cancels the command, rolls back, and is rethrown
                            // wrapped with InvalidPropertyValue and the command's Data.
                            args.Cancel = true;
                            dbSession.RollbackTransaction();
                            throw new ApplicationErrorException(exception, CommandErrorCode.InvalidPropertyValue, Data);
                        }

                        // clear the index avoid doing it more than once
                        EntityIDs = null;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The finally runs on every exit, including the early returns. The service is cast
                // rather than tested with as, so it must implement IDisposable or the cast throws
                // InvalidCastException.
                if (dbSession != null)
                    dbSession.Close();

                // Check to see if we created the object and need to dispose it
                if (service != null)
                    ((IDisposable)(service)).Dispose();
            }
        }

        /// <summary>
        /// Overload that loads the entity for EntityId; ExecuteCore uses it for the primary lookup
        /// and the null check.
        /// </summary>
        private object GetEntity(DBSession dbSession, object service, string serviceMethodName)
        {
            return GetEntity(dbSession, service, serviceMethodName, EntityId);
        }

        private object GetEntity(DBSession dbSession, object service, string serviceMethodName, int entityID)
        {
            // The id is passed boxed as object to match the (DBSession, object) signature; if no
            // such method exists, ServiceMethodNotFound is thrown with the method name.
            MethodInfo serviceMethod = service.GetType().GetMethod(serviceMethodName, new Type[] { typeof(DBSession), typeof(object) });
            if (serviceMethod == null)
            {
                throw new ApplicationErrorException(AddInErrorCode.ServiceMethodNotFound,
                    serviceMethodName);
            }

            return serviceMethod.Invoke(
                service,
                new object[] { dbSession, entityID });
        }

        /// <summary>
        /// Deletes through the service's named method and records the entity for the post-commit
        /// event; the catch only rethrows, so every failure reaches the handlers in ExecuteCore.
        /// </summary>
        private void PerformDelete(object entity, DBSession dbSession, object service, string serviceMethodName)
        {
            try
            {
                if (entity == null)
                {
                    throw new ApplicationErrorException(ErrorCode.NullObjectParameter, "Cannot find entity to delete!");
                }

                // GetMethod by name alone throws AmbiguousMatchException if the service type has
                // several public methods with this name.
                MethodInfo deleteMethod = service.GetType().GetMethod(serviceMethodName);
                if (deleteMethod == null)
                {
                    throw new ApplicationErrorException(AddInErrorCode.ServiceMethodNotFound,
                        serviceMethodName);
                }

                deleteMethod.Invoke(
                   service,
                   new object[] { dbSession, entity });

                // Listeners are told about each entity once the transaction commits.
                _deletedEntities.Add(entity);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion Override

        #region Entity Properties


        public int[] EntityIDs
        {
            get { return this._entityIDs; }
            set { this._entityIDs = value; }
        }

        public int EntityId
        {
            get { return this._entityId; }
            set { this._entityId = value; }
        }

        public string EntityName
        {
            get { return this._entityName; }
            set { this._entityName = value; }
        }
        #endregion

        #region Authorization

        /// <summary>
        /// Only administrators may run these deletes; a subclass can add more checks, as the
        /// security policy command adds a license check.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        #endregion Authorization

        #region Events

        public event EventHandler<BaseDataDeleteEventArgs> BaseDataDeleted;

        /// <summary>
        /// The delegate is copied to a local, so a handler removed between the null test and the
        /// call cannot cause a NullReferenceException.
        /// </summary>
        private void RaiseBaseDataDeleted(object entityDeleted)
        {
            EventHandler<BaseDataDeleteEventArgs> handler = BaseDataDeleted;
            if (handler != null)
                handler(this, new BaseDataDeleteEventArgs(entityDeleted));
        }

        #endregion

        #region Prerequisites

        /// <summary>
        /// With the default EntityId of -1 this returns false; any id of 0 or more enables the
        /// command.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                return (EntityId > -1);
            }
        }

        #endregion
    }
}
