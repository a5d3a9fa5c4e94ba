// Stands in for DevExpress Data.Filtering (CriteriaOperator).
namespace DevExpress.Data.Filtering
{
	/// <summary>A filter criterion in criteria text, e.g. <c>[Name] = 'x' And [Id] &gt; 3</c>.</summary>
	public class CriteriaOperator
	{
		private readonly string _text;

		private CriteriaOperator(string text)
		{
			_text = text ?? string.Empty;
		}

		/// <summary>The criterion written as <paramref name="criteria"/>; null for empty text.</summary>
		public static CriteriaOperator Parse(string criteria)
		{
			return string.IsNullOrEmpty(criteria) ? null : new CriteriaOperator(criteria);
		}

		/// <summary>The text of <paramref name="criteria"/>, or empty for null.</summary>
		public static string ToString(CriteriaOperator criteria)
		{
			return criteria == null ? string.Empty : criteria._text;
		}

		/// <summary>The criteria text.</summary>
		public override string ToString()
		{
			return _text;
		}
	}
}
