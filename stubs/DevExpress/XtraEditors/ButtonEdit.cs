// Stands in for DevExpress XtraEditors (ButtonEdit).
namespace DevExpress.XtraEditors
{
	using DevExpress.XtraEditors.Repository;

	/// <summary>A text editor with buttons.</summary>
	public class ButtonEdit : TextEdit
	{
		/// <summary>A button editor.</summary>
		public ButtonEdit()
		{
		}

		/// <summary>An editor with the given settings.</summary>
		internal ButtonEdit(RepositoryItem properties) : base(properties)
		{
		}

		/// <summary>The settings.</summary>
		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

		/// <inheritdoc/>
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemButtonEdit();
		}
	}
}
