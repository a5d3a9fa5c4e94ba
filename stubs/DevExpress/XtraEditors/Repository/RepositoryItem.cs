// Stands in for DevExpress XtraEditors (RepositoryItem).
namespace DevExpress.XtraEditors.Repository
{
	using System;
	using System.ComponentModel;
	using DevExpress.LookAndFeel;
	using DevExpress.Utils;
	using DevExpress.XtraEditors.Controls;

	/// <summary>The settings and events of an editor, shared by a standalone editor or a grid column.</summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		private bool _readOnly;

		/// <summary>Name of the item.</summary>
		public string Name { get; set; }

		/// <summary>The value may not be changed.</summary>
		public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; OnPropertiesChanged(); } }

		/// <summary>The editor sizes its height itself.</summary>
		public bool AutoHeight { get; set; } = true;

		/// <summary>The editor may take focus.</summary>
		public bool AllowFocused { get; set; } = true;

		/// <summary>Whether the value may be cleared (Ctrl+Del / Ctrl+0).</summary>
		public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;

		/// <summary>Appearance of the editor.</summary>
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		/// <summary>Paint style.</summary>
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

		/// <summary>Format of the text shown.</summary>
		public FormatInfo DisplayFormat { get; } = new FormatInfo();

		/// <summary>Format of the text edited.</summary>
		public FormatInfo EditFormat { get; } = new FormatInfo();

		/// <summary>The standalone editor owning the item, or null.</summary>
		public BaseEdit OwnerEdit { get; internal set; }

		/// <summary>Raised when the value changes.</summary>
		public event EventHandler EditValueChanged;

		/// <summary>Raised to let the handler change the display text.</summary>
		public event CustomDisplayTextEventHandler CustomDisplayText;

		/// <summary>Raised when the editor validates its value.</summary>
		public event CancelEventHandler Validating;

		/// <summary>The text shown for <paramref name="editValue"/>.</summary>
		public virtual string GetDisplayText(object editValue)
		{
			string text = editValue == null || editValue is DBNull ? string.Empty : DisplayFormat.GetDisplayText(ConvertToDisplay(editValue));
			if (CustomDisplayText == null)
				return text;
			CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(editValue, text);
			CustomDisplayText(OwnerEdit ?? (object)this, e);
			return e.DisplayText;
		}

		/// <summary>The value whose text is shown for <paramref name="editValue"/>.</summary>
		protected virtual object ConvertToDisplay(object editValue)
		{
			return editValue;
		}

		/// <summary>Raises EditValueChanged.</summary>
		protected internal virtual void RaiseEditValueChanged(EventArgs e)
		{
			if (EditValueChanged != null)
				EditValueChanged(OwnerEdit ?? (object)this, e);
		}

		/// <summary>Raises Validating.</summary>
		protected internal virtual void RaiseValidating(CancelEventArgs e)
		{
			if (Validating != null)
				Validating(OwnerEdit ?? (object)this, e);
		}

		/// <summary>Begins initialisation: holds back updates.</summary>
		public void BeginInit()
		{
		}

		/// <summary>Ends initialisation.</summary>
		public void EndInit()
		{
			OnPropertiesChanged();
		}

		/// <summary>An editor for a grid cell using these settings, or null when the grid edits the cell itself.</summary>
		internal virtual BaseEdit CreateInPlaceEditor()
		{
			return null;
		}

		/// <summary>Tells the owner editor a setting changed.</summary>
		protected void OnPropertiesChanged()
		{
			if (OwnerEdit != null)
				OwnerEdit.OnPropertiesChanged();
		}
	}
}
