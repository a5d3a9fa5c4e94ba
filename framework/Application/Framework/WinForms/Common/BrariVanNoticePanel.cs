namespace BrariVan.Application.Framework.WinForms.Common
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>A notice at the top of a dialog: an information icon and a text (its metadata entry names "noticeText").</summary>
	public class BrariVanNoticePanel : UserControl, IMetadataHost
	{
		#region Fields

		private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();
		private readonly PictureBox noticeIcon = new PictureBox();
		private readonly BrariVanLabel noticeText = new BrariVanLabel();

		#endregion

		/// <summary>Creates the panel.</summary>
		public BrariVanNoticePanel()
		{
			noticeIcon.Image = SystemIcons.Information.ToBitmap();
			noticeIcon.SizeMode = PictureBoxSizeMode.Zoom;
			noticeIcon.Size = new Size(20, 20);
			noticeIcon.Dock = DockStyle.Left;
			noticeText.Dock = DockStyle.Fill;
			noticeText.TextAlign = ContentAlignment.MiddleLeft;
			noticeText.Name = "noticeText";
			Controls.Add(noticeText);
			Controls.Add(noticeIcon);
		}

		#region Properties

		/// <summary>The notice.</summary>
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get { return noticeText.Text; }
			set { noticeText.Text = value; }
		}

		/// <summary>The font of the notice.</summary>
		public Font noticeFont
		{
			get { return noticeText.Font; }
			set { noticeText.Font = value; }
		}

		/// <summary>The metadata entries of the notice text.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MetadataIdCollection MetadataIds
		{
			get { return _metadataIds; }
		}

		#endregion

		/// <summary>Resolves the metadata entries that only name their component.</summary>
		public void ConsolidateMetadataIds()
		{
			MetadataHelper.Consolidate(this, _metadataIds);
		}

		/// <summary>Shows the localised notice.</summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			MetadataHelper.Apply(this, _metadataIds);
		}
	}
}
