namespace Tests.Jobs
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.TechnicianClient;
	using BrariVan.Application.TechnicianClient.AddIn.Administration;
	using BrariVan.Application.TechnicianClient.TechnicianClient;
	using DevExpress.XtraTreeList.Nodes;
	using Stubs.Database;
	using Xunit;

	/// <summary>
	/// The client as its start joins it: a new store, the administrator signed in, the main window
	/// and the Administration add-in loaded. Dialogs are answered from <see cref="Answers"/> (default
	/// OK/Yes) and recorded in <see cref="Messages"/>.
	/// </summary>
	public sealed class ClientFixture : IDisposable
	{
		private readonly string _path = Path.Combine(Path.GetTempPath(), "jobs-" + Guid.NewGuid().ToString("N") + ".xml");

		public ClientFixture()
		{
			ObjectStore.Open(_path);
			Program.SignIn(Program.FindTechnician("admin"));
			Window = new ConsoleWindow();
			TDE.LoadAddIn(new AdministrationAddIn());
			Reopen();
		}

		/// <summary>The main window.</summary>
		public ConsoleWindow Window { get; private set; }

		/// <summary>The texts of the dialogs shown.</summary>
		public List<string> Messages { get; } = new List<string>();

		/// <summary>The answers the next dialogs get.</summary>
		public Queue<DialogResult> Answers { get; } = new Queue<DialogResult>();

		/// <summary>Makes this client's store and dialog answers current again (other tests set their own).</summary>
		public void Reopen()
		{
			ObjectStore.Open(_path);
			Messages.Clear();
			Answers.Clear();
			TDE.MessageHandler = delegate(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
			{
				Messages.Add(text);
				return Answers.Count > 0 ? Answers.Dequeue() : (buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel ? DialogResult.OK : DialogResult.Yes);
			};
		}

		/// <summary>
		/// Runs <paramref name="act"/> on the first <typeparamref name="T"/> that opens (a modal
		/// dialog included) once the client is idle; <paramref name="act"/> closes it.
		/// </summary>
		public static void WhenShown<T>(Action<T> act) where T : Form
		{
			EventHandler idle = null;
			idle = delegate
			{
				foreach (Form form in System.Windows.Forms.Application.OpenForms)
				{
					T shown = form as T;
					if (shown != null && shown.Visible)
					{
						System.Windows.Forms.Application.Idle -= idle;
						act(shown);
						return;
					}
				}
			};
			System.Windows.Forms.Application.Idle += idle;
		}

		/// <summary>Every control of type <typeparamref name="T"/> under <paramref name="parent"/>.</summary>
		public static List<T> Find<T>(Control parent) where T : Control
		{
			List<T> found = new List<T>();
			foreach (Control child in parent.Controls)
			{
				if (child is T)
					found.Add((T)child);
				found.AddRange(Find<T>(child));
			}
			return found;
		}

		/// <summary>The first control of type <typeparamref name="T"/> named <paramref name="name"/> under <paramref name="parent"/>.</summary>
		public static T Named<T>(Control parent, string name) where T : Control
		{
			return Find<T>(parent).First(c => c.Name == name);
		}

		/// <summary>The node titled <paramref name="title"/> among <paramref name="nodes"/> and their children, or null.</summary>
		public static TreeListNode FindNode(TreeListNodes nodes, string title)
		{
			foreach (TreeListNode node in nodes)
			{
				if (node.GetDisplayText(0) == title)
					return node;
				TreeListNode found = FindNode(node.Nodes, title);
				if (found != null)
					return found;
			}
			return null;
		}

		public void Dispose()
		{
			// As the client's exit does, so that no shown control is left to the finalizer.
			TDE.UnloadAddIns();
			Window.Dispose();
			TDE.MessageHandler = null;
			File.Delete(_path);
		}
	}

	[CollectionDefinition("Client")]
	public sealed class ClientCollection : ICollectionFixture<ClientFixture>
	{
	}
}
