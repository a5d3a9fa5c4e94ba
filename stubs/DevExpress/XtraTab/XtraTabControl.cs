// Stands in for DevExpress XtraTab (XtraTabControl).
namespace DevExpress.XtraTab
{
	using System;
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Controls;

	/// <summary>A tab control of XtraTabPages that raises SelectedPageChanged.</summary>
	public class XtraTabControl : TabControl
	{
		private XtraTabPage _previous;
		private bool _showTabHeader = true;

		/// <summary>Border of the pages.</summary>
		public BorderStyles BorderStylePage { get; set; }

		/// <summary>Border of the control.</summary>
		public BorderStyles TabControlBorderStyle { get; set; }

		/// <summary>Where tab images show.</summary>
		public TabPageImagePosition PageImagePosition { get; set; }

		/// <summary>Whether the tab headers show; hidden headers leave only the selected page.</summary>
		public bool ShowTabHeader
		{
			get { return _showTabHeader; }
			set
			{
				_showTabHeader = value;
				Appearance = value ? TabAppearance.Normal : TabAppearance.FlatButtons;
				SizeMode = value ? TabSizeMode.Normal : TabSizeMode.Fixed;
				ItemSize = value ? new System.Drawing.Size(0, 18) : new System.Drawing.Size(0, 1);
			}
		}

		/// <summary>The selected page.</summary>
		public XtraTabPage SelectedTabPage { get { return SelectedTab as XtraTabPage; } set { SelectedTab = value; } }

		/// <summary>Index of the selected page.</summary>
		public int SelectedTabPageIndex { get { return SelectedIndex; } set { SelectedIndex = value; } }

		/// <summary>Raised after the selected page changed.</summary>
		public event TabPageChangedEventHandler SelectedPageChanged;

		/// <inheritdoc/>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			XtraTabPage page = SelectedTabPage;
			TabPageChangedEventArgs args = new TabPageChangedEventArgs(_previous, page);
			_previous = page;
			if (SelectedPageChanged != null)
				SelectedPageChanged(this, args);
		}
	}
}
