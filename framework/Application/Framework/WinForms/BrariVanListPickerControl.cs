/*
 * Moves items between two lists, each shown in its own grid side by side. The constructor builds a
 * three-column layout (source grid, buttons, picked grid) and wires each button and each grid's
 * double click to Move. Move takes items out of one list, adds them to the other, redraws both
 * grids and raises SelectedItemsChanged. The caller sets SourceList, PickedList and the field
 * options, then calls LoadGrids. LoadGrids applies the titles, prunes the source list and shows
 * both lists. The localised texts of the metadata entries are applied once the control is created.
 */
namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Picks items from <see cref="SourceList"/> into <see cref="PickedList"/>: two grids with buttons that move the
	/// selected (or all) items from one list to the other.
	/// </summary>
	public class BrariVanListPickerControl : UserControl, IMetadataHost
	{
		#region Fields

		private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();
		private readonly BrariVanLabel sourceListLabel = new BrariVanLabel { Name = "sourceListLabel", AutoSize = true, Dock = DockStyle.Top };
		private readonly BrariVanLabel pickedListLabel = new BrariVanLabel { Name = "pickedListLabel", AutoSize = true, Dock = DockStyle.Top };
		private readonly BrariVanGrid sourceListGrid = new BrariVanGrid { Name = "sourceListGrid", Dock = DockStyle.Fill, MultiSelect = true };
		private readonly BrariVanGrid pickedListGrid = new BrariVanGrid { Name = "pickedListGrid", Dock = DockStyle.Fill, MultiSelect = true };
		private readonly BrariVanButton selectOneButton = new BrariVanButton { Name = "selectOneButton", Text = ">" };
		private readonly BrariVanButton selectAllButton = new BrariVanButton { Name = "selectAllButton", Text = ">>" };
		private readonly BrariVanButton removeOneButton = new BrariVanButton { Name = "removeOneButton", Text = "<" };
		private readonly BrariVanButton removeAllButton = new BrariVanButton { Name = "removeAllButton", Text = "<<" };
		/// <summary>
		/// These hold the very list objects the caller assigned, so LoadGrids and Move change the
		/// caller's lists in place; assigning null gives an empty ArrayList instead.
		/// </summary>
		private IList _sourceList = new ArrayList();
		private IList _pickedList = new ArrayList();

		#endregion

		/// <summary>Raised when items were moved between the lists.</summary>
		public event EventHandler SelectedItemsChanged;

		#region Constructors

		/// <summary>Creates the control.</summary>
		public BrariVanListPickerControl()
		{
			// The two grid columns share the leftover width half and half, while the middle column
			// sizes itself to the button stack.
			TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Anchor = AnchorStyles.None };
			buttons.Controls.AddRange(new Control[] { selectOneButton, selectAllButton, removeOneButton, removeAllButton });
			layout.Controls.Add(Column(sourceListLabel, sourceListGrid), 0, 0);
			layout.Controls.Add(buttons, 1, 0);
			layout.Controls.Add(Column(pickedListLabel, pickedListGrid), 2, 0);
			Controls.Add(layout);
			selectOneButton.Click += delegate { Move(sourceListGrid.SelectedRows, _sourceList, _pickedList); };
			// The "all" buttons pass a snapshot because Move removes items from this same list
			// while it loops.
			selectAllButton.Click += delegate { Move(ToArray(_sourceList), _sourceList, _pickedList); };
			removeOneButton.Click += delegate { Move(pickedListGrid.SelectedRows, _pickedList, _sourceList); };
			removeAllButton.Click += delegate { Move(ToArray(_pickedList), _pickedList, _sourceList); };
			sourceListGrid.DoubleClick += delegate { Move(sourceListGrid.SelectedRows, _sourceList, _pickedList); };
			pickedListGrid.DoubleClick += delegate { Move(pickedListGrid.SelectedRows, _pickedList, _sourceList); };
		}

		#endregion

		#region Properties

		/// <summary>The items that can be picked.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IList SourceList
		{
			get { return _sourceList; }
			set { _sourceList = value ?? new ArrayList(); }
		}

		/// <summary>The items picked.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IList PickedList
		{
			get { return _pickedList; }
			set { _pickedList = value ?? new ArrayList(); }
		}

		/// <summary>The fields not shown in the grids.</summary>
		[DefaultValue(null)]
		public List<string> FieldNamesToHide { get; set; }

		/// <summary>The fields always shown (first) in the grids.</summary>
		[DefaultValue(null)]
		public List<string> FieldNamesToAlwaysShow { get; set; }

		/// <summary>Which source items are offered; null offers all.</summary>
		[DefaultValue(null)]
		public Predicate<object> FilterSourceList { get; set; }

		/// <summary>The metadata id of the source list's title.</summary>
		[DefaultValue(0)]
		public int SourceListTitleMetadataId { get; set; }

		/// <summary>The metadata id of the picked list's title.</summary>
		[DefaultValue(0)]
		public int PickedListTitleMetadataId { get; set; }

		/// <summary>The metadata entries of the control's components.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MetadataIdCollection MetadataIds
		{
			get { return _metadataIds; }
		}

		#endregion

		#region Methods

		/// <summary>Shows the lists in the grids; items already picked are left out of the source list.</summary>
		public void LoadGrids()
		{
			// A metadata id left at its default 0 is still passed to ApplyText here.
			MetadataHelper.ApplyText(sourceListLabel, SourceListTitleMetadataId);
			MetadataHelper.ApplyText(pickedListLabel, PickedListTitleMetadataId);
			// Loops over a copy because matching items are removed from _sourceList inside the
			// loop.
			foreach (object item in ToArray(_sourceList))
			{
				// && binds tighter than ||, so an item goes when it is already picked, or when a
				// filter is set and rejects it; removed items are not put back, so a later
				// LoadGrids cannot restore them.
				if (_pickedList.Contains(item) || FilterSourceList != null && !FilterSourceList(item))
					_sourceList.Remove(item);
			}
			ShowList(sourceListGrid, _sourceList);
			ShowList(pickedListGrid, _pickedList);
		}

		/// <summary>Resolves the metadata entries that only name their component.</summary>
		public void ConsolidateMetadataIds()
		{
			MetadataHelper.Consolidate(this, _metadataIds);
		}

		/// <summary>Shows the localised texts.</summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// Runs after the base call, so the child controls exist when their texts are set.
			MetadataHelper.Apply(this, _metadataIds);
		}

		/// <summary>
		/// The grid is added before the title because WinForms docks the last-added control first:
		/// the title takes the top edge and the grid fills the rest.
		/// </summary>
		private static Control Column(Control title, Control grid)
		{
			Panel panel = new Panel { Dock = DockStyle.Fill };
			panel.Controls.Add(grid);
			panel.Controls.Add(title);
			return panel;
		}

		private static object[] ToArray(IList list)
		{
			object[] items = new object[list.Count];
			list.CopyTo(items, 0);
			return items;
		}

		/// <summary>
		/// Builds a fresh view definition on every call: always-shown names become default fields,
		/// and hidden names skip any that are also always shown. For example, hide {"Id","Code"}
		/// with always-show {"Code"} hides only "Id".
		/// </summary>
		private void ShowList(BrariVanGrid grid, IList list)
		{
			ViewDefinition definition = new ViewDefinition();
			if (FieldNamesToAlwaysShow != null)
			{
				foreach (string name in FieldNamesToAlwaysShow)
					definition.DefaultFields.Add(new FieldObject(name));
			}
			if (FieldNamesToHide != null)
			{
				foreach (string name in FieldNamesToHide)
				{
					if (FieldNamesToAlwaysShow == null || !FieldNamesToAlwaysShow.Contains(name))
						definition.HiddenFields.Add(new FieldObject(name));
				}
			}
			grid.ViewDefinitions.Clear();
			grid.ViewDefinitions.Add(definition);
			grid.ActiveViewDefinition = definition;
			// The grid gets a new ArrayList copied from the list, so a later change to the list
			// shows only after the next ShowList.
			grid.InitializeGrid(null, new ArrayList(list));
		}

		/// <summary>
		/// An empty array returns without redrawing or raising the event; null entries are skipped.
		/// An item already in the target list is removed from the source but not added twice. Any
		/// non-empty array redraws both grids and raises the event, even if every entry was null.
		/// </summary>
		private void Move(object[] items, IList from, IList to)
		{
			if (items.Length == 0)
				return;
			foreach (object item in items)
			{
				if (item == null)
					continue;
				from.Remove(item);
				if (!to.Contains(item))
					to.Add(item);
			}
			ShowList(sourceListGrid, _sourceList);
			ShowList(pickedListGrid, _pickedList);
			if (SelectedItemsChanged != null)
				SelectedItemsChanged(this, EventArgs.Empty);
		}

		#endregion
	}
}
