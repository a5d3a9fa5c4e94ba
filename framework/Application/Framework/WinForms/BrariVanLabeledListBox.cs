namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>A list box with a caption.</summary>
	public class BrariVanLabeledListBox : BrariVanLabeledControl
	{
		/// <summary>Creates the control.</summary>
		public BrariVanLabeledListBox()
			: base(new ListBox { IntegralHeight = false })
		{
		}

		/// <summary>The list box.</summary>
		[Browsable(false)]
		public ListBox ListBox
		{
			get { return (ListBox)Control; }
		}

		/// <summary>The list shown.</summary>
		[AttributeProvider(typeof(IListSource))]
		public object DataSource
		{
			get { return ListBox.DataSource; }
			set { ListBox.DataSource = value; }
		}

		/// <summary>The property shown for each item.</summary>
		public string DisplayMember
		{
			get { return ListBox.DisplayMember; }
			set { ListBox.DisplayMember = value; }
		}

		/// <summary>How many items can be selected.</summary>
		public SelectionMode SelectionMode
		{
			get { return ListBox.SelectionMode; }
			set { ListBox.SelectionMode = value; }
		}

		/// <summary>The index of the selected item.</summary>
		[Browsable(false)]
		public int SelectedIndex
		{
			get { return ListBox.SelectedIndex; }
			set { ListBox.SelectedIndex = value; }
		}

		/// <summary>The selected item.</summary>
		[Browsable(false)]
		public object SelectedItem
		{
			get { return ListBox.SelectedItem; }
			set { ListBox.SelectedItem = value; }
		}

		/// <summary>The selected items.</summary>
		[Browsable(false)]
		public ListBox.SelectedObjectCollection SelectedItems
		{
			get { return ListBox.SelectedItems; }
		}

		/// <summary>Stops redrawing while items are added.</summary>
		public void BeginUpdate()
		{
			ListBox.BeginUpdate();
		}

		/// <summary>Redraws after <see cref="BeginUpdate"/>.</summary>
		public void EndUpdate()
		{
			ListBox.EndUpdate();
		}
	}
}
