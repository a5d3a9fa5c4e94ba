// Stands in for DevExpress XtraCharts (ChartControl).
namespace DevExpress.XtraCharts
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Windows.Forms.DataVisualization.Charting;
	using DevExpress.XtraCharts.Localization;
	using MsChart = System.Windows.Forms.DataVisualization.Charting.Chart;
	using MsSeries = System.Windows.Forms.DataVisualization.Charting.Series;

	/// <summary>A chart of series that hands its drawing on to the WinForms DataVisualization chart.</summary>
	public class ChartControl : Control, ISupportInitialize
	{
		/// <summary>
		/// Drawing is handed to a DataVisualization chart placed inside this control, whereas the
		/// DevExpress ChartControl renders its series with its own engine.
		/// </summary>
		private readonly MsChart _chart = new MsChart();
		private Series[] _series = new Series[0];
		private Diagram _diagram = new XYDiagram();
		private int _initCount;
		private bool _selfPaint;

		/// <summary>An empty chart.</summary>
		public ChartControl()
		{
			_chart.Dock = DockStyle.Fill;
			Controls.Add(_chart);
		}

		#region Properties

		/// <summary>The series shown; setting replaces them all.</summary>
		public Series[] SeriesSerializable
		{
			get { return _series; }
			set { _series = value ?? new Series[0]; Rebuild(); }
		}

		/// <summary>The settings new series start from.</summary>
		public SeriesBase SeriesTemplate { get; } = new SeriesBase();

		/// <summary>The diagram; null for series that need none (pies).</summary>
		public Diagram Diagram { get { return _diagram; } set { _diagram = value; Rebuild(); } }

		/// <summary>The legend.</summary>
		public Legend Legend { get; } = new Legend();

		/// <summary>The border.</summary>
		public BorderOptions BorderOptions { get; } = new BorderOptions();

		/// <summary>Named palettes.</summary>
		public PaletteRepository PaletteRepository { get; } = new PaletteRepository();

		/// <summary>The palette in use.</summary>
		public string PaletteName { get; set; }

		#endregion

		/// <summary>Begins initialisation.</summary>
		public void BeginInit()
		{
			_initCount++;
		}

		/// <summary>Ends initialisation and draws the series.</summary>
		public void EndInit()
		{
			if (_initCount > 0)
				_initCount--;
			Rebuild();
		}

		/// <inheritdoc/>
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			_chart.BackColor = BackColor;
		}

		/// <summary>Hands the series, palette and legend on to the DataVisualization chart. Where that
		/// library is not implemented (Mono), the control paints the pies and bars itself.</summary>
		private void Rebuild()
		{
			if (_initCount > 0)
				return;
			if (!_selfPaint)
				try
				{
					BuildChart();
				}
				catch (Exception e) when (e is NotImplementedException || e is NullReferenceException)
				{
					_selfPaint = true;
					Controls.Remove(_chart);
					SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
				}
			Invalidate();
		}

		private void BuildChart()
		{
			_chart.Series.Clear();
			_chart.ChartAreas.Clear();
			_chart.Legends.Clear();
			_chart.Titles.Clear();
			_chart.BackColor = BackColor;
			_chart.BorderlineDashStyle = BorderOptions.Visible ? ChartDashStyle.Solid : ChartDashStyle.NotSet;
			ChartArea area = new ChartArea("Default");
			area.BackColor = BackColor;
			_chart.ChartAreas.Add(area);
			if (Legend.Visible)
			{
				System.Windows.Forms.DataVisualization.Charting.Legend legend = new System.Windows.Forms.DataVisualization.Charting.Legend("Default");
				legend.BackColor = Legend.BackColor;
				if (Legend.Font != null)
					legend.Font = Legend.Font;
				_chart.Legends.Add(legend);
			}
			Palette palette = CurrentPalette();
			for (int i = 0; i < _series.Length; i++)
			{
				Series series = _series[i];
				if (!series.Visible)
					continue;
				bool pie = IsPie(series);
				MsSeries target = new MsSeries(string.IsNullOrEmpty(series.Name) ? "Series" + i : series.Name);
				// Any view other than a pie becomes a column series here, whereas DevExpress draws
				// each view type its own way; label positions, point options and the diagram's
				// axes are not passed on.
				target.ChartType = pie ? SeriesChartType.Pie : SeriesChartType.Column;
				target.ChartArea = area.Name;
				target.IsVisibleInLegend = Legend.Visible;
				if (Legend.Visible)
					target.Legend = "Default";
				target.LegendText = pie ? "#VALX" : series.LegendText ?? series.Name;
				target.IsValueShownAsLabel = series.Label == null || series.Label.Visible;
				if (pie && series.Label != null && !series.Label.Visible)
					target["PieLabelStyle"] = "Disabled";
				if (!pie && palette != null)
					target.Color = palette.GetColor(i);
				for (int p = 0; p < series.Points.Count; p++)
				{
					SeriesPoint point = series.Points[p];
					int index = target.Points.AddXY(point.Argument, point.NumericalValue);
					if (pie && palette != null)
						target.Points[index].Color = palette.GetColor(p);
				}
				if (pie && !HasPositive(series))
				{
					target.Points.Clear();
					_chart.Titles.Add(new Title(ChartLocalizer.Active.GetLocalizedString(ChartStringId.PieIncorrectValue)));
				}
				_chart.Series.Add(target);
			}
		}

		#region Own painting

		/// <inheritdoc/>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!_selfPaint)
				return;
			Rectangle bounds = ClientRectangle;
			if (Legend.Visible)
				bounds.Width = Math.Max(0, bounds.Width - PaintLegend(e.Graphics));
			bounds.Inflate(-4, -4);
			if (bounds.Width <= 0 || bounds.Height <= 0)
				return;
			Palette palette = CurrentPalette();
			Series pie = Array.Find(_series, s => s.Visible && IsPie(s));
			if (pie != null)
				PaintPie(e.Graphics, pie, bounds, palette);
			else
				PaintBars(e.Graphics, bounds, palette);
		}

		private void PaintPie(Graphics graphics, Series series, Rectangle bounds, Palette palette)
		{
			if (!HasPositive(series))
			{
				TextRenderer.DrawText(graphics, ChartLocalizer.Active.GetLocalizedString(ChartStringId.PieIncorrectValue), Font, bounds, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
				return;
			}
			double total = 0;
			foreach (SeriesPoint point in series.Points)
				total += Math.Max(0, point.NumericalValue);
			int size = Math.Min(bounds.Width, bounds.Height);
			Rectangle circle = new Rectangle(bounds.X + (bounds.Width - size) / 2, bounds.Y + (bounds.Height - size) / 2, size, size);
			float start = -90;
			for (int p = 0; p < series.Points.Count; p++)
			{
				float sweep = (float)(360 * Math.Max(0, series.Points[p].NumericalValue) / total);
				using (Brush brush = new SolidBrush(PointColor(palette, p)))
					graphics.FillPie(brush, circle, start, sweep);
				start += sweep;
			}
		}

		private void PaintBars(Graphics graphics, Rectangle bounds, Palette palette)
		{
			double max = 0;
			int count = 0;
			foreach (Series series in _series)
				if (series.Visible)
					foreach (SeriesPoint point in series.Points)
					{
						max = Math.Max(max, point.NumericalValue);
						count++;
					}
			if (count == 0)
				return;
			int width = bounds.Width / count;
			int x = bounds.X;
			for (int i = 0; i < _series.Length; i++)
			{
				if (!_series[i].Visible)
					continue;
				foreach (SeriesPoint point in _series[i].Points)
				{
					int height = max <= 0 ? 0 : (int)(bounds.Height * Math.Max(0, point.NumericalValue) / max);
					Rectangle bar = new Rectangle(x + width / 8, bounds.Bottom - height, Math.Max(1, width * 3 / 4), height);
					using (Brush brush = new SolidBrush(PointColor(palette, i)))
						graphics.FillRectangle(brush, bar);
					if (_series[i].Label == null || _series[i].Label.Visible)
						TextRenderer.DrawText(graphics, point.NumericalValue.ToString(), Font, new Rectangle(bar.X, Math.Max(bounds.Y, bar.Y - Font.Height), bar.Width, Font.Height), ForeColor, TextFormatFlags.HorizontalCenter);
					x += width;
				}
			}
		}

		/// <summary>Paints the legend at the right edge; returns its width.</summary>
		private int PaintLegend(Graphics graphics)
		{
			Font font = Legend.Font ?? Font;
			Palette palette = CurrentPalette();
			int width = 0;
			int y = 4;
			foreach (Series series in _series)
			{
				if (!series.Visible)
					continue;
				bool pie = IsPie(series);
				int count = pie ? series.Points.Count : 1;
				for (int p = 0; p < count; p++)
				{
					string text = pie ? series.Points[p].Argument : series.LegendText ?? series.Name;
					Size size = TextRenderer.MeasureText(text, font);
					width = Math.Max(width, size.Width + 24);
					int x = ClientSize.Width - width;
					using (Brush brush = new SolidBrush(PointColor(palette, pie ? p : Array.IndexOf(_series, series))))
						graphics.FillRectangle(brush, x + 2, y + 2, 10, 10);
					TextRenderer.DrawText(graphics, text, font, new Point(x + 16, y), ForeColor);
					y += size.Height + Legend.SpacingVertical + 2;
				}
			}
			return width + 4;
		}

		#endregion

		private Palette CurrentPalette()
		{
			Palette palette = null;
			// Only palettes added to PaletteRepository are found here, whereas DevExpress also
			// knows its built-in palette names; in this stub an unknown name gives null, which
			// leaves the default colours.
			if (!string.IsNullOrEmpty(PaletteName))
				PaletteRepository.TryGetValue(PaletteName, out palette);
			return palette;
		}

		private static Color PointColor(Palette palette, int index)
		{
			Color[] defaults = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod };
			Color color = palette == null ? Color.Empty : palette.GetColor(index);
			return color.IsEmpty ? defaults[index % defaults.Length] : color;
		}

		private bool IsPie(Series series)
		{
			return (series.View ?? SeriesTemplate.View) is PieSeriesView;
		}

		private static bool HasPositive(Series series)
		{
			foreach (SeriesPoint point in series.Points)
				if (point.NumericalValue > 0)
					return true;
			return false;
		}
	}
}
