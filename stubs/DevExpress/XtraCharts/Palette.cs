// Stands in for DevExpress XtraCharts (Palette).
namespace DevExpress.XtraCharts
{
	using System.Collections.Generic;
	using System.Drawing;

	/// <summary>Colours given to series or points in turn.</summary>
	public class Palette
	{
		private readonly List<PaletteEntry> _entries = new List<PaletteEntry>();

		/// <summary>A palette named <paramref name="name"/> of <paramref name="entries"/>.</summary>
		public Palette(string name, PaletteScaleMode scaleMode, PaletteEntry[] entries)
		{
			Name = name;
			ScaleMode = scaleMode;
			_entries.AddRange(entries);
		}

		/// <summary>Name.</summary>
		public string Name { get; set; }

		/// <summary>How colours repeat.</summary>
		public PaletteScaleMode ScaleMode { get; set; }

		/// <summary>The entries.</summary>
		public IList<PaletteEntry> Entries { get { return _entries; } }

		/// <summary>The colour of item <paramref name="index"/>.</summary>
		public Color GetColor(int index)
		{
			return _entries.Count == 0 ? Color.Empty : _entries[index % _entries.Count].Color;
		}
	}
}
