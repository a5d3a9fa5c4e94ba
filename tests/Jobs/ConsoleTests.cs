namespace Tests.Jobs
{
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.TechnicianClient.AddIn.Administration;
	using DevExpress.XtraTreeList;
	using Xunit;

	[Collection("Client")]
	public class ConsoleTests
	{
		private readonly ClientFixture _client;

		public ConsoleTests(ClientFixture client)
		{
			_client = client;
			_client.Reopen();
		}

		[Fact]
		public void ToolsAdminConsoleOpensTheConsoleWithItsTree()
		{
			int rootNodes = -1;
			ClientFixture.WhenShown<AdministrationConsoleShell>(delegate(AdministrationConsoleShell console)
			{
				rootNodes = ClientFixture.Find<TreeList>(console)[0].Nodes.Count;
				console.Close();
			});

			TDE.MainMenuBar["Tools"]["Tools.AdminConsole"].PerformClick();

			Assert.Equal(3, rootNodes);
		}
	}
}
