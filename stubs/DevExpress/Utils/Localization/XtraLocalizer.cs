// Stands in for DevExpress Utils.Localization (XtraLocalizer).
namespace DevExpress.Utils.Localization
{
	using System;
	using System.Collections.Generic;

	/// <summary>Texts of a control library, by string id; derived localizers override GetLocalizedString.</summary>
	public abstract class XtraLocalizer<T> where T : struct
	{
		private readonly Dictionary<T, string> _strings = new Dictionary<T, string>();

		/// <summary>Fills the table of texts.</summary>
		protected XtraLocalizer()
		{
			PopulateStringTable();
		}

		/// <summary>Name of the language.</summary>
		public virtual string Language { get { return "English"; } }

		/// <summary>The text of <paramref name="id"/>.</summary>
		public virtual string GetLocalizedString(T id)
		{
			string text;
			return _strings.TryGetValue(id, out text) ? text : string.Empty;
		}

		/// <summary>Adds the library's texts.</summary>
		protected virtual void PopulateStringTable()
		{
		}

		/// <summary>Sets the text of <paramref name="id"/>.</summary>
		protected void AddString(T id, string text)
		{
			_strings[id] = text;
		}
	}
}
