/*
 * Builds placeholder text for a work order notification from fields the user picks in a selection
 * dialog, and hands that text back through the event args. ExecuteCore shows the dialog with the
 * args' subject flag. On OK it stores the chosen content elements and the labels choice in fields,
 * then formats each element with a localized pattern and writes the result to InsertableText. Any
 * other dialog result clears InsertableText and cancels the args.
 */
using System;
using System.Text;
using System.Windows.Forms;

using BrariVan.Framework.ErrorHandling;

using BrariVan.Application.Framework.AOM;

using BrariVan.Core.BOM.Notification;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	[CommandHandler("InsertWorkOrderNotificationField")]
	public sealed class InsertWorkOrderNotificationFieldCommand : ApplicationCommand
	{
		#region constant specifiers

		/// <summary>
		/// Fallback string.Format patterns, where doubled braces give literal braces: for a field
		/// named Priority they produce "{Priority}", "{LABEL:Priority}: {Priority}", and the same
		/// with a line break in place of the space.
		/// </summary>
		private const string FormatWithoutLabelsDefaultString = "{{{0}}}";
		private const string FormatWithLabelsBesideDefaultString = "{{LABEL:{0}}}: {{{0}}}";
		private const string FormatWithLabelsAboveDefaultString = "{{LABEL:{0}}}:\r\n{{{0}}}";
		private const string SpaceString = " ";

		private const int FormatWithLabelsBesideMetadataId = 5166;
		private const int FormatWithLabelsAboveMetadataId = 5167;
		private const int FormatWithoutLabelsMetadataId = 5165;

		#endregion

		#region private members
		private ContentElementInfoCollection _contentElements;
		private bool _includeLabels;
		#endregion

		#region constructor
		public InsertWorkOrderNotificationFieldCommand( )
		{
		}
		#endregion

		#region overrides

		public override object Clone( )
		{
			InsertWorkOrderNotificationFieldCommand clone = new InsertWorkOrderNotificationFieldCommand( );
			this.CloneProperties( clone );

			return clone;
		}

		protected override ErrorCode ErrorCode
		{
			get
			{
				return AdministrationModuleErrorCode.InsertWorkOrderNotificationField;
			}
		}

		protected override void AuthorizeCommand( )
		{
			this.ValidateAdministratorAuthorization( );
		}

		protected override void ExecuteCore( object sender, CommandExecutionEventArgs args )
		{
			// The direct cast throws InvalidCastException unless args is a
			// WorkOrderNotificationFieldCommandEventArgs.
			WorkOrderNotificationFieldCommandEventArgs dataArgs = ( WorkOrderNotificationFieldCommandEventArgs ) args;

			DialogResult res = DialogResult.None;
			using ( WorkOrderNotificationFieldSelectionDialog dlg = new WorkOrderNotificationFieldSelectionDialog( dataArgs.IsSubject ) )
			{
				res = dlg.ShowDialog( );
				if ( res == DialogResult.OK )
				{
					this._contentElements = dlg.SelectedContentElements;
					this._includeLabels = dlg.IncludeLabels;

					// The fields must be set first, since the text builder reads _contentElements
					// and _includeLabels instead of taking them as parameters.
					dataArgs.InsertableText = GetInsertableTextFromContentElements( dataArgs.IsSubject );
				}
				else
				{
					// if requested don't allow any one to continue.
					if ( args != null )
					{
						dataArgs.InsertableText = null;
						args.Cancel = true;
					}
				}
			}

		}

		private string GetInsertableTextFromContentElements( bool IsSubject )
		{
			String retValue = null;
			StringBuilder sBuilder = new StringBuilder( );

			// Each pattern comes from the localizer, with the matching constant above as its
			// default.
			String FormatWithLabelsBeside = AdministrationAddIn.Instance.Localizer.GetLocalizedString( FormatWithLabelsBesideMetadataId, LocalizerDataType.Label, FormatWithLabelsBesideDefaultString );
			String FormatWithLabelsAbove = AdministrationAddIn.Instance.Localizer.GetLocalizedString( FormatWithLabelsAboveMetadataId, LocalizerDataType.Label, FormatWithLabelsAboveDefaultString );
			String FormatWithoutLabels = AdministrationAddIn.Instance.Localizer.GetLocalizedString( FormatWithoutLabelsMetadataId, LocalizerDataType.Label, FormatWithoutLabelsDefaultString );

			int contentElementsCount = _contentElements.Count;
			// With no elements selected, the result stays null rather than an empty string.
			if ( contentElementsCount > 0 )
			{
				foreach ( ContentElementInfo info in _contentElements )
				{
					if ( info.Name != null )
					{
						if ( _includeLabels )
						{
							// With labels on, elements available for subjects put the label beside
							// the value; the rest put the label above the value on its own line.
							if ( info.IsAvailableForSubject )
							{
								sBuilder.AppendFormat( FormatWithLabelsBeside, info.Name );
							}
							else
							{
								sBuilder.AppendFormat( FormatWithLabelsAbove, info.Name );
							}
						}
						else
						{
							sBuilder.AppendFormat( FormatWithoutLabels, info.Name );
						}

						// Separators are added only when several elements were chosen: a line
						// break when labels are on and the text is not for a subject, otherwise a
						// space.
						if ( contentElementsCount > 1 )
						{
                            if ( _includeLabels && IsSubject == false )
                            {
                                sBuilder.AppendLine( );
                            }
                            else
                            {
                                sBuilder.Append( SpaceString );
                            }
						}
					}
				}

				retValue = sBuilder.ToString( );
			}

			return retValue;
		}
		#endregion

	}

	/// <summary>
	/// Carries the subject flag into the command and the built text back out; IsSubject is fixed at
	/// construction, while the command sets InsertableText.
	/// </summary>
	public class WorkOrderNotificationFieldCommandEventArgs : CommandExecutionEventArgs
	{
		private bool _isSubject;
		private string _insertableText;

		public WorkOrderNotificationFieldCommandEventArgs( bool isSubject )
			: base( string.Empty )
		{
			this._isSubject = isSubject;
		}

		public string InsertableText
		{
			get { return this._insertableText; }
			set { this._insertableText = value; }
		}

		public bool IsSubject
		{
			get { return this._isSubject; }
		}
	}
}
