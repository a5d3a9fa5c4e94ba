namespace BrariVan.Core.BOM.Administration
{
	using System;
	using BrariVan.Application.Framework.AOM;

	/// <summary>Tells listeners that a business object was added, edited or deleted.</summary>
	public class EditableObjectChangeEventArgs : EventArgs
	{
		/// <summary>Creates the arguments for a change of <paramref name="editableObject"/>.</summary>
		public EditableObjectChangeEventArgs(object editableObject, EditableObjectChangeType editableObjectChangeType)
		{
			EditableObject = editableObject;
			EditableObjectChangeType = editableObjectChangeType;
		}

		/// <summary>The object that changed.</summary>
		public object EditableObject { get; private set; }

		/// <summary>What happened to it.</summary>
		public EditableObjectChangeType EditableObjectChangeType { get; private set; }
	}
}
