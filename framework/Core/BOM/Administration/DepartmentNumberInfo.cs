namespace BrariVan.Core.BOM.Administration
{
	using BrariVan.Core.DataAccess;

	/// <summary>The list form of a department number.</summary>
	[StoredIn("UserLookup3")]
	public class DepartmentNumberInfo : InfoObject
	{
		/// <summary>Creates an empty info object.</summary>
		public DepartmentNumberInfo() { }

		/// <summary>Creates an info object for the number <paramref name="number"/> (id 0 until looked up).</summary>
		public DepartmentNumberInfo(string number)
		{
			Number = number;
		}

		/// <summary>The number.</summary>
		[StoredIn("Value")]
		public string Number { get; set; }

		/// <summary>Equal to another department number info with the same id, or (both unsaved) the same number.</summary>
		public override bool Equals(object obj)
		{
			DepartmentNumberInfo other = obj as DepartmentNumberInfo;
			return base.Equals(obj) || (other != null && (Id == 0 || other.Id == 0) && string.Equals(other.Number, Number, System.StringComparison.OrdinalIgnoreCase));
		}

		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return (Number ?? string.Empty).ToUpperInvariant().GetHashCode();
		}

		/// <inheritdoc/>
		public override string ToString()
		{
			return Number;
		}
	}
}
