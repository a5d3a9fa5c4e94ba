using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class ValuePropositionPanel : BrariVanPanel
    {
        #region Fields 

        List<string> _completedTaskNames;

        #endregion

        #region Properties

        /// <summary>
        /// Grab and cache the completed task names (lazy initialization).
        /// </summary>
        public List<string> CompletedTaskNames
        {
            get
            {
                // The lookup runs at most once per panel; tasks completed later are not added
                // here, and the status images are refreshed through OnGuidedTaskCompleted instead.
                if (_completedTaskNames == null)
                {
                    // This is first reached from CreateGuidedTaskCollection during OnLoad, so the
                    // log query runs on load and not in the constructor.
                    _completedTaskNames = GetCompletedTaskNamesForCurrentTechnician();
                }

                return _completedTaskNames;
            }
        }

        #endregion

        #region Construction

        public ValuePropositionPanel() : base()
        {
            InitializeComponent();
            // The manager is a singleton that outlives this panel, so Dispose has to remove this
            // handler or the panel is kept alive and keeps writing log entries.
            GuidedTaskManager.Instance.TaskCompleted += new EventHandler<GuidedTaskEventArgs>(OnGuidedTaskCompleted);
            // The region depends on the container's size, so it is built here for the designer
            // size and rebuilt on each resize.
            UpdateGroupBoxContainerPanelLayout();
        }

        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The inner controls are built on load; until then the group boxes have no
            // GuidedTaskListControl and the casts in the event handler and ResetProgressOnAllTasks
            // would fail.
            PopulateTasks();
        }

        #endregion

        #region Public Methods

        public void ResetProgressOnAllTasks()
        {
            ((GuidedTaskListControl)easyToConfigureGroupBox.InnerControl).ResetProgressOnAllTasks();
            ((GuidedTaskListControl)easyToManageGroupBox.InnerControl).ResetProgressOnAllTasks();    
            ((GuidedTaskListControl)tailoredPerformanceGroupBox.InnerControl).ResetProgressOnAllTasks();
        }
        #endregion

        #region Private Methods


        /// <summary>
        /// Update the layout of the panel with the group boxes to give it rounded corners.
        /// </summary>
        /// <remarks>
        /// This has to be done manually because the Group Boxes are positioned absolutely so they don't resize correctly
        /// </remarks>
        private void UpdateGroupBoxContainerPanelLayout()
        {
            GraphicsPath oPath = new GraphicsPath();

            //Create rounded corners on the group box
            oPath.AddArc(0, 0, 25, 25, 180, 90);
            // Each corner is a 25 by 25 arc placed against the current size; with a width of 683
            // the top right arc starts at x = 658.
            oPath.AddArc(groupBoxContainerPanel.Width - 25, 0, 25, 25, 270, 90);
            oPath.AddArc(groupBoxContainerPanel.Width - 25, groupBoxContainerPanel.Height - 25, 25, 25, 0, 90);
            oPath.AddArc(0, groupBoxContainerPanel.Height - 25, 25, 25, 90, 90);
            // Closing the figure joins the four arcs with straight edges, which gives the rounded
            // rectangle used as the clip region.
            oPath.CloseAllFigures();
            
            Region rgn = new Region(oPath);
            // Each call assigns a new Region built from a new GraphicsPath.
            groupBoxContainerPanel.Region = rgn;
        }
        /// <summary>
        /// Populates the task list for easy to configure, easy to manage, and tailored performance tasks
        /// For each grouping we get the collection of guided tasks, initialize them if needed
        /// Then we check to see what tasks were completed in the GuidedTaskLogs so we read global state
        /// </summary>
        private void PopulateTasks()
        {
            // These names must match the text of the GuidedTaskType values that the factory and
            // the log use, so they are built with ToString instead of literals.
            string[] configurationControlNames = new string[]
            {
                GuidedTaskType.CreateTechnician.ToString(),
                GuidedTaskType.CreateRequestor.ToString(),
                GuidedTaskType.AuditLocalMachine.ToString()
            };
            GuidedTaskCollection configurationTasks = CreateGuidedTaskCollection(configurationControlNames);

            easyToConfigureGroupBox.InnerControl = 
                    new GuidedTaskListControl(
                        Resources.Configuration,
                        configurationTasks
                    );
            
            string[] supportControlNames = new string[]
            {
                GuidedTaskType.CreateWorkOrder.ToString(),
                GuidedTaskType.EditWorkOrder.ToString(),
                GuidedTaskType.CloseWorkOrder.ToString(),
                GuidedTaskType.CreateRequestForChange.ToString()
            };
            GuidedTaskCollection manageTasks = CreateGuidedTaskCollection(supportControlNames);

            easyToManageGroupBox.InnerControl =
                    new GuidedTaskListControl(
                        Resources.User_Tech_Support,
                        manageTasks
                    );
                        
            string[] performanceControlNames = new string[]
            {
                GuidedTaskType.ViewDashboard.ToString(),
                GuidedTaskType.ViewWorkOrdersInGrid.ToString(),
                GuidedTaskType.ViewPredefinedReport.ToString()
            };
            GuidedTaskCollection performanceTasks = CreateGuidedTaskCollection(performanceControlNames);

            tailoredPerformanceGroupBox.InnerControl = 
                    new GuidedTaskListControl(
                        Resources.Reports,
                         performanceTasks
                    );
            
            learnHowGroupBox.InnerControl = 
                    new ContactUsListControl(
                        Resources.Favorites
                    );
        }

        /// <summary>
        /// Check which tasks were completed in the log and set the completed status on the guided task
        /// Create a guided task collection from the filled out tasks that match the specified name.
        /// The collection holds clones of the tasks.
        /// </summary>
        /// <param name="guidedTaskNames">The task names (type.ToString()) of the tasks we want to create</param>
        /// <returns>The resulting guided task collection</returns>
        private GuidedTaskCollection CreateGuidedTaskCollection(string[] guidedTaskNames)
        {
            GuidedTaskCollection guidedTaskCollection = new GuidedTaskCollection();
            foreach (string taskName in guidedTaskNames)
            {
                GuidedTask guidedTask = GuidedTaskFactory.GetGuidedTask(taskName);
                // Names the factory does not resolve are skipped, so a group can show fewer tasks
                // than names listed.
                if (guidedTask != null)
                {
                    // Match on the task's own TaskName, which is the string written to the log
                    // when a task completes, not on the requested name passed to the factory.
                    if (CompletedTaskNames.Contains(guidedTask.TaskName))
                    {
                        // This sets the flag on the task returned by the factory before cloning,
                        // so the clone carries it; the task returned by the factory is left marked
                        // as well.
                        guidedTask.IsCompleted = true;
                    }
                    // The list holds a clone, so later changes to the task the factory returns do
                    // not reach this list.
                    guidedTaskCollection.Add((GuidedTask)guidedTask.Clone());
                }
            }
            return guidedTaskCollection;
        }

        /// <summary>
        /// Get the list of Guided Task names that were saved to the guided task log based on the technician.
        /// </summary>
        /// <returns>List of guided task names that were completed</returns>
        private static List<string> GetCompletedTaskNamesForCurrentTechnician()
        {
            List<string> completedTaskNames = new List<string>();
            
            GuidedTaskLogCollection guidedTaskLogCollection = ExperienceCommon.GetGuidedTaskLogsForCurrentTechnician();
            foreach (GuidedTaskLog guidedTaskLog in guidedTaskLogCollection)
            {
                // Each log row adds one entry, so a task logged twice appears twice; Contains
                // still treats it as one completed task.
                completedTaskNames.Add(guidedTaskLog.GuidedTaskName);    
            }
            return completedTaskNames;
        }

        /// <summary>
        /// Guided Task completed. Let's check which tasks are completed and update pictures.
        /// Also save self to Task Log.
        /// </summary>
        /// <param name="sender">Source</param>
        /// <param name="e">Event Args</param>
        private void OnGuidedTaskCompleted(object sender, GuidedTaskEventArgs e)
        {
            // The event can fire for a task that is not completed; only completed tasks refresh
            // the images and are written to the log.
            if (e.Task.IsCompleted)
            {
                // Refresh the status images on each task list
                ((GuidedTaskListControl)easyToConfigureGroupBox.InnerControl).UpdateTaskStatusImages();
                ((GuidedTaskListControl)easyToManageGroupBox.InnerControl).UpdateTaskStatusImages();
                ((GuidedTaskListControl)tailoredPerformanceGroupBox.InnerControl).UpdateTaskStatusImages();

                // Track the guided task as completed in the log table
                DBSession session = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    // The connected session replaces the opened one and is disposed at the end of
                    // the using block; Close in the finally block still runs on failure.
                    using (session = session.Connect())
                    {
                        // The technician row is looked up by the session's client identifier, and
                        // the log entry is tied to it.
                        Technician technician = AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnician(session, TDE.Session.ClientIdentifier);
                        GuidedTaskLog log = new GuidedTaskLog(e.Task.TaskName, DateTime.Now, technician);
                        AdministrationAddIn.Instance.AdministrationModule.Service.PersistGuidedTaskLog(session, log);
                        // Nothing is written until SaveChanges; a failure before this point leaves
                        // no log entry.
                        session.SaveChanges();
                    }
                }
                catch(Exception exception)
                {
                    // A failed save shows a dialog and is logged, but the status images were
                    // already refreshed above, so the screen can show a task as done with no log
                    // entry for it.
                    TDE.ShowErrorDialog(exception, ExperienceModuleErrorCode.SaveGuidedTaskLogs);
                    Log.Error(exception, "Failed to save completed tasks to GuidedTaskLog for technician with id: {0}", TDE.Session.ClientIdentifier);
                }
                finally
                {
                    session.Close();
                }
            }
        }
        
        #endregion

        #region Event Handlers

        private void groupBoxContainerPanel_Resize(object sender, EventArgs e)
        {
            UpdateGroupBoxContainerPanelLayout();
        }

        #endregion

        #region IDisposable members

        /// <summary>
        /// Clean up the local resources and dispose of them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a newly created delegate works because delegates are equal when they
                // have the same target and method.
                GuidedTaskManager.Instance.TaskCompleted -= new EventHandler<GuidedTaskEventArgs>(OnGuidedTaskCompleted);
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
