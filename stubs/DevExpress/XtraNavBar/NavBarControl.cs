// Stands in for DevExpress XtraNavBar (NavBarControl).
namespace DevExpress.XtraNavBar
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.Utils;
	using DevExpress.XtraNavBar.ViewInfo;

	/// <summary>A navigation bar: group headers with their links below, painted by the control itself.
	/// Clicking a header expands or collapses the group; clicking a link raises its item's LinkClicked.</summary>
	public class NavBarControl : ScrollableControl, System.ComponentModel.ISupportInitialize
	{
		private const int GroupHeight = 24;
		private const int LinkHeight = 22;

		private readonly NavBarGroupCollection _groups;
		private readonly NavItemCollection _items;
		private readonly List<KeyValuePair<Rectangle, object>> _layout = new List<KeyValuePair<Rectangle, object>>();
		private NavBarGroup _activeGroup;
		private int _updateCount;

		/// <summary>An empty bar.</summary>
		public NavBarControl()
		{
			_groups = new NavBarGroupCollection(this);
			_items = new NavItemCollection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			BackColor = SystemColors.Window;
			AutoScroll = true;
		}

		#region Properties

		/// <summary>The groups.</summary>
		public NavBarGroupCollection Groups { get { return _groups; } }

		/// <summary>The items.</summary>
		public NavItemCollection Items { get { return _items; } }

		/// <summary>The group last opened.</summary>
		public NavBarGroup ActiveGroup
		{
			get { return _activeGroup; }
			set
			{
				_activeGroup = value;
				if (value != null)
					value.Expanded = true;
				LayoutChanged();
			}
		}

		/// <summary>The paint style.</summary>
		public BaseViewInfoRegistrator View { get; set; } = new ExplorerBarViewInfoRegistrator();

		/// <summary>Appearance of links.</summary>
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		#endregion

		#region Events

		/// <summary>Raised after a link is painted, to let the handler paint over it.</summary>
		public event CustomDrawNavBarElementEventHandler CustomDrawLink;

		#endregion

		/// <summary>Holds back the layout.</summary>
		public void BeginUpdate()
		{
			_updateCount++;
		}

		/// <summary>Ends <see cref="BeginUpdate"/>.</summary>
		public void EndUpdate()
		{
			if (_updateCount > 0 && --_updateCount == 0)
				LayoutChanged();
		}

		/// <summary>Begins initialisation: holds back updates.</summary>
		public void BeginInit()
		{
			BeginUpdate();
		}

		/// <summary>Ends initialisation.</summary>
		public void EndInit()
		{
			EndUpdate();
		}

		private NavBarItemLink GetLinkAt(Point point)
		{
			foreach (KeyValuePair<Rectangle, object> entry in _layout)
				if (entry.Key.Contains(point))
					return entry.Value as NavBarItemLink;
			return null;
		}

		/// <summary>Lays the groups and links out again and repaints.</summary>
		internal void LayoutChanged()
		{
			if (_updateCount > 0)
				return;
			_layout.Clear();
			int y = 0;
			foreach (NavBarGroup group in _groups)
			{
				foreach (NavBarItemLink link in group.ItemLinks)
					link.ContentBounds = Rectangle.Empty;
				if (!group.Visible)
					continue;
				_layout.Add(new KeyValuePair<Rectangle, object>(new Rectangle(0, y, Math.Max(1, ClientSize.Width), GroupHeight), group));
				y += GroupHeight + 2;
				if (!group.Expanded)
					continue;
				foreach (NavBarItemLink link in group.ItemLinks)
				{
					if (!link.Visible)
						continue;
					link.ContentBounds = new Rectangle(8, y, Math.Max(1, ClientSize.Width - 8), LinkHeight);
					_layout.Add(new KeyValuePair<Rectangle, object>(link.ContentBounds, link));
					y += LinkHeight;
				}
				y += 6;
			}
			AutoScrollMinSize = new Size(0, y);
			Invalidate();
		}

		#region Painting and mouse

		/// <inheritdoc/>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			// The View paint style is never read here; every style is drawn the same way as plain
			// headers and links, whereas in DevExpress the View property chooses how the bar is
			// painted.
			Font font = Appearance.Font ?? Font;
			using (Font bold = new Font(font, FontStyle.Bold))
				foreach (KeyValuePair<Rectangle, object> entry in _layout)
				{
					NavBarGroup group = entry.Value as NavBarGroup;
					if (group != null)
					{
						using (Brush brush = new SolidBrush(SystemColors.ControlLight))
							e.Graphics.FillRectangle(brush, entry.Key);
						string sign = group.Expanded ? "\u25B2" : "\u25BC";
						TextRenderer.DrawText(e.Graphics, group.Caption, bold, Rectangle.Inflate(entry.Key, -6, 0), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
						TextRenderer.DrawText(e.Graphics, sign, font, Rectangle.Inflate(entry.Key, -6, 0), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
						continue;
					}
					PaintLink(e.Graphics, (NavBarItemLink)entry.Value, entry.Key, font);
				}
		}

		private void PaintLink(Graphics graphics, NavBarItemLink link, Rectangle bounds, Font font)
		{
			NavLinkInfoArgs info = new NavLinkInfoArgs(link, bounds);
			Image image = link.Item.SmallImage;
			int x = bounds.X + 2;
			if (image != null)
			{
				graphics.DrawImage(image, new Rectangle(x, bounds.Y + (bounds.Height - 16) / 2, 16, 16));
				x += 20;
			}
			AppearanceObject appearance = new AppearanceObject();
			appearance.Font = link.Item.Appearance.Font ?? font;
			appearance.ForeColor = link.Enabled ? (link.Item.Appearance.ForeColor.IsEmpty ? SystemColors.HotTrack : link.Item.Appearance.ForeColor) : SystemColors.GrayText;
			Size size = TextRenderer.MeasureText(graphics, link.Caption, appearance.Font);
			info.CaptionRectangle = new Rectangle(x, bounds.Y + (bounds.Height - size.Height) / 2, Math.Min(size.Width, Math.Max(0, bounds.Right - x)), size.Height);
			TextRenderer.DrawText(graphics, link.Caption, appearance.Font, new Rectangle(x, bounds.Y, Math.Max(0, bounds.Right - x), bounds.Height), appearance.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			// CustomDrawLink is raised only after the link has already been drawn, and Handled is
			// never read, so a handler can only paint over the default drawing; in DevExpress the
			// event comes before the default painting and setting Handled skips it.
			if (CustomDrawLink != null)
				CustomDrawLink(this, new CustomDrawNavBarElementEventArgs(graphics, info, appearance));
		}

		/// <inheritdoc/>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			NavBarItemLink link = GetLinkAt(ToContent(e.Location));
			Cursor = link != null && link.Enabled ? Cursors.Hand : Cursors.Default;
		}

		/// <inheritdoc/>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.Button != MouseButtons.Left)
				return;
			foreach (KeyValuePair<Rectangle, object> entry in _layout.ToArray())
			{
				if (!entry.Key.Contains(ToContent(e.Location)))
					continue;
				NavBarGroup group = entry.Value as NavBarGroup;
				if (group != null)
				{
					group.Expanded = !group.Expanded;
					if (group.Expanded)
						_activeGroup = group;
				}
				else
					((NavBarItemLink)entry.Value).PerformClick();
				return;
			}
		}

		private Point ToContent(Point point)
		{
			return new Point(point.X - AutoScrollPosition.X, point.Y - AutoScrollPosition.Y);
		}

		/// <inheritdoc/>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutChanged();
		}

		#endregion
	}
}
