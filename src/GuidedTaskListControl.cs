/*
 * Lists guided tasks in a three-column table with one row per task. Each row holds a "try it" link
 * that starts the task, a status image showing whether the task is completed, and a caption label
 * whose embedded links open glossary balloons. Starting goes through GuidedTaskManager, which asks
 * to cancel any running step first. The balloon is held in a static field, so at most one is open
 * across all instances. Row controls carry their GuidedTask in Tag, and the update and reset
 * methods read it back by column position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class GuidedTaskListControl : ExperienceBaseListControl
	{
		#region Constants
		private const int TryItMetadataId = 6475;
		private const int TaskInProgressMessageMetadataId = 6728;
		private const int TaskInProgressTitleMetadataId = 6729;
		private const int NewTaskLabelMetadataId = 7173;
		#endregion
		#region Static Fields
		private static GlossaryBalloonForm _glossaryBalloon;
		private static string _newTaskLabel;
		#endregion
		#region Static Properties
		/// <summary>
		/// The label is localized once, on first read, and then cached statically for every
		/// instance.
		/// </summary>
		private static string NewTaskLabel
		{
			get
			{
				if (_newTaskLabel == null) {
					_newTaskLabel = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(NewTaskLabelMetadataId);
				}
				return _newTaskLabel;
			}
		}
		#endregion
		#region Fields
		private Color linkColor = Color.FromArgb(1, 125, 195);
		#endregion
		#region Constructors
		public GuidedTaskListControl(Image image, GuidedTaskCollection guidedTasks)
			: base(image)
		{
			// One row per task; each iteration places its controls at columns 0, 1 and 2 of row i.
			tableLayoutPanel.RowCount = guidedTasks.Count;
			for (int i = 0; i < guidedTasks.Count; i++) {
				GuidedTask guidedTask = guidedTasks[i];

				// Try It LinkLabel
				BrariVanLinkLabel tryItLinkLabel = new BrariVanLinkLabel();
				tryItLinkLabel.AutoSize = true;
				tryItLinkLabel.BackColor = Color.White;
				tryItLinkLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
				tryItLinkLabel.LinkColor = linkColor;
				// Only the first row gets a top margin of 10; later rows get 3. For example, i=0
				// gives Padding(30,10,3,3) and i=2 gives Padding(30,3,3,3).
				tryItLinkLabel.Margin = new Padding(30, (i == 0 ? 10 : 3), 3, 3);
				tryItLinkLabel.Tag = guidedTask;
				tryItLinkLabel.Text = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(TryItMetadataId);
				// A task with no steps keeps the text but loses its link area and click handler,
				// so it cannot be started.
				if (guidedTask.Steps.Count == 0) {
					tryItLinkLabel.Enabled = false;
					tryItLinkLabel.Links.Clear();
				}
				else {
					tryItLinkLabel.LinkClicked += tryItLinkLabel_LinkClicked;
				}
				tableLayoutPanel.Controls.Add(tryItLinkLabel, 0, i);

				// Status PictureBox
				PictureBox taskStatusPictureBox = new PictureBox();
				taskStatusPictureBox.BackColor = Color.White;
				taskStatusPictureBox.Margin = new Padding(3, (i == 0 ? 10 : 3), 3, 3);
				taskStatusPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
				tableLayoutPanel.Controls.Add(taskStatusPictureBox, 1, i);

				UpdateTaskStatusImage(guidedTask, taskStatusPictureBox);

				// Task Summary LinkLabel
				BrariVanMultiLinkLabel taskCaptionLinkLabel = new BrariVanMultiLinkLabel();
				taskCaptionLinkLabel.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
				taskCaptionLinkLabel.AutoSize = false;
				taskCaptionLinkLabel.BackColor = Color.White;
				taskCaptionLinkLabel.Font = tryItLinkLabel.Font;
				taskCaptionLinkLabel.ForeColor = SystemColors.ControlText;
				// AutoSize is off, so the height is copied from the auto-sized try-it label. The
				// Left|Right anchor stretches the width to the column.
				taskCaptionLinkLabel.Height = tryItLinkLabel.Height;
				taskCaptionLinkLabel.LinkBehavior = LinkBehavior.HoverUnderline;
				taskCaptionLinkLabel.LinkColor = linkColor;
				taskCaptionLinkLabel.Margin = new Padding(3, (i == 0 ? 10 : 3), 3, 3);
				taskCaptionLinkLabel.Tag = guidedTask;
				taskCaptionLinkLabel.Text = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(guidedTask.CaptionMetadataId);
				taskCaptionLinkLabel.LinkClicked += taskSummaryLinkLabel_LinkClicked;
				taskCaptionLinkLabel.MouseMove += new MouseEventHandler(taskCaptionLinkLabel_MouseMove);
				taskCaptionLinkLabel.MouseLeave += new EventHandler(taskCaptionLinkLabel_MouseLeave);
				// Only new tasks get the Paint handler that appends the red new-task marker.
				if (guidedTask.IsNew) {
					taskCaptionLinkLabel.Paint += new PaintEventHandler(taskCaptionLinkLabel_Paint);
				}
				tableLayoutPanel.Controls.Add(taskCaptionLinkLabel, 2, i);
			}
		}
		#endregion
		#region Event Handlers
		private void taskCaptionLinkLabel_Paint(object sender, PaintEventArgs e)
		{
			BrariVanMultiLinkLabel label = (BrariVanMultiLinkLabel)sender;
			// The marker is drawn just past the measured caption. For example, a caption 120 px
			// wide puts the marker at x=123, y=0.
			SizeF stringSize = e.Graphics.MeasureString(label.Text, label.Font);
			e.Graphics.DrawString(NewTaskLabel, label.Font, new SolidBrush(Color.Red), stringSize.Width + 3f, 0);
		}

		private void taskCaptionLinkLabel_MouseMove(object sender, MouseEventArgs e)
		{
			// Control.MousePosition is in screen coordinates and is converted to the label's
			// client space before the link hit-test. Hovering over a link opens a balloon, and
			// anything else closes it.
			BrariVanMultiLinkLabel taskCaptionLinkLabel = sender as BrariVanMultiLinkLabel;
			if (taskCaptionLinkLabel != null) {
				LinkLabel.Link link = taskCaptionLinkLabel.GetLink(taskCaptionLinkLabel.PointToClient(Control.MousePosition));
				if (link != null) {
					ShowGlossaryBalloon(taskCaptionLinkLabel, link);
				}
				else {
					CloseGlossaryBalloon();
				}
			}
			else {
				CloseGlossaryBalloon();
			}
		}

		private void taskCaptionLinkLabel_MouseLeave(object sender, EventArgs e)
		{
			CloseGlossaryBalloon();
		}
		#endregion
		#region Private Methods
		private void StartGuidedTaskFromLink(LinkLabel linkLabel)
		{
			if (linkLabel != null) {
				GuidedTask guidedTask = linkLabel.Tag as GuidedTask;
				if (guidedTask != null) {
					// FindForm's result is cast with as, so a form that does not implement
					// IGuidedStepHost yields null.
					GuidedTaskManager.Instance.ExecuteTask(guidedTask, this.FindForm() as IGuidedStepHost);
				}
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// A null task leaves the current image unchanged. Otherwise completed tasks get
		/// Favorites_16 and all others get GrayFavorites_16.
		/// </summary>
		private void UpdateTaskStatusImage(GuidedTask guidedTask, PictureBox pictureBox)
		{
			if (guidedTask != null) {
				if (guidedTask.IsCompleted) {
					pictureBox.Image = Resources.Favorites_16;
				}
				else {
					pictureBox.Image = Resources.GrayFavorites_16;
				}
			}
		}

		/// <summary>
		/// The handler is detached before Close so the balloon no longer routes its close event
		/// here. The static field is then cleared so a later ShowGlossaryBalloon can open a new
		/// balloon.
		/// </summary>
		private void CloseGlossaryBalloon()
		{
			if (_glossaryBalloon != null) {
				_glossaryBalloon.CloseBalloon -= _glossaryBalloon_CloseBalloon;
				_glossaryBalloon.Close();
				_glossaryBalloon = null;
			}
		}

		private void ShowGlossaryBalloon(LinkLabel linkLabel, LinkLabel.Link link)
		{
			// Only one balloon opens at a time, and only for links whose LinkData is an int
			// metadata id, which is used to look up the definition. The term is the link's
			// substring of the label text.
			if ((_glossaryBalloon == null) && link.LinkData is int) {
				string termName = linkLabel.Text.Substring(link.Start, link.Length);
				string termDefinition = AdministrationAddIn.Instance.Localizer.GetLabelLocalized((int)link.LinkData);
				using (Graphics g = linkLabel.CreateGraphics()) {
					Size textBeforeLinkSize = g.MeasureString(linkLabel.Text.Substring(0, link.Start), linkLabel.Font).ToSize();
					Size termNameSize = g.MeasureString(termName, linkLabel.Font).ToSize();
					_glossaryBalloon = new GlossaryBalloonForm(new GlossaryBalloonControl(termName, termDefinition));
					_glossaryBalloon.CloseBalloon += _glossaryBalloon_CloseBalloon;
					// The anchor x is the width of the text before the link plus half the term
					// width, so the beak points at the term's middle. For example, 40 px before
					// and a 30 px term give x=55.
					_glossaryBalloon.Show(new BalloonDescriptor(linkLabel, AnchorPosition.BottomLeft, new Point(textBeforeLinkSize.Width + (termNameSize.Width / 2), 0), BeakPosition.South));
				}
			}
		}
		#endregion
		#region Internal Methods
		internal void UpdateTaskStatusImages()
		{
			// Each task is recovered from the column 0 Tag, and its image sits in column 1 of the
			// same row.
			for (int row = 0; row < tableLayoutPanel.RowCount; row++) {
				LinkLabel linkLabel = tableLayoutPanel.GetControlFromPosition(0, row) as LinkLabel;
				PictureBox pictureBox = tableLayoutPanel.GetControlFromPosition(1, row) as PictureBox;

				if ((linkLabel != null) && (pictureBox != null)) {
					GuidedTask guidedTask = linkLabel.Tag as GuidedTask;
					UpdateTaskStatusImage(guidedTask, pictureBox);
				}
			}
		}
		
		internal void ResetProgressOnAllTasks()
		{
			for (int row = 0; row < tableLayoutPanel.RowCount; row++) {
				LinkLabel linkLabel = tableLayoutPanel.GetControlFromPosition(0, row) as LinkLabel;
				PictureBox pictureBox = tableLayoutPanel.GetControlFromPosition(1, row) as PictureBox;

				if ((linkLabel != null) && (pictureBox != null)) {
					GuidedTask guidedTask = linkLabel.Tag as GuidedTask;
					// Each task's completion flag is cleared first, so the image refresh that
					// follows shows the not-completed icon.
					guidedTask.IsCompleted = false;
					UpdateTaskStatusImage(guidedTask, pictureBox);
				}
			}
		}
		#endregion

		#region LinkLabel Event Handlers
		private void tryItLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// A null CurrentStep means nothing is running, so the task starts directly. Otherwise
			// the user confirms, and Yes cancels the current task before starting; No does
			// nothing.
			if (GuidedTaskManager.Instance.CurrentStep == null) {
				StartGuidedTaskFromLink(sender as LinkLabel);
			}
			else {
				if (TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(TaskInProgressMessageMetadataId), AdministrationAddIn.Instance.Localizer.GetLabelLocalized(TaskInProgressTitleMetadataId), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					GuidedTaskManager.Instance.CancelCurrentTask();
					StartGuidedTaskFromLink(sender as LinkLabel);
				}
			}
		}

		private void taskSummaryLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Clicking a caption link opens the same balloon as hovering; it is ignored while one
			// is already open.
			ShowGlossaryBalloon(sender as LinkLabel, e.Link);
		}

		private void _glossaryBalloon_CloseBalloon(object sender, EventArgs e)
		{
			CloseGlossaryBalloon();
		}
		#endregion
	}
}
