// Stands in for DevExpress Xpo (XPServerCollectionSource).
namespace DevExpress.Xpo
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using DevExpress.Data.Filtering;

	/// <summary>A server-mode data source for grids and look-ups. The stand-in does not touch a
	/// database: it lists the records its owner hands in through <see cref="SetList"/>.</summary>
	public class XPServerCollectionSource : Component, IListSource
	{
		private IList _list = new ArrayList();

		/// <summary>An empty source.</summary>
		public XPServerCollectionSource()
		{
		}

		/// <summary>An empty source of <paramref name="objectType"/> records.</summary>
		public XPServerCollectionSource(Type objectType)
		{
			ObjectType = objectType;
		}

		/// <summary>Type of the records.</summary>
		public Type ObjectType { get; set; }

		/// <summary>The fields offered to bound controls, separated by ';'.</summary>
		public string DisplayableProperties { get; set; }

		/// <summary>A filter always applied (kept for the owner, which lists the records).</summary>
		public CriteriaOperator FixedFilterCriteria { get; set; }

		/// <summary>Whether bound controls may edit records.</summary>
		public bool AllowEdit { get; set; }

		/// <summary>Whether bound controls may remove records.</summary>
		public bool AllowRemove { get; set; }

		/// <summary>The records listed.</summary>
		public IList List { get { return _list; } }

		/// <summary>Raised after the records were handed in anew.</summary>
		public event EventHandler ListChanged;

		/// <summary>Hands in the records to list.</summary>
		public void SetList(IList records)
		{
			_list = records ?? new ArrayList();
			if (ListChanged != null)
				ListChanged(this, EventArgs.Empty);
		}

		/// <summary>Asks the owner to list the records again.</summary>
		public virtual void Reload()
		{
			SetList(_list);
		}

		/// <summary>False: the source is one list.</summary>
		public bool ContainsListCollection { get { return false; } }

		/// <summary>The records, listed anew: in server mode a bound control reads the records when it asks for them.</summary>
		public IList GetList()
		{
			Reload();
			return _list;
		}
	}
}
