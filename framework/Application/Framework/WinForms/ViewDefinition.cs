namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>
	/// What a <see cref="BrariVanGrid"/> shows: the rows of table or view <see cref="TableName"/> of the store that match
	/// <see cref="Filter"/> (at most <see cref="MaxRows"/>), the <see cref="DefaultFields"/> first, without the
	/// <see cref="HiddenFields"/> (and the key fields when <see cref="HideKeyFields"/>), plus the computed <see cref="UnboundFields"/>.
	/// </summary>
	public class ViewDefinition
	{
		private readonly FieldObjectCollection _defaultFields = new FieldObjectCollection();
		private readonly FieldObjectCollection _hiddenFields = new FieldObjectCollection();
		private readonly FieldObjectCollection _keyFields = new FieldObjectCollection();
		private readonly FieldObjectCollection _unboundFields = new FieldObjectCollection();

		/// <summary>The table or view whose rows are shown.</summary>
		public string TableName { get; set; }

		/// <summary>The filter of the rows, e.g. <c>[Owner] = 'Reporting' And [ReportType] = 'Standard'</c>; empty for all.</summary>
		public string Filter { get; set; }

		/// <summary>The most rows shown; 0 for no limit.</summary>
		public int MaxRows { get; set; }

		/// <summary>True (the default) to hide the key fields.</summary>
		public bool HideKeyFields { get; set; } = true;

		/// <summary>The key of the view's metadata (captions).</summary>
		public string MetaDataKey { get; set; }

		/// <summary>The fields shown first, in order.</summary>
		public FieldObjectCollection DefaultFields
		{
			get { return _defaultFields; }
		}

		/// <summary>The fields not shown.</summary>
		public FieldObjectCollection HiddenFields
		{
			get { return _hiddenFields; }
		}

		/// <summary>The fields that identify a row.</summary>
		public FieldObjectCollection KeyFields
		{
			get { return _keyFields; }
		}

		/// <summary>The computed fields.</summary>
		public FieldObjectCollection UnboundFields
		{
			get { return _unboundFields; }
		}
	}
}
