namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using BrariVan.Application.Framework.AOM;
	using BrariVan.Core.DataAccess;

	/// <summary>
	/// The base of the client's forms: shows the localised texts of its metadata ids when it loads, binds its data,
	/// keeps the validators of its controls, and raises <see cref="ApplicationHelpRequested"/> on F1.
	/// </summary>
	public class BrariVanForm : Form, IMetadataHost
	{
		#region Fields

		private readonly System.Collections.Generic.HashSet<Control> _disabledByReadOnly = new System.Collections.Generic.HashSet<Control>();

		private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();
		private readonly List<BaseValidator> _validators = new List<BaseValidator>();
		private ErrorProvider _errorProvider;
		private DBSession _dbSession;
		private IEditableObject _editableObject;
		private int _formMetadataId = -1;
		private int _helpContextId = -1;
		private bool _hadKeyboard;
		private bool _isDirty;
		private bool _readOnly;

		#endregion

		#region Events

		/// <summary>Raised, with the form as sender, when the user asks for help (F1 or the help button).</summary>
		public static event EventHandler<ApplicationHelpRequestedEventArgs> ApplicationHelpRequested;

		/// <summary>Raised, with the form as sender, when a form of the client is activated.</summary>
		public static event EventHandler FormActivated;

		#endregion

		#region Constructors

		/// <summary>Creates the form.</summary>
		public BrariVanForm()
		{
			KeyPreview = true;
		}

		#endregion

		#region Properties

		/// <summary>The metadata entries of the form's components.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MetadataIdCollection MetadataIds
		{
			get { return _metadataIds; }
		}

		/// <summary>The metadata id of the form's caption.</summary>
		[DefaultValue(-1)]
		public int FormMetadataId
		{
			get { return _formMetadataId; }
			set { _formMetadataId = value; }
		}

		/// <summary>The help map id passed with <see cref="ApplicationHelpRequested"/>.</summary>
		[DefaultValue(-1)]
		public virtual int HelpContextId
		{
			get { return _helpContextId; }
			set { _helpContextId = value; }
		}

		/// <summary>The key under which the form is known to the client (unused by the form itself).</summary>
		public string FormKey { get; set; }

		/// <summary>The object the form edits, or null.</summary>
		public IEditableObject EditableObject
		{
			get { return _editableObject; }
			protected set { _editableObject = value; }
		}

		/// <summary>The database session the form reads and saves through; a new one is opened on first use.</summary>
		[Browsable(false)]
		public DBSession DBSession
		{
			get
			{
				if (_dbSession == null)
					_dbSession = DBSession.OpenNew(TDE.Credentials);
				return _dbSession;
			}
			protected set { _dbSession = value; }
		}

		/// <summary>True when the form holds changes that are not saved.</summary>
		[Browsable(false)]
		public virtual bool IsDirty
		{
			get { return _isDirty; }
			set { _isDirty = value; }
		}

		/// <summary>True when the form only shows its data: text boxes become read-only and other editors disabled.</summary>
		[DefaultValue(false)]
		public virtual bool ReadOnly
		{
			get { return _readOnly; }
			set
			{
				_readOnly = value;
				SetReadOnly(this, value);
			}
		}

		/// <summary>The localiser of the client's texts.</summary>
		protected BrariVan.Core.Localization.Localizer Localizer
		{
			get { return BrariVan.Core.Localization.Localization.GetDefaultLocalizer(); }
		}

		/// <summary>The validators registered on the form's controls.</summary>
		internal List<BaseValidator> Validators
		{
			get { return _validators; }
		}

		#endregion

		#region Metadata

		/// <summary>Resolves the metadata entries that only name their component.</summary>
		public void ConsolidateMetadataIds()
		{
			MetadataHelper.Consolidate(this, _metadataIds);
		}

		/// <summary>Shows the texts of <paramref name="metadataIds"/> on their components.</summary>
		public void ApplyMetadata(MetadataIdCollection metadataIds)
		{
			MetadataHelper.Apply(this, metadataIds);
		}

		/// <summary>Shows the text of <paramref name="metadataId"/> on <paramref name="component"/>, which keeps that id.</summary>
		public void ApplyMetadata(object component, int metadataId)
		{
			MetadataHelper.SetIds(this, _metadataIds, component, metadataId);
			MetadataHelper.ApplyText(component, metadataId);
		}

		/// <summary>Gives <paramref name="component"/> the metadata id <paramref name="metadataId"/> and shows its text.</summary>
		public void SetMetadataId(object component, int metadataId)
		{
			MetadataHelper.SetMetadataId(_metadataIds, component, metadataId);
		}

		/// <summary>Called before the metadata texts are applied.</summary>
		protected virtual void PreApplyMetadata()
		{
		}

		/// <summary>Called after the metadata texts are applied.</summary>
		protected virtual void PostApplyMetadata()
		{
		}

		#endregion

		#region Data binding

		/// <summary>Called before the form binds its data.</summary>
		protected virtual void PreBindFormToData()
		{
		}

		/// <summary>Binds the form's controls to its data.</summary>
		protected virtual void BindFormToData()
		{
		}

		/// <summary>Called after the form binds its data.</summary>
		protected virtual void PostBindFormToData()
		{
		}

		#endregion

		#region Help and validation

		/// <summary>
		/// The form's dialog result. Setting it is noted in <see cref="DialogResultSet"/>, so that a button bar
		/// knows whether its click handler chose the result (Mono closes a modal form as soon as a result is set,
		/// so the bar cannot set one before the handler runs as Windows does).
		/// </summary>
		public new DialogResult DialogResult
		{
			get { return base.DialogResult; }
			set
			{
				DialogResultSet = true;
				base.DialogResult = value;
			}
		}

		/// <summary>True when <see cref="DialogResult"/> was set since the flag was cleared.</summary>
		internal bool DialogResultSet { get; set; }

		/// <summary>Raises <see cref="ApplicationHelpRequested"/> with the form's <see cref="HelpContextId"/>.</summary>
		public virtual void Help()
		{
			RaiseApplicationHelpRequested(this, HelpContextId);
		}

		/// <summary>Raises <see cref="ApplicationHelpRequested"/> with help topic <paramref name="helpContextId"/>.</summary>
		public void Help(int helpContextId)
		{
			RaiseApplicationHelpRequested(this, helpContextId);
		}

		/// <summary>Raises <see cref="ApplicationHelpRequested"/> for <paramref name="sender"/> and help topic <paramref name="helpContextId"/>.</summary>
		internal static void RaiseApplicationHelpRequested(object sender, int helpContextId)
		{
			EventHandler<ApplicationHelpRequestedEventArgs> handler = ApplicationHelpRequested;
			if (handler != null)
				handler(sender, new ApplicationHelpRequestedEventArgs(helpContextId));
		}

		/// <summary>Adds <paramref name="value"/> to <paramref name="list"/> when it is missing, so a bound list can select it.</summary>
		protected void EnsureValueIsInList(System.Collections.IList list, object value)
		{
			if (list != null && value != null && !list.Contains(value))
				list.Add(value);
		}

		/// <summary>Runs the form's validators; true when all pass.</summary>
		protected bool ValidateRegisteredValidators()
		{
			return ValidatorManager.Validate(this);
		}

		/// <summary>The error provider that shows the errors next to the form's controls.</summary>
		[Browsable(false)]
		public ErrorProvider ErrorProvider
		{
			get
			{
				if (_errorProvider == null)
				{
					_errorProvider = new ErrorProvider();
					_errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
				}
				return _errorProvider;
			}
		}

		/// <summary>Shows <paramref name="message"/> next to <paramref name="control"/>; an empty message clears it.</summary>
		public void SetError(Control control, string message)
		{
			if (_errorProvider == null && string.IsNullOrEmpty(message))
				return;
			ErrorProvider.SetError(control, message ?? string.Empty);
		}

		/// <summary>Shows <paramref name="message"/> next to <paramref name="control"/>; an empty message clears it.</summary>
		internal void SetValidationError(Control control, string message)
		{
			SetError(control, message);
		}

		#endregion

		#region Overrides

		/// <summary>Applies the metadata texts, then binds the data.</summary>
		protected override void OnLoad(EventArgs e)
		{
			PreApplyMetadata();
			MetadataHelper.ApplyText(this, _formMetadataId);
			MetadataHelper.Apply(this, _metadataIds);
			PostApplyMetadata();
			PreBindFormToData();
			BindFormToData();
			PostBindFormToData();
			GiveLastRowTheRest(this);
			UseNullForEmptyReferences(this);
			ShowChangesMadeElsewhere(this);
			base.OnLoad(e);
		}

		/// <summary>
		/// As WinForms does (Mono writes DBNull): an empty control value is written as null to a data source property of a reference type.
		/// </summary>
		internal static void UseNullForEmptyReferences(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				foreach (Binding binding in child.DataBindings)
				{
					PropertyDescriptor property = binding.BindingManagerBase == null ? null
						: binding.BindingManagerBase.GetItemProperties().Find(binding.BindingMemberInfo.BindingField, true);
					if (property != null && !property.PropertyType.IsValueType && binding.DataSourceNullValue == DBNull.Value)
						binding.DataSourceNullValue = null;
				}
				UseNullForEmptyReferences(child);
			}
		}

		/// <summary>
		/// As WinForms does (Mono does not): a bound control shows its property again when the property's value is changed
		/// elsewhere (e.g. by the bindings of a dialog opened on the same item; empty counts as null), unless it has the focus or
		/// its source's list events are off.
		/// </summary>
		private static void ShowChangesMadeElsewhere(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				foreach (Binding binding in child.DataBindings)
				{
					Binding bound = binding;
					BindingSource source = binding.DataSource as BindingSource;
					PropertyDescriptor property = source == null || source.Current == null ? null
						: TypeDescriptor.GetProperties(source.Current).Find(binding.BindingMemberInfo.BindingField, true);
					if (property == null)
						continue;
					object shown = property.GetValue(source.Current);
					property.AddValueChanged(source.Current, delegate(object item, EventArgs e)
					{
						object value = property.GetValue(item);
						if (source.RaiseListChangedEvents && !bound.Control.ContainsFocus && !Equals(value ?? string.Empty, shown ?? string.Empty))
							bound.ReadValue();
						shown = value;
					});
				}
				ShowChangesMadeElsewhere(child);
			}
		}

		/// <summary>
		/// As WinForms does (Mono does not): a filled table without percent rows gives the space left to its last row.
		/// </summary>
		private static void GiveLastRowTheRest(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				TableLayoutPanel table = child as TableLayoutPanel;
				if (table != null && table.Dock == DockStyle.Fill && !table.AutoSize && table.RowCount > 0 && table.RowStyles.Count == table.RowCount)
				{
					bool percent = false;
					foreach (RowStyle style in table.RowStyles)
						percent |= style.SizeType == SizeType.Percent;
					if (!percent)
						table.RowStyles[table.RowCount - 1] = new RowStyle(SizeType.Percent, 100F);
				}
				GiveLastRowTheRest(child);
			}
		}

		/// <summary>Raises <see cref="FormActivated"/>.</summary>
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			EventHandler handler = FormActivated;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// As on Windows, where the owner of a closing modal dialog is activated (Mono leaves that to the window
		/// manager): the form that had the keyboard when a modal dialog disabled it takes it back when enabled again.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (!Enabled)
				_hadKeyboard = ContainsFocus;
			else if (_hadKeyboard && Visible && TopLevel)
				(ActiveControl ?? this).Focus();
		}

		/// <summary>F1 asks for help.</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1 && !e.Handled)
			{
				e.Handled = true;
				Help();
			}
			base.OnKeyDown(e);
		}

		/// <summary>The help button of the caption asks for help.</summary>
		protected override void OnHelpButtonClicked(CancelEventArgs e)
		{
			e.Cancel = true;
			Help();
			base.OnHelpButtonClicked(e);
		}

		/// <summary>Releases the error provider.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && _errorProvider != null)
			{
				_errorProvider.Dispose();
				_errorProvider = null;
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Private methods

		private void SetReadOnly(Control parent, bool readOnly)
		{
			foreach (Control control in parent.Controls)
			{
				if (control is DialogButtonBar)
					((DialogButtonBar)control).AcceptButton.Enabled = !readOnly;
				else if (control is TextBoxBase)
					((TextBoxBase)control).ReadOnly = readOnly;
				else if (control is ContainerControl || control is Panel || control is TabControl || control is GroupBox || control is SplitContainer)
					SetReadOnly(control, readOnly);
				else if (!(control is Label) && !(control is BrariVanCheckBox && !((BrariVanCheckBox)control).InheritReadOnly))
				{
					// leaving read-only enables only the editors read-only disabled
					if (readOnly && control.Enabled)
						_disabledByReadOnly.Add(control);
					if (!readOnly && _disabledByReadOnly.Remove(control) || readOnly)
						control.Enabled = !readOnly;
				}
			}
		}

		#endregion
	}
}
