namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using BrariVan.Application.Framework.AOM;

	/// <summary>
	/// The base of the entity pickers: a caption and an editor that selects one entity (<see cref="SelectedItem"/>)
	/// of the kind of <see cref="EntitySearchItem"/>; entities can be opened from the caption and added on the fly.
	/// </summary>
	public abstract class EntitySearchControl : BrariVanLabeledControl
	{
		/// <summary>Raised when <see cref="SelectedItem"/> changes.</summary>
		public event EventHandler SelectedItemChanged;

		/// <summary>Creates the control around <paramref name="editor"/>.</summary>
		protected EntitySearchControl(Control editor)
			: base(editor)
		{
		}

		/// <summary>The kind of entity searched, with its commands.</summary>
		[Browsable(false), DefaultValue(null)]
		public EntitySearchItem EntitySearchItem { get; set; }

		/// <summary>Options of the search, by name.</summary>
		[Browsable(false), DefaultValue(null)]
		public Dictionary<string, object> SearchAttributes { get; set; }

		/// <summary>The selected entity, or null.</summary>
		[Bindable(true), Browsable(false)]
		public abstract object SelectedItem { get; set; }

		/// <inheritdoc/>
		protected override object CurrentEntity
		{
			get { return SelectedItem; }
		}

		/// <summary>Raises <see cref="SelectedItemChanged"/>.</summary>
		protected void OnSelectedItemChanged(EventArgs e)
		{
			if (SelectedItemChanged != null)
				SelectedItemChanged(this, e);
		}

		/// <summary>Selects the entity created on the fly.</summary>
		protected override void RaiseAfterAddOnTheFly(object newEntity)
		{
			base.RaiseAfterAddOnTheFly(newEntity);
			SelectedItem = newEntity;
		}
	}
}
