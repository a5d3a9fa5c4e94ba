namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>Lets the user choose which of <see cref="StripsToShow"/> are shown (<see cref="ShowDialog"/>).</summary>
	public class CustomizeToolStrip : Component
	{
		/// <summary>Creates the component.</summary>
		public CustomizeToolStrip()
		{
		}

		/// <summary>Creates the component in <paramref name="container"/>.</summary>
		public CustomizeToolStrip(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>The tool strip selected in the list.</summary>
		[DefaultValue(null)]
		public ToolStrip SelectedToolStrip { get; set; }

		/// <summary>The tool strips the user can show or hide.</summary>
		[DefaultValue(null)]
		public ToolStrip[] StripsToShow { get; set; }

		/// <summary>Shows the list of <see cref="StripsToShow"/> with check boxes; OK applies the choice.</summary>
		public DialogResult ShowDialog(IWin32Window owner)
		{
			if (StripsToShow == null)
				return DialogResult.Cancel;
			using (Form form = new Form())
			{
				CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
				foreach (ToolStrip strip in StripsToShow)
					list.Items.Add(new StripItem(strip), strip.Visible);
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
				form.Controls.Add(list);
				form.Controls.Add(ok);
				form.AcceptButton = ok;
				form.StartPosition = FormStartPosition.CenterParent;
				DialogResult result = form.ShowDialog(owner);
				if (result == DialogResult.OK)
				{
					for (int i = 0; i < list.Items.Count; i++)
						StripsToShow[i].Visible = list.GetItemChecked(i);
					SelectedToolStrip = list.SelectedItem == null ? null : ((StripItem)list.SelectedItem).Strip;
				}
				return result;
			}
		}

		private sealed class StripItem
		{
			public readonly ToolStrip Strip;

			public StripItem(ToolStrip strip)
			{
				Strip = strip;
			}

			public override string ToString()
			{
				return Strip.Text;
			}
		}
	}
}
