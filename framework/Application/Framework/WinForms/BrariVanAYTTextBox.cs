namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using Keyoti.RapidSpell;

	/// <summary>A text box that the spell checker checks as the user types, with a Cut/Copy/Paste context menu.</summary>
	public class BrariVanAYTTextBox : TextBox, IAYTTextBox
	{
		#region Fields

		private ContextMenuStrip _cutCopyPasteMenu;
		private bool _showCutCopyPasteContextMenu;

		#endregion

		#region Properties

		/// <summary>The context menu shown when <see cref="ShowCutCopyPasteContextMenu"/> is off; null for none.</summary>
		[DefaultValue(null)]
		public ContextMenuStrip ContextMenuStripDefault { get; set; }

		/// <summary>True to give the box the focus when its context menu opens.</summary>
		[DefaultValue(false)]
		public bool GetFocusOnContextMenu { get; set; }

		/// <summary>True to show Cut, Copy and Paste on right-click.</summary>
		[DefaultValue(false)]
		public bool ShowCutCopyPasteContextMenu
		{
			get { return _showCutCopyPasteContextMenu; }
			set
			{
				_showCutCopyPasteContextMenu = value;
				ContextMenuStrip = value ? CutCopyPasteMenu : ContextMenuStripDefault;
			}
		}

		/// <summary>Offset of the underline of misspelt words.</summary>
		[DefaultValue(0)]
		public int UnderlineYOffset { get; set; }

		private ContextMenuStrip CutCopyPasteMenu
		{
			get
			{
				if (_cutCopyPasteMenu == null)
				{
					_cutCopyPasteMenu = new ContextMenuStrip();
					_cutCopyPasteMenu.Items.Add("Cut", null, delegate { Cut(); });
					_cutCopyPasteMenu.Items.Add("Copy", null, delegate { Copy(); });
					_cutCopyPasteMenu.Items.Add("Paste", null, delegate { Paste(); });
					_cutCopyPasteMenu.Opening += delegate
					{
						if (GetFocusOnContextMenu)
							Focus();
					};
				}
				return _cutCopyPasteMenu;
			}
		}

		#endregion

		/// <summary>Releases the context menu.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && _cutCopyPasteMenu != null)
				_cutCopyPasteMenu.Dispose();
			base.Dispose(disposing);
		}
	}
}
