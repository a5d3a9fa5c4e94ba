namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using BrariVan.Application.Framework.WinForms.XPO;
	using DevExpress.XtraEditors;

	/// <summary>
	/// An entity picker on a look-up editor: the editor's value is the key of the entity; with a server-mode source
	/// (<see cref="IBOMObjectCollectionSource"/>) <see cref="SelectedItem"/> is the business object of that key.
	/// </summary>
	public class EntitySearchLookUpEdit : EntitySearchControl
	{
		#region Constructors

		/// <summary>Creates the picker on a look-up editor.</summary>
		public EntitySearchLookUpEdit()
			: this(new LookUpEdit())
		{
		}

		/// <summary>Creates the picker on <paramref name="lookUpEdit"/>.</summary>
		protected EntitySearchLookUpEdit(LookUpEditBase lookUpEdit)
			: base(lookUpEdit)
		{
			lookUpEdit.EditValueChanged += delegate(object sender, EventArgs e) { OnSelectedItemChanged(e); };
		}

		#endregion

		#region Properties

		/// <summary>The look-up editor.</summary>
		[Browsable(false)]
		public LookUpEditBase LookUpEdit
		{
			get { return (LookUpEditBase)Control; }
		}

		/// <summary>The rows listed.</summary>
		[AttributeProvider(typeof(IListSource))]
		public object DataSource
		{
			get { return LookUpEdit.Properties.DataSource; }
			set { LookUpEdit.Properties.DataSource = value; }
		}

		/// <summary>The field shown.</summary>
		public string DisplayMember
		{
			get { return LookUpEdit.Properties.DisplayMember; }
			set { LookUpEdit.Properties.DisplayMember = value; }
		}

		/// <summary>The key field.</summary>
		public string ValueMember
		{
			get { return LookUpEdit.Properties.ValueMember; }
			set { LookUpEdit.Properties.ValueMember = value; }
		}

		/// <summary>The accessible name of the drop-down button.</summary>
		[DefaultValue(null)]
		public string ButtonAccessibleName { get; set; }

		/// <summary>The accessible description of the drop-down button.</summary>
		[DefaultValue(null)]
		public string ButtonAccessibleDescription { get; set; }

		/// <summary>The accessible default action of the drop-down button.</summary>
		[DefaultValue(null)]
		public string ButtonAccessibleDefaultActionDescription { get; set; }

		/// <summary>The accessible role of the drop-down button.</summary>
		[DefaultValue(AccessibleRole.Default)]
		public AccessibleRole ButtonAccessibleRole { get; set; }

		/// <summary>The selected entity: the business object of the key when the source converts keys, else the row.</summary>
		public override object SelectedItem
		{
			get
			{
				IBOMObjectCollectionSource source = DataSource as IBOMObjectCollectionSource;
				object value = LookUpEdit.EditValue;
				if (source == null)
					return LookUpEdit.GetSelectedDataRow();
				return value is int ? source.GetBOMObject((int)value) : null;
			}
			set
			{
				IBOMObjectCollectionSource source = DataSource as IBOMObjectCollectionSource;
				if (source == null)
				{
					LookUpEdit.EditValue = value == null || string.IsNullOrEmpty(ValueMember) ? value : LookUpEdit.Properties.GetKeyValue(value);
					return;
				}
				int id = value == null ? 0 : source.GetBOMObjectId(value);
				LookUpEdit.EditValue = id == 0 ? null : (object)id;
			}
		}

		#endregion
	}
}
