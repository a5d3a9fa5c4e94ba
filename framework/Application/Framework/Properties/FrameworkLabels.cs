namespace BrariVan.Application.Framework.Properties
{
	/// <summary>
	/// The framework's own texts: the captions of the main menus and of error dialogs.
	/// </summary>
	public static class FrameworkLabels
	{
		/// <summary>The File menu.</summary>
		public const string FileMenu = "&File";

		/// <summary>The Edit menu.</summary>
		public const string EditMenu = "&Edit";

		/// <summary>The View menu.</summary>
		public const string ViewMenu = "&View";

		/// <summary>The Tools menu.</summary>
		public const string ToolsMenu = "&Tools";

		/// <summary>The Help menu.</summary>
		public const string HelpMenu = "&Help";

		/// <summary>The caption of an error dialog.</summary>
		public const string ErrorCaption = "Error";
	}
}
