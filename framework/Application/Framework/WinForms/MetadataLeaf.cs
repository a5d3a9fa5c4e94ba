namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;

	/// <summary>
	/// Ties one component of a form or panel to a metadata id; the component shows the localised text of that id.
	/// </summary>
	public class MetadataLeaf
	{
		#region Fields

		private int _id = -1;

		#endregion

		#region Properties

		/// <summary>Name of the component (the designer field or control name) when <see cref="ThisComponent"/> is not set.</summary>
		public string ComponentName { get; set; }

		/// <summary>The metadata id whose text the component shows; 0 or less leaves the text as it is.</summary>
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>The component the text goes to.</summary>
		public object ThisComponent { get; set; }

		#endregion
	}
}
