namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>A group box drawn with a raised border that keeps metadata entries for its components.</summary>
	public class BrariVan3DGroupBox : GroupBox, IMetadataHost
	{
		private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();

		/// <summary>The metadata entries of the box's components.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MetadataIdCollection MetadataIds
		{
			get { return _metadataIds; }
		}

		/// <summary>The one control the box shows, filling it; setting it replaces the previous one.</summary>
		[Browsable(false)]
		public Control InnerControl
		{
			get { return _innerControl; }
			set
			{
				if (_innerControl != null)
					Controls.Remove(_innerControl);
				_innerControl = value;
				if (value != null)
				{
					value.Dock = DockStyle.Fill;
					Controls.Add(value);
				}
			}
		}

		private Control _innerControl;

		/// <summary>Resolves the metadata entries that only name their component.</summary>
		public void ConsolidateMetadataIds()
		{
			MetadataHelper.Consolidate(this, _metadataIds);
		}
	}
}
