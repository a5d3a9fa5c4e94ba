/*
 * Builds guided tasks on demand and keeps them in one static collection, so the same task instance
 * is reused after its first successful build. GetGuidedTask checks the cache first, falls back to
 * CreateGuidedTask on a miss, and stores only non-null results. CreateGuidedTask maps each known
 * name to a task holding an ordered list of steps, each step carrying its own name and three
 * metadata ids. The order in which steps are appended is the order they have in the task, and
 * every one of the ten tasks ends with an OpenExperienceModule step.
 */
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// A static class responsible for generating <see cref="GuidedTask"/> objects, and caching them.
    /// </summary>
	public static class GuidedTaskFactory
	{
		/// <summary>
		/// Shared by every caller for the life of the process; because the cached instance is
		/// returned on each later request, any change one caller makes to a task or its steps is
		/// seen by all others.
		/// </summary>
		private static GuidedTaskCollection _tasks = new GuidedTaskCollection();

        /// <summary>
        /// Returns the task with the specified name
        /// </summary>
        /// <param name="taskName"></param>
        /// <returns></returns>
        public static GuidedTask GetGuidedTask( string taskName )
        {
            // A null from the indexer is treated as a cache miss; for example, the first request
            // for "ViewDashboard" finds nothing here and goes on to build the task.
            GuidedTask nTask = _tasks[taskName];

            if ( nTask == null )
            {
                // Names that match no case come back null from here.
                nTask = CreateGuidedTask( taskName );

                // A null result is not cached, so an unknown name is retried on every call and
                // keeps returning null without adding anything to the collection.
                if ( nTask != null )
                {
                    _tasks.Add( nTask );
                }
            }

            // Either the cached instance, a freshly built one that is now cached, or null for an
            // unrecognized name.
            return nTask;
        }

        /// <summary>
        /// Creates the <see cref="GuidedTask"/> object that corresponds to the given name. 
        /// </summary>
        /// <param name="taskName"></param>
        /// <returns></returns>
        private static GuidedTask CreateGuidedTask( string taskName )
        {
            // Stays null when no case matches, which is the only way this method signals an
            // unknown name.
            GuidedTask nTask = null;

            // The match is on the exact string, so any difference in case or spelling falls
            // through to the null result; for example, "createtechnician" builds nothing.
            switch( taskName )
            {
                // Each case body is wrapped in braces because all switch sections share one scope;
                // without the braces, declaring nStep again in every case would not compile. This
                // task has seven steps.
                case "CreateTechnician":
                    {
                        //definition of the task's overall metadata id
                        nTask = new GuidedTask( taskName, 6504/*MetadataObjectMetadataId*/); 

                        #region Create Technician Steps 
                        // A step takes its owning task, a step name and three ids, which the
                        // inline notes label as the step's object, header and body metadata ids.
                        GuidedStep nStep = new GuidedStep( nTask,"OpenHelpDeskModule",6506/*MetadataObjectMetadataId*/, 6507/*HeaderMetadataObjectMetadataId*/, 6508/*BodyMetadataObjectMetadataId*/ );
                        // Appending keeps the written order as the task's step order, and the step
                        // is built against the same task it is added to.
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "OpenTechnicians", 6509/*MetadataObjectMetadataId*/, 6510/*HeaderMetadataObjectMetadataId*/, 6511/*BodyMetadataObjectMetadataId*/ );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "ClickAddButton", 6512/*MetadataObjectMetadataId*/, 6513/*HeaderMetadataObjectMetadataId*/, 6514/*BodyMetadataObjectMetadataId*/ );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "FillOutForm", 6515/*MetadataObjectMetadataId*/, 6516/*HeaderMetadataObjectMetadataId*/, 6517/*BodyMetadataObjectMetadataId*/ );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "ClickSaveButton", 6518/*MetadataObjectMetadataId*/, 6519/*HeaderMetadataObjectMetadataId*/, 6520/*BodyMetadataObjectMetadataId*/ );
                        nTask.Steps.AddLast( nStep );

                        // Order comes from the AddLast calls, not from the ids: this step uses
                        // 6679 to 6681, yet it follows ClickSaveButton at 6518 to 6520 and comes
                        // before OpenExperienceModule at 6521 to 6523.
                        nStep = new GuidedStep(nTask, "ClickOKButton", 6679/*MetadataObjectMetadataId*/, 6680/*HeaderMetadataObjectMetadataId*/, 6681/*BodyMetadataObjectMetadataId*/);
                        nTask.Steps.AddLast(nStep);

                        nStep = new GuidedStep( nTask, "OpenExperienceModule", 6521/*MetadataObjectMetadataId*/, 6522/*HeaderMetadataObjectMetadataId*/, 6523/*BodyMetadataObjectMetadataId*/ );
                        nTask.Steps.AddLast( nStep );
                        #endregion

                        break;
                    }
                // Nine steps, the longest list here; the ids are not annotated but use the same
                // object, header and body argument order as above.
                case "CreateRequestor":
                    {
                        nTask = new GuidedTask( taskName, 6524 );

                        #region Create Requestor Steps
                        GuidedStep nStep = new GuidedStep( nTask, "OpenHelpDeskModule", 6526, 6527, 6528 );
                        nTask.Steps.AddLast( nStep );
                        
                        nStep = new GuidedStep( nTask, "OpenUsers", 6529, 6530, 6531 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "ClickAddButton", 6532, 6533, 6534 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "FillOutGeneralTab", 6535, 6536, 6537 );
                        nTask.Steps.AddLast( nStep );

                        // The user is walked through ClickWindowsAuthCheckBox before
                        // EnterLoginName only because of the order of these appends.
                        nStep = new GuidedStep( nTask, "ClickWindowsAuthCheckBox", 6538, 6539, 6540 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "EnterLoginName", 6541, 6542, 6543 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "ClickSaveButton", 6544, 6545, 6546 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "ClickOKButton", 6547, 6548, 6549 );
                        nTask.Steps.AddLast( nStep );
                        
                        nStep = new GuidedStep( nTask, "OpenExperienceModule", 6550, 6551, 6552 );
                        nTask.Steps.AddLast( nStep );
                        #endregion

                        break;
                    }
                // Five steps; the step ids jump from 6555 to 6559 and later to 6581, so ids are
                // used exactly as given and need not be consecutive.
                case "AuditLocalMachine":
                    {
                        nTask = new GuidedTask( taskName, 6525 );

                        #region Audit Machine Steps
                        GuidedStep nStep = new GuidedStep( nTask, "OpenInventoryModule", 6553, 6554, 6555 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "SelectAudit", 6559, 6560, 6561 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "ViewAuditResults", 6581, 6582, 6583 );
                        nTask.Steps.AddLast( nStep );

                        // This step's ids come from a later range than its neighbours', but it is
                        // still the fourth step because of where it is appended.
                        nStep = new GuidedStep(nTask, "CloseAssetWindow", 6695, 6696, 6697);
                        nTask.Steps.AddLast(nStep);

                        nStep = new GuidedStep( nTask, "OpenExperienceModule", 6584, 6585, 6586 );
                        nTask.Steps.AddLast( nStep );
                        #endregion

                        break;
                    }
                // Six steps; this task and CreateRequestForChange share their first two step
                // names, but each builds its own GuidedStep objects with different ids, so a step
                // name is not a key shared across tasks.
                case "CreateWorkOrder":
                    {
                        nTask = new GuidedTask( taskName, 6562 );

                        #region Create Work Order Steps
                        GuidedStep nStep = new GuidedStep( nTask, "OpenHelpDeskModule", 6563, 6564, 6565 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "SelectNewWorkOrder", 6566, 6567, 6568 );
                        nTask.Steps.AddLast( nStep );
                        
                        nStep = new GuidedStep( nTask, "SelectRequestor", 6569, 6570, 6571 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "EnterSummary", 6572, 6573, 6574 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "ClickSaveAndCloseButton", 6575, 6576, 6577 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "OpenExperienceModule", 6578, 6579, 6580 );
                        nTask.Steps.AddLast( nStep );
                        #endregion

                        break;
                    }
                case "EditWorkOrder":
                    {
                        nTask = new GuidedTask( taskName, 6587 );

                        #region Edit Work Order Steps
                        GuidedStep nStep = new GuidedStep( nTask, "OpenHelpDeskModule", 6588, 6589, 6590 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "OpenWorkOrder", 6591, 6592, 6593 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "ChangeTechnician", 6594, 6595, 6596 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "AddNote", 6597, 6598, 6599 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "ClickSaveAndCloseButton", 6600, 6601, 6602 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "OpenExperienceModule", 6603, 6604, 6605 );
                        nTask.Steps.AddLast( nStep );
                        #endregion

                        break;
                    }
                // Seven steps; ClickSaveButton and ClickSaveAndCloseButton are separate steps with
                // separate ids.
                case "CloseWorkOrder":
                    {
                        nTask = new GuidedTask( taskName, 6606 );

                        #region Close Work Order Steps
                        GuidedStep nStep = new GuidedStep( nTask, "OpenHelpDeskModule", 6607, 6608, 6609 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "OpenWorkOrder", 6610, 6611, 6612 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "ClickChangeStatusToClosedButton", 6613, 6614, 6615 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "ClickSaveButton", 6616, 6617, 6618 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "ExamineAuditTrail", 6619, 6620, 6621 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "ClickSaveAndCloseButton", 6622, 6623, 6624 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "OpenExperienceModule", 6625, 6626, 6627 );
                        nTask.Steps.AddLast( nStep );
                        #endregion

                        break;
                    }
                // Six steps, and the only task that starts from OpenDashboardModule.
                case "ViewDashboard":
                    {
                        nTask = new GuidedTask( taskName, 6628 );

                        #region View Dashboard Steps
                        GuidedStep nStep = new GuidedStep( nTask, "OpenDashboardModule", 6629, 6630, 6631 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "SelectWorkOrderActivityFromMenu", 6632, 6633, 6634 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "SelectHelpDeskFromMenu", 6635, 6636, 6637 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "SelectSystemViewsFromMenu", 6638, 6639, 6640 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "SelectOverdueWorkOrdersFromMenu", 6641, 6642, 6643 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "OpenExperienceModule", 6644, 6645, 6646 );
                        nTask.Steps.AddLast( nStep );
                        #endregion

                        break;
                    }
                // Six steps; SelectSystemViewsFromMenu also appears in ViewDashboard, but it uses
                // ids 6654 to 6656 here and 6638 to 6640 there.
                case "ViewWorkOrdersInGrid":
                    {
                        nTask = new GuidedTask( taskName, 6647 );

                        #region View Work Order in Grids
                        GuidedStep nStep = new GuidedStep( nTask, "OpenHelpDeskModule", 6648, 6649, 6650 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "ClickGridViewMenu", 6651, 6652, 6653 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "SelectSystemViewsFromMenu", 6654, 6655, 6656 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "SelectOpenWorkOrdersFromMenu", 6657, 6658, 6659 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "GroupGridByRequestor", 6660, 6661, 6662 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "OpenExperienceModule", 6663, 6664, 6665 );
                        nTask.Steps.AddLast( nStep );
                        #endregion

                        break;
                    }
                // Four steps, the shortest list.
                case "ViewPredefinedReport":
                    {
                        nTask = new GuidedTask( taskName, 6666 );

                        #region View Predefined Report
                        GuidedStep nStep = new GuidedStep( nTask, "OpenReportsModule", 6667, 6668, 6669 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "SelectInventoryInReportsByModuleDropDown", 6670, 6671, 6672 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "SelectAuditAssetConfigurationByAssetID", 6673, 6674, 6675 );
                        nTask.Steps.AddLast( nStep );

                        nStep = new GuidedStep( nTask, "OpenExperienceModule", 6676, 6677, 6678 );
                        nTask.Steps.AddLast( nStep );
                        #endregion

                        break;
                    }
                // The task id 7170 is higher than every step id in this task, and the step ids
                // skip 7148, so nothing here depends on task and step ids forming one run.
                case "CreateRequestForChange":
                    {
                        nTask = new GuidedTask(taskName, 7170 );

                        #region CreateRequestForChange
                        GuidedStep nStep = new GuidedStep(nTask, "OpenHelpDeskModule", 7145, 7146, 7147);
                        nTask.Steps.AddLast(nStep);

                        nStep = new GuidedStep(nTask, "SelectNewWorkOrder", 7149, 7150, 7151);
                        nTask.Steps.AddLast(nStep);

                        nStep = new GuidedStep(nTask, "SelectTypeSubtypeCategory", 7152, 7153, 7154);
                        nTask.Steps.AddLast(nStep);

                        nStep = new GuidedStep(nTask, "ClickSaveButton", 7155, 7156, 7157);
                        nTask.Steps.AddLast(nStep);

                        nStep = new GuidedStep(nTask, "ReviewChangeManagementInformation", 7158, 7159, 7160);
                        nTask.Steps.AddLast(nStep);

                        nStep = new GuidedStep(nTask, "ClickSaveAndCloseButton", 7161, 7162, 7163);
                        nTask.Steps.AddLast(nStep);

                        nStep = new GuidedStep(nTask, "OpenExperienceModule", 7164, 7165, 7166);
                        nTask.Steps.AddLast(nStep);
                        #endregion

                        break;
                    }
            }

            // Null when no case matched; GetGuidedTask relies on that null to skip caching.
            return nTask;
        }
   }
}
