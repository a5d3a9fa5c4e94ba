namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// The base of the client's panels: when it loads it shows the localised texts of its metadata ids and binds its
	/// data. It belongs to a <see cref="BrariVanForm"/> (given, or the form it sits on).
	/// </summary>
	public class BrariVanPanel : UserControl, IMetadataHost
	{
		#region Fields

		/// <summary>The form given to the panel, if any.</summary>
		protected BrariVanForm _parentBrariVanForm;

		private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();

		private bool _loadWhenShown;

		#endregion

		#region Constructors

		/// <summary>Creates the panel.</summary>
		public BrariVanPanel()
		{
		}

		/// <summary>Creates the panel for <paramref name="parentBrariVanForm"/>.</summary>
		public BrariVanPanel(BrariVanForm parentBrariVanForm)
		{
			_parentBrariVanForm = parentBrariVanForm;
		}

		#endregion

		#region Properties

		/// <summary>The metadata entries of the panel's components.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MetadataIdCollection MetadataIds
		{
			get { return _metadataIds; }
		}

		/// <summary>The form the panel belongs to: the one given, else the form it sits on.</summary>
		[Browsable(false)]
		public BrariVanForm ParentBrariVanForm
		{
			get { return _parentBrariVanForm ?? FindForm() as BrariVanForm; }
			set { _parentBrariVanForm = value; }
		}

		#endregion

		#region Validation

		/// <summary>Validates the child controls; one whose registered validator fails fails the panel.</summary>
		public override bool ValidateChildren()
		{
			return ValidatorManager.ValidateFailingControls(() => base.ValidateChildren());
		}

		/// <summary>
		/// A value the panel refuses fails the validation of the whole panel or form (OK, Apply); on
		/// leaving the panel it only keeps its error icon. Mono's data binding sets the result of its
		/// own update over a refusal made before it: the refusal stands.
		/// </summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			bool refused = e.Cancel;
			base.OnValidating(e);
			e.Cancel = ValidatorManager.FailControls && (refused || e.Cancel);
		}

		#endregion

		#region Metadata

		/// <summary>Resolves the metadata entries that only name their component.</summary>
		public void ConsolidateMetadataIds()
		{
			MetadataHelper.Consolidate(this, _metadataIds);
		}

		/// <summary>Gives <paramref name="component"/> the metadata id <paramref name="metadataId"/> and shows its text.</summary>
		public void SetMetadataId(object component, int metadataId)
		{
			MetadataHelper.SetMetadataId(_metadataIds, component, metadataId);
		}

		/// <summary>Shows the texts of the panel's metadata entries.</summary>
		public void ApplyMetadata()
		{
			BeginApplyMetadata();
			MetadataHelper.Apply(this, _metadataIds);
			EndApplyMetadata();
		}

		/// <summary>Called before the metadata texts are applied.</summary>
		protected virtual void BeginApplyMetadata()
		{
		}

		/// <summary>Called after the metadata texts are applied.</summary>
		protected virtual void EndApplyMetadata()
		{
		}

		#endregion

		#region Data binding

		/// <summary>Called before the panel binds its data.</summary>
		protected virtual void PreBindPanelToData()
		{
		}

		/// <summary>Binds the panel's controls to its data.</summary>
		protected virtual void BindPanelToData()
		{
		}

		/// <summary>Called after the panel binds its data.</summary>
		protected virtual void PostBindPanelToData()
		{
		}

		/// <summary>Adds <paramref name="value"/> to <paramref name="list"/> when it is missing, so a bound list can select it.</summary>
		protected void EnsureValueIsInList(IList list, object value)
		{
			if (list != null && value != null && !list.Contains(value))
				list.Add(value);
		}

		#endregion

		#region Overrides

		/// <summary>
		/// As WinForms does, a panel placed under a hidden parent loads once it is shown, after the texts given to it
		/// meanwhile and after the panels it holds (Mono loads it at once).
		/// </summary>
		protected override void OnCreateControl()
		{
			_loadWhenShown = !Visible;
			if (!_loadWhenShown)
				base.OnCreateControl();
		}

		/// <summary>Loads the panel that waited to be shown, after the panels it holds.</summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (_loadWhenShown && Visible)
			{
				_loadWhenShown = false;
				base.OnCreateControl();
			}
		}

		/// <summary>Applies the metadata texts, then binds the data (not in the designer).</summary>
		protected override void OnLoad(EventArgs e)
		{
			if (!DesignMode)
			{
				ApplyMetadata();
				PreBindPanelToData();
				BindPanelToData();
				PostBindPanelToData();
				BrariVanForm.UseNullForEmptyReferences(this);
				ShowTextsFormatted(this);
			}
			base.OnLoad(e);
		}

		/// <summary>
		/// As WinForms does (Mono shows a bound text as soon as its source gets its data): a bound text is shown once the
		/// panel is bound, through the Format handlers hooked while binding (e.g. a stored password shown decrypted).
		/// </summary>
		private static void ShowTextsFormatted(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				foreach (Binding binding in child.DataBindings)
				{
					if (binding.PropertyName == "Text" && binding.IsBinding)
						binding.ReadValue();
				}
				ShowTextsFormatted(child);
			}
		}

		#endregion
	}
}
