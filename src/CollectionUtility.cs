/*
 * Checks whether a name typed for a business object collides with existing records, and binds
 * sorted collections to combo boxes. Each IsDuplicateValue overload opens a new DBSession with TDE
 * credentials and runs a caller-supplied lookup delegate while connected. It closes the session,
 * then passes the matches to IsDuplicateValueInList for the decision. BindCollection sorts a
 * BindingCollection by the combo's display member, attaches it to the BindingSource, and then
 * makes sure the current value is in the list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using BrariVan.Utility.Common;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public static class CollectionUtility
	{
		public static bool IsDuplicateValue<T>( string input, T editedBOMObject, FindByName findByName )
		{
			IList matches;
			DBSession session = DBSession.OpenNew( TDE.Credentials );
			try
			{
				using( session.Connect() )
					matches = findByName( session, input );
			}
			finally
			{
				// Close runs even when the lookup throws, so the session is not left open; the
				// exception still reaches the caller.
				session.Close();
			}

			return IsDuplicateValueInList( matches, editedBOMObject );
		}

		public static bool IsDuplicateValue<T>( string input, T parentBOMObject, T editedBOMObject, FindByNameAndParent findByNameAndParent, FindByNameAndNullParent findByNameAndNullParent )
		{
			IList matches;
			DBSession session = DBSession.OpenNew( TDE.Credentials );
			try
			{
				using( session.Connect() )
				{
					// A null parent selects the delegate that searches among objects with no
					// parent.
					if( parentBOMObject != null )
						matches = findByNameAndParent( session, input, parentBOMObject );
					else
						matches = findByNameAndNullParent( session, input );
				}
			}
			finally
			{
				session.Close();
			}

			return IsDuplicateValueInList( matches, editedBOMObject );
		}

		/// <summary>
		/// Zero matches is never a duplicate and two or more always are; a single match is a
		/// duplicate unless it is the edited object itself.
		/// </summary>
		static bool IsDuplicateValueInList<T>( IList matches, T editedBOMObject )
		{
			bool result = false;

			switch( matches.Count )
			{
				case 0:
					result = false;
					break;

				case 1:
					Type boType = editedBOMObject.GetType();
					// The edited object must expose a public Int32 property named Id, otherwise
					// idProperty is null and the next line throws.
					PropertyInfo idProperty = boType.GetProperty( "Id", typeof( Int32 ) );
					int id = (int)idProperty.GetValue( editedBOMObject, null );

					// An Id of 0 marks an unsaved object, so any match belongs to another record:
					// new object, one match, gives true; saved Id 42 whose own row is the match
					// gives false.
					if( id == 0 )
						result = true;
					else
						result = !matches.Contains( editedBOMObject );

					break;

				default:
					result = true;
					break;
			}

			return result;
		}

		public static void BindCollection<T>( BindingCollection<T> bindingCollection, BrariVanLabeledComboBox combo, BindingSource bindingSource, T value )
		{
			BindCollection<T>( bindingCollection, combo, bindingSource, value, false );
		}

		public static void BindCollection<T>( BindingCollection<T> bindingCollection, BrariVanLabeledComboBox combo, BindingSource bindingSource, T value, bool ensureNullIsInList )
		{
			// Optionally, ensure that the null string representation is displayed in the collection
			if( ensureNullIsInList )
				bindingCollection.EnsureValueIsInList( bindingCollection.GetNullRepresentation() );

			// Apply the alphabetical sort
			if( bindingCollection.SupportsSorting )
				bindingCollection.ApplySort( combo.DisplayMember, ListSortDirection.Ascending );

			bindingSource.DataSource = bindingCollection;
			// Runs after the data source is set so the current value can be shown even if the
			// lookup did not return it.
			bindingCollection.EnsureValueIsInList( value );
		}
	}
}
