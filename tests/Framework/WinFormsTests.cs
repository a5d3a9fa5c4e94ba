/*
 * Exercises three behaviours of the dialog base class through a small dialog subclass. A custom
 * validator that rejects an empty name stops Save before Persist. A metadata leaf naming a
 * component binds to that control and replaces its caption. F1 raises the static help event with
 * the form's help id. The tests share the client fixture and reopen it, so the store and message
 * handler are the fixture's own again.
 */
namespace Tests.Framework
{
	using System.Collections.Generic;
	using System.Windows.Forms;
	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.WinForms;
	using Xunit;

	/// <summary>Dialogs validate before they save, labeled controls show their metadata text, F1 asks for help.</summary>
	[Collection("Client")]
	public class WinFormsTests
	{
		private readonly Tests.Jobs.ClientFixture _client;

		public WinFormsTests(Tests.Jobs.ClientFixture client)
		{
			_client = client;
			// Other tests in the same collection replace the store and message handler, so each
			// test starts from the fixture's own.
			_client.Reopen();
		}

		[Fact]
		public void ADialogWithAFailingValidatorDoesNotSave()
		{
			List<string> messages = new List<string>();
			// Messages are captured locally instead of in the fixture's list, and answering OK
			// keeps Save from waiting on a real message box.
			TDE.MessageHandler = delegate(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
			{
				messages.Add(text);
				return DialogResult.OK;
			};
			try
			{
				using (TestDialog dialog = new TestDialog())
				{
					// The handler leaves the status alone unless the text is blank after trimming;
					// the new text box starts empty, so Save below is expected to fail.
					CustomValidator validator = ValidatorManager.RegisterCustomValidator(dialog, dialog.NameTextBox, -1,
						delegate(object sender, ValidatingCancelEventArgs e)
						{
							if (dialog.NameTextBox.Text.Trim().Length == 0)
								e.ValidationStatus = ControlValidationStatus.Invalid;
						});
					validator.ErrorMessage = "A name is required.";

					Assert.False(dialog.Save());
					// Persist only increments this counter, so zero proves that failed validation
					// stopped Save before Persist ran.
					Assert.Equal(0, dialog.Persisted);
					Assert.Equal(ControlValidationStatus.Invalid, validator.ValidationStatus);
					Assert.Equal("A name is required.", dialog.ErrorProvider.GetError(dialog.NameTextBox));
					Assert.Contains("A name is required.", messages[0]);
				}
			}
			finally
			{
				// This test replaced the fixture's handler, so it is put back even when an
				// assertion fails.
				_client.Reopen();
			}
		}

		[Fact]
		public void ALabeledControlShowsItsMetadataText()
		{
			using (TestDialog dialog = new TestDialog())
			{
				dialog.PhoneTextBox.Caption = "designer text";
				MetadataLeaf leaf = new MetadataLeaf();
				// The leaf names the dialog's phoneTextBox; after consolidation and ApplyMetadata
				// it must point at that control, and the metadata caption must replace the
				// designer text set above.
				leaf.ComponentName = "phoneTextBox";
				leaf.Id = 864;
				dialog.MetadataIds.Add(leaf);
				dialog.ConsolidateMetadataIds();

				dialog.ApplyMetadata(dialog.MetadataIds);

				Assert.Same(dialog.PhoneTextBox, leaf.ThisComponent);
				Assert.Equal("Phone:", dialog.PhoneTextBox.Caption);
			}
		}

		[Fact]
		public void F1RaisesApplicationHelpRequestedWithTheHelpId()
		{
			object sender = null;
			int helpId = 0;
			System.EventHandler<ApplicationHelpRequestedEventArgs> handler = delegate(object s, ApplicationHelpRequestedEventArgs e)
			{
				sender = s;
				helpId = e.ContextSensitiveHelpMapId;
			};
			// The event is static, so the handler is removed in finally; otherwise it would keep
			// seeing F1 from forms in later tests.
			BrariVanForm.ApplicationHelpRequested += handler;
			try
			{
				using (TestDialog dialog = new TestDialog())
				{
					dialog.HelpContextId = 1042;
					dialog.PressKey(Keys.F1);

					Assert.Same(dialog, sender);
					Assert.Equal(1042, helpId);
				}
			}
			finally
			{
				BrariVanForm.ApplicationHelpRequested -= handler;
			}
		}

		private sealed class TestDialog : BrariVanDialog
		{
			private readonly BrariVanLabeledTextBox phoneTextBox = new BrariVanLabeledTextBox();

			public readonly TextBox NameTextBox = new TextBox();

			public int Persisted;

			public TestDialog()
			{
				Controls.Add(NameTextBox);
				Controls.Add(phoneTextBox);
			}

			public BrariVanLabeledTextBox PhoneTextBox
			{
				get { return phoneTextBox; }
			}

			public override void Persist()
			{
				Persisted++;
			}

			public void PressKey(Keys key)
			{
				// OnKeyDown is called directly, so the key handling runs without showing the
				// dialog or giving it focus.
				OnKeyDown(new KeyEventArgs(key));
			}
		}
	}
}
