/*
 * Checks the application object model in three ways: a command registered in a module runs when
 * looked up by its name, a command whose authorization check fails shows a message and does not
 * run, and a guided task moves through its steps across a chain of hosts. The constructor installs
 * security, licensing and a message handler that records texts instead of showing dialogs. Dispose
 * removes that handler and cancels any task on GuidedTaskManager.Instance, which is one object
 * shared by every test.
 */
namespace Tests.Framework
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.WinForms;
	using BrariVan.Core.Licensing;
	using BrariVan.Core.Security;
	using Xunit;

	/// <summary>Commands run by name and stop on a failed validation; guided tasks move through their steps.</summary>
	public class AomTests : IDisposable
	{
		/// <summary>
		/// Each text passed to the message handler, in the order shown, so a test can count the
		/// messages and read them by position.
		/// </summary>
		private readonly List<string> _messages = new List<string>();
		private readonly TestModule _module = new TestModule();

		public AomTests()
		{
			TDE.Security = SecurityFactory.GetInstance();
			TDE.Licensing = LicensingFactory.GetInstance(null);
			// The handler returns OK at once, so a validation message never waits on a dialog.
			TDE.MessageHandler = delegate(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
			{
				_messages.Add(text);
				return DialogResult.OK;
			};
		}

		public void Dispose()
		{
			TDE.MessageHandler = null;
			// Because GuidedTaskManager.Instance is shared, a task left running by a failed test
			// would otherwise still be current in the next one.
			GuidedTaskManager.Instance.CancelCurrentTask();
		}

		[Fact]
		public void ARegisteredCommandExecutesByName()
		{
			RunCommand command = new RunCommand(_module);
			_module.Commands.Add(command);
			int executed = 0;
			command.CommandExecuted += delegate { executed++; };

			// The key is the name in the class's CommandHandler attribute, "TestRun".
			_module.Commands["TestRun"].Execute(null);

			Assert.Same(command, _module.Commands["TestRun"]);
			Assert.Equal(1, command.Runs);
			Assert.Equal(1, executed);
			// An unknown name is expected to give null, not an exception.
			Assert.Null(_module.Commands["Unknown"]);
		}

		[Fact]
		public void AFailedValidationShowsItsMessageAndStopsTheCommand()
		{
			LicensedCommand licensed = new LicensedCommand(_module);
			AdminCommand admin = new AdminCommand(_module);
			// The test keeps its own args so that it can see the Cancel flag that a failed
			// validation sets.
			CommandExecutionEventArgs args = new CommandExecutionEventArgs(licensed.Name);
			bool executed = false;
			licensed.CommandExecuted += delegate { executed = true; };

			// Both checks are expected to fail. ExecuteCore is then never reached, so Runs stays 0
			// and CommandExecuted is not raised. The licensed command runs first, so its message
			// is _messages[0].
			licensed.Execute(null, args);
			admin.Execute(null);

			Assert.Equal(0, licensed.Runs);
			Assert.Equal(0, admin.Runs);
			Assert.False(executed);
			Assert.True(args.Cancel);
			Assert.Equal(2, _messages.Count);
			Assert.Contains("license", _messages[0]);
			Assert.Contains("administrator", _messages[1]);

			// ValidateCommandState is expected to apply the same licence check to Enabled, without
			// running the command.
			licensed.ValidateCommandState();
			Assert.False(licensed.Enabled);
		}

		[Fact]
		public void AGuidedTaskMovesThroughItsStepsAsHostsCompleteThem()
		{
			GuidedTask task = new GuidedTask("CreateThing", 1);
			foreach (string name in new[] { "Open", "Fill", "Save" })
			{
				task.Steps.AddLast(new GuidedStep(task, name, 2, 3, 4));
			}
			// The second host is built first because the first one takes it as the host that
			// follows.
			TestHost second = new TestHost(null);
			TestHost first = new TestHost(second);
			List<string> events = new List<string>();
			EventHandler<GuidedTaskEventArgs> started = delegate(object s, GuidedTaskEventArgs e) { events.Add("started " + e.Task.TaskName); };
			EventHandler<GuidedTaskEventArgs> completed = delegate(object s, GuidedTaskEventArgs e) { events.Add("completed " + e.Task.IsCompleted); };
			GuidedTaskManager.Instance.TaskStarted += started;
			GuidedTaskManager.Instance.TaskCompleted += completed;
			// The handlers are added to the shared manager, so the finally block removes them even
			// if an assert fails.
			try
			{
				GuidedTaskManager.Instance.ExecuteTask(task, first);
				Assert.Equal("CreateThing.Open", GuidedTaskManager.Instance.CurrentStep.FullName);

				GuidedTaskManager.Instance.CompleteCurrentStep();
				Assert.Equal("CreateThing.Fill", GuidedTaskManager.Instance.CurrentStep.FullName);

				GuidedTaskManager.Instance.CompleteCurrentStep();
				Assert.Equal("CreateThing.Save", GuidedTaskManager.Instance.CurrentStep.FullName);
				Assert.False(task.IsCompleted);

				// Completing the last step clears CurrentStep and marks the task complete. That
				// has already happened when TaskCompleted is raised, which is why the event
				// records "completed True".
				GuidedTaskManager.Instance.CompleteCurrentStep();
				Assert.Null(GuidedTaskManager.Instance.CurrentStep);
				Assert.True(task.IsCompleted);
			}
			finally
			{
				GuidedTaskManager.Instance.TaskStarted -= started;
				GuidedTaskManager.Instance.TaskCompleted -= completed;
			}

			// The first host registers only Open. Unregistering Open returns the second host,
			// which then registers Fill and Save. Unregistering Save returns null, and the task
			// ends.
			Assert.Equal(new[] { "CreateThing.Open" }, first.Registered);
			Assert.Equal(new[] { "CreateThing.Fill", "CreateThing.Save" }, second.Registered);
			Assert.Equal(new[] { "started CreateThing", "completed True" }, events);
		}

		/// <summary>
		/// Has no explorer and no navigation bar; it only owns the Commands collection.
		/// </summary>
		private sealed class TestModule : ApplicationModule
		{
			public TestModule() : base("Tests.TestModule", null) { }
			public override int NameMetadataId { get { return 0; } }
			public override IExplorer CreateExplorer(CommandBarCollection commandBars) { return null; }
			public override NavigationBarItem CreateNavigationBarItem() { return null; }
		}

		[CommandHandler("TestRun")]
		private class RunCommand : ApplicationCommand
		{
			public int Runs;
			public RunCommand(ApplicationModule module) : base(module) { }
			protected override void ExecuteCore(object sender, CommandExecutionEventArgs args) { Runs++; }
		}

		/// <summary>
		/// Inherits Runs and ExecuteCore from RunCommand and replaces only the authorization check.
		/// </summary>
		[CommandHandler("TestLicensed")]
		private sealed class LicensedCommand : RunCommand
		{
			public LicensedCommand(ApplicationModule module) : base(module) { }
			protected override void AuthorizeCommand() { ValidateLicense(LicenseItemName.SecurityRole); }
		}

		[CommandHandler("TestAdmin")]
		private sealed class AdminCommand : RunCommand
		{
			public AdminCommand(ApplicationModule module) : base(module) { }
			protected override void AuthorizeCommand() { ValidateAdministratorAuthorization(); }
		}

		/// <summary>
		/// Records the full name of each step it is asked to register. When a step is unregistered,
		/// it hands over to _next. PerformStep does nothing.
		/// </summary>
		private sealed class TestHost : IGuidedStepHost
		{
			private readonly IGuidedStepHost _next;
			public readonly List<string> Registered = new List<string>();
			public TestHost(IGuidedStepHost next) { _next = next; }
			public void PerformStep(GuidedStep guidedStep) { }
			public BalloonDescriptor RegisterStepHandlers(GuidedStep guidedStep)
			{
				Registered.Add(guidedStep.FullName);
				// The tests check only the registrations, never the descriptor's values.
				return new BalloonDescriptor(null, AnchorPosition.TopLeft, System.Drawing.Point.Empty, BeakPosition.TopLeft);
			}
			public IGuidedStepHost UnregisterStepHandlers(GuidedStep guidedStep) { return _next; }
		}
	}
}
