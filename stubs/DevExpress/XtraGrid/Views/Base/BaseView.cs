// Stands in for DevExpress XtraGrid (BaseView).
namespace DevExpress.XtraGrid.Views.Base
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>A view of a grid control's data.</summary>
	public abstract class BaseView : Component, ISupportInitialize
	{
		private GridControl _gridControl;
		private int _updateCount;

		/// <summary>Name of the view.</summary>
		public string Name { get; set; }

		/// <summary>The grid showing the view.</summary>
		public GridControl GridControl
		{
			get { return _gridControl; }
			set
			{
				if (_gridControl == value)
					return;
				_gridControl = value;
				OnGridControlChanged();
			}
		}

		/// <summary>Name of the paint style (kept only).</summary>
		public string PaintStyleName { get; set; }

		/// <summary>Whether updates are held back.</summary>
		protected bool IsUpdateLocked { get { return _updateCount > 0; } }

		/// <summary>Raised on a double click in the view.</summary>
		public event EventHandler DoubleClick;

		/// <summary>Raised on a key press in the view.</summary>
		public event KeyEventHandler KeyDown;

		/// <summary>Holds back repainting until <see cref="EndUpdate"/>.</summary>
		public virtual void BeginUpdate()
		{
			_updateCount++;
		}

		/// <summary>Ends <see cref="BeginUpdate"/> and shows the changes.</summary>
		public virtual void EndUpdate()
		{
			if (_updateCount > 0 && --_updateCount == 0)
				OnUpdateEnded();
		}

		/// <summary>Called when the last <see cref="EndUpdate"/> ends the update: refreshes.</summary>
		protected virtual void OnUpdateEnded()
		{
			RefreshData();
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

		/// <summary>Ends <see cref="BeginUpdate"/> without refreshing.</summary>
		protected void CancelUpdate()
		{
			if (_updateCount > 0)
				_updateCount--;
		}

		/// <summary>Reads the data source again and repaints.</summary>
		public abstract void RefreshData();

		/// <summary>Repaints.</summary>
		public void Invalidate()
		{
			if (_gridControl != null)
				_gridControl.Invalidate(true);
		}

		/// <summary>Gives the grid focus.</summary>
		public void Focus()
		{
			if (_gridControl != null)
				_gridControl.Focus();
		}

		/// <summary>Called when the grid changes.</summary>
		protected virtual void OnGridControlChanged()
		{
		}

		/// <summary>Called when the grid's data source changes.</summary>
		protected internal virtual void OnDataSourceChanged()
		{
			RefreshData();
		}

		/// <summary>Raises DoubleClick.</summary>
		protected internal virtual void RaiseDoubleClick(EventArgs e)
		{
			if (DoubleClick != null)
				DoubleClick(this, e);
		}

		/// <summary>Raises KeyDown.</summary>
		protected internal virtual void RaiseKeyDown(KeyEventArgs e)
		{
			if (KeyDown != null)
				KeyDown(this, e);
		}
	}
}
