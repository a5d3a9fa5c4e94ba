namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using BrariVan.Core.BOM;

	/// <summary>A combo box with a caption; bind <see cref="SelectedItem"/> or <see cref="SelectedValue"/>.</summary>
	public class BrariVanLabeledComboBox : BrariVanLabeledControl
	{
		#region Fields

		private bool _updateCollection = true;

		#endregion

		#region Events

		/// <summary>Raised when the selection changes.</summary>
		public event EventHandler SelectedIndexChanged;

		/// <summary>Raised when <see cref="SelectedItem"/> changes.</summary>
		public event EventHandler SelectedItemChanged;

		/// <summary>Raised when <see cref="SelectedValue"/> changes.</summary>
		public event EventHandler SelectedValueChanged;

		#endregion

		#region Constructors

		/// <summary>Creates the control.</summary>
		public BrariVanLabeledComboBox()
			: base(new ComboBox())
		{
			ComboBox.SelectedIndexChanged += delegate(object sender, EventArgs e)
			{
				// the combo of a closed form still follows its list: it reports nothing
				if (IsDisposed)
					return;
				if (SelectedIndexChanged != null)
					SelectedIndexChanged(this, e);
				if (SelectedItemChanged != null)
					SelectedItemChanged(this, e);
			};
			ComboBox.SelectedValueChanged += delegate(object sender, EventArgs e) { if (SelectedValueChanged != null) SelectedValueChanged(this, e); };
			// an item without text (the null list item) shows as a blank: Mono's editable combo fails comparing typed text with ""
			ComboBox.FormattingEnabled = true;
			ComboBox.Format += delegate(object sender, ListControlConvertEventArgs e)
			{
				if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
					e.Value = " ";
			};
		}

		#endregion

		#region Properties

		/// <summary>The combo box.</summary>
		[Browsable(false)]
		public ComboBox ComboBox
		{
			get { return (ComboBox)Control; }
		}

		/// <summary>The list shown.</summary>
		[AttributeProvider(typeof(IListSource))]
		public object DataSource
		{
			get { return ComboBox.DataSource; }
			set
			{
				ComboBox.DataSource = value;
				// Mono leaves the combo on no item when its binding source gets its list later; WinForms shows the current item
				BindingSource source = value as BindingSource;
				if (source != null)
					source.DataSourceChanged += delegate { if (source.Count > 0) ComboBox.SelectedIndex = source.Position; };
			}
		}

		/// <summary>The property shown for each item.</summary>
		public string DisplayMember
		{
			get { return ComboBox.DisplayMember; }
			set { ComboBox.DisplayMember = value; }
		}

		/// <summary>The property that is the value of each item.</summary>
		public string ValueMember
		{
			get { return ComboBox.ValueMember; }
			set { ComboBox.ValueMember = value; }
		}

		/// <summary>Whether the text can be typed.</summary>
		public ComboBoxStyle DropDownStyle
		{
			get { return ComboBox.DropDownStyle; }
			set { ComboBox.DropDownStyle = value; }
		}

		/// <summary>How typed text is completed.</summary>
		public AutoCompleteMode AutoCompleteMode
		{
			get { return ComboBox.AutoCompleteMode; }
			set
			{
				ComboBox.AutoCompleteMode = value;
				ComboBox.AutoCompleteSource = value == AutoCompleteMode.None ? AutoCompleteSource.None : AutoCompleteSource.ListItems;
			}
		}

		/// <summary>The items when there is no data source.</summary>
		[Browsable(false)]
		public ComboBox.ObjectCollection Items
		{
			get { return ComboBox.Items; }
		}

		/// <summary>The index of the selected item.</summary>
		[Browsable(false)]
		public int SelectedIndex
		{
			get { return ComboBox.SelectedIndex; }
			set { ComboBox.SelectedIndex = value; }
		}

		/// <summary>The selected item.</summary>
		[Bindable(true), Browsable(false)]
		public object SelectedItem
		{
			get { return ComboBox.SelectedItem; }
			set { ComboBox.SelectedItem = value; }
		}

		/// <summary>The value of the selected item.</summary>
		[Bindable(true), Browsable(false)]
		public object SelectedValue
		{
			get { return ComboBox.SelectedValue; }
			set { ComboBox.SelectedValue = value; }
		}

		/// <summary>The item of the list that stands for "none" (a business object with id 0), or null.</summary>
		[Browsable(false)]
		public object NullListItem
		{
			get
			{
				foreach (object item in ComboBox.Items)
				{
					IBOMObject bom = item as IBOMObject;
					if (bom != null && bom.Id == 0)
						return item;
				}
				return null;
			}
		}

		/// <summary>True to add an entity created on the fly to the list.</summary>
		[DefaultValue(true)]
		public bool UpdateCollection
		{
			get { return _updateCollection; }
			set { _updateCollection = value; }
		}

		/// <inheritdoc/>
		protected override object CurrentEntity
		{
			get { return SelectedItem == NullListItem ? null : SelectedItem; }
		}

		#endregion

		#region Methods

		/// <summary>Adds the entity created on the fly to the list (when <see cref="UpdateCollection"/>) and selects it.</summary>
		protected override void RaiseAfterAddOnTheFly(object newEntity)
		{
			base.RaiseAfterAddOnTheFly(newEntity);
			IList list = ListOf(DataSource);
			if (_updateCollection)
			{
				if (list != null && !list.Contains(newEntity))
					list.Add(newEntity);
				else if (list == null && !Items.Contains(newEntity))
					Items.Add(newEntity);
			}
			SelectedItem = newEntity;
			foreach (Binding binding in DataBindings)
				binding.WriteValue();
		}

		private static IList ListOf(object dataSource)
		{
			BindingSource bindingSource = dataSource as BindingSource;
			if (bindingSource != null)
				return bindingSource;
			IListSource listSource = dataSource as IListSource;
			return listSource != null ? listSource.GetList() : dataSource as IList;
		}

		#endregion
	}
}
