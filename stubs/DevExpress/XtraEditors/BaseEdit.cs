// Stands in for DevExpress XtraEditors (BaseEdit).
namespace DevExpress.XtraEditors
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;

	/// <summary>An editor control: keeps an EditValue, shows it in a WinForms control and raises the value events of its Properties.</summary>
	public abstract class BaseEdit : Control
	{
		private readonly RepositoryItem _properties;
		private Control _inner;
		private object _editValue;
		private bool _updating;

		/// <summary>An editor with settings from <see cref="CreateRepositoryItem"/>.</summary>
		protected BaseEdit() : this(null)
		{
		}

		/// <summary>An editor with the given settings (a grid cell's editor), or its own when null.</summary>
		internal BaseEdit(RepositoryItem properties)
		{
			_properties = properties ?? CreateRepositoryItem();
			_properties.OwnerEdit = this;
			Size = new Size(100, 20);
		}

		#region Properties

		/// <summary>The settings.</summary>
		public RepositoryItem Properties { get { return _properties; } }

		/// <summary>The value.</summary>
		[Bindable(true)]
		public virtual object EditValue
		{
			get { return _editValue; }
			set
			{
				if (object.Equals(_editValue, value))
					return;
				_editValue = value;
				ShowValue();
				_properties.RaiseEditValueChanged(EventArgs.Empty);
				OnEditValueChanged();
			}
		}

		/// <summary>Whether the value may not be changed.</summary>
		public bool ReadOnly { get { return _properties.ReadOnly; } set { _properties.ReadOnly = value; } }

		/// <summary>Border style.</summary>
		public BorderStyles BorderStyle { get; set; }

		/// <summary>The text shown for the value.</summary>
		public override string Text
		{
			get { return _properties.GetDisplayText(_editValue); }
			set { EditValue = value; }
		}

		/// <summary>The WinForms control showing the value.</summary>
		protected Control InnerControl
		{
			get
			{
				if (_inner == null)
				{
					_inner = CreateInnerControl();
					_inner.Dock = DockStyle.Fill;
					_inner.KeyDown += (s, e) => OnKeyDown(e);
					Controls.Add(_inner);
					ShowValue();
				}
				return _inner;
			}
		}

		/// <summary>Whether the inner control is being updated from the value.</summary>
		protected bool IsUpdatingInner { get { return _updating; } }

		#endregion

		#region Events

		/// <summary>Raised when the value changes.</summary>
		public event EventHandler EditValueChanged { add { _properties.EditValueChanged += value; } remove { _properties.EditValueChanged -= value; } }

		/// <summary>Raised to let the handler change the text shown.</summary>
		public event CustomDisplayTextEventHandler CustomDisplayText { add { _properties.CustomDisplayText += value; } remove { _properties.CustomDisplayText -= value; } }

		#endregion

		/// <summary>Creates the settings.</summary>
		protected abstract RepositoryItem CreateRepositoryItem();

		/// <summary>Creates the WinForms control showing the value.</summary>
		protected abstract Control CreateInnerControl();

		/// <summary>Puts the value into the inner control.</summary>
		protected abstract void UpdateInnerControl(Control inner);

		/// <summary>Called after the value changed.</summary>
		protected virtual void OnEditValueChanged()
		{
		}

		/// <summary>Called when a setting changed.</summary>
		protected internal virtual void OnPropertiesChanged()
		{
			if (_inner != null)
				_inner.Enabled = Enabled;
			ShowValue();
		}

		/// <summary>Shows the value in the inner control.</summary>
		protected void ShowValue()
		{
			if (_inner == null || _updating)
				return;
			_updating = true;
			try
			{
				UpdateInnerControl(_inner);
			}
			finally
			{
				_updating = false;
			}
		}

		/// <summary>Sets the value from the inner control.</summary>
		protected void SetValueFromInner(object value)
		{
			if (_updating)
				return;
			_updating = true;
			try
			{
				EditValue = value;
			}
			finally
			{
				_updating = false;
			}
			ShowValue();
		}

		/// <summary>Sets the value without raising events (a grid cell editor starting on the cell's value).</summary>
		internal void InitEditValue(object value)
		{
			_editValue = value;
			ShowValue();
		}

		/// <inheritdoc/>
		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);
			_properties.RaiseValidating(e);
		}

		/// <inheritdoc/>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			InnerControl.Visible = true;
		}

		/// <inheritdoc/>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			InnerControl.Focus();
		}
	}
}
