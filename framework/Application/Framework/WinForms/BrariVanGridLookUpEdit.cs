/*
 * Shows a grid look-up's value text after handlers of its own CustomDisplayText event have had a
 * chance to replace it. The editor's properties object holds the owning editor, works out the
 * grid's usual text and passes it through that event.
 */
namespace BrariVan.Application.Framework.WinForms
{
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Repository;

	/// <summary>A grid look-up whose CustomDisplayText handlers get <see cref="BrariVanGridLookUpEditCustomDisplayTextEventArgs"/>.</summary>
	public class BrariVanGridLookUpEdit : GridLookUpEdit
	{
		/// <summary>Raised to let the handler change the text shown for the value.</summary>
		public new event CustomDisplayTextEventHandler CustomDisplayText;

		/// <inheritdoc/>
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new DisplayTextProperties(this);
		}

		private sealed class DisplayTextProperties : RepositoryItemGridLookUpEdit
		{
			private readonly BrariVanGridLookUpEdit _owner;

			public DisplayTextProperties(BrariVanGridLookUpEdit owner)
			{
				_owner = owner;
			}

			public override string GetDisplayText(object editValue)
			{
				string text = base.GetDisplayText(editValue);
				// Copying the delegate means the null check and the call use the same handler
				// list.
				CustomDisplayTextEventHandler handler = _owner.CustomDisplayText;
				if (handler == null)
					return text;
				BrariVanGridLookUpEditCustomDisplayTextEventArgs e = new BrariVanGridLookUpEditCustomDisplayTextEventArgs(editValue, text);
				handler(_owner, e);
				// DisplayText starts as the usual text, so a handler that leaves it unchanged
				// keeps that text; Handled is not read.
				return e.DisplayText;
			}
		}
	}
}
