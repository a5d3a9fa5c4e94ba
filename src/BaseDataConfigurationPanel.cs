/*
 * Shows one base-data table in a grid and connects the Add, Edit and Delete buttons, context-menu
 * items and the Insert and Delete keys to grid wrapper commands that drive caller-supplied entity
 * commands. The constructors store those entity commands and subscribe to their CommandExecuted
 * events. The first bind with a view definition initializes the grid, hooks its events and builds
 * the wrappers; later binds only refresh. Focus and selection changes feed UpdateCommandState,
 * which hands the selected ids to the wrappers and decides which actions are enabled. After an
 * entity command finishes, its handler refreshes just the affected rows where it can.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Business.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
  public partial class BaseDataConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
  {
    /// <summary>
    /// Entity commands passed in by the caller, any of which may be null; their CommandExecuted
    /// events trigger the refresh handlers below.
    /// </summary>
    protected CreateEntityCommand _addCommand;
    protected OpenLookupTableEntityCommand _editCommand;
    protected DeleteBaseDataCommand _deleteCommand;

    private ViewDefinition _viewDefinition;
    /// <summary>
    /// Column holding each row's integer id; both selection helpers unbox its value as Int32, and
    /// the constructor rejects null or empty.
    /// </summary>
    private String _keyField;
    private CommandObserverCollection _commandObservers;
    /// <summary>
    /// Wrappers exist only after SetUpCommands has run on the first bind with a view definition;
    /// until then they are null.
    /// </summary>
    private BaseDataGridNewCommand _addBaseDataCommand;
    private BaseDataGridOpenCommand _editBaseDataCommand;
    private BaseDataGridDeleteCommand _deleteBaseDataCommand;

    /// <summary>
    /// Becomes true after the one-time grid setup, so later binds refresh data instead of hooking
    /// the events a second time.
    /// </summary>
    private bool _initialized = false;

    public BaseDataConfigurationPanel()
    {
      InitializeComponent();
    }



    /// <summary>
    /// Runs the overload below first, then records the help context id.
    /// </summary>
    public BaseDataConfigurationPanel( string name, string title, string entity, ViewDefinition viewDefinition, CreateEntityCommand addCommand, OpenLookupTableEntityCommand editCommand, DeleteBaseDataCommand deleteCommand, String primaryKeyField, Image largeImage, Icon smallIcon, int helpContextId )
      : this( name, title, entity, viewDefinition, addCommand, editCommand, deleteCommand, primaryKeyField, largeImage, smallIcon ) 
    {
      HelpContextId = helpContextId;
    }

    /// <summary>
    /// Only this overload and the one above give the three context-menu items their metadata ids.
    /// </summary>
    public BaseDataConfigurationPanel( string name, string title, string entity, ViewDefinition viewDefinition, CreateEntityCommand addCommand, OpenLookupTableEntityCommand editCommand, DeleteBaseDataCommand deleteCommand, String primaryKeyField, Image largeImage, Icon smallIcon )
      : this( name, title, entity, viewDefinition, addCommand, editCommand, deleteCommand, primaryKeyField )
    {
      LargeImage = largeImage;
      SmallIcon = smallIcon;

      SetMetadataId( addMenuItem, 3201 );
      SetMetadataId( editMenuItem, 3202 );
      SetMetadataId( deleteMenuItem, 3203 );
    }

    /// <summary>
    /// The chained parameterless constructor runs InitializeComponent first, so the grid and
    /// buttons exist before this body configures them.
    /// </summary>
    public BaseDataConfigurationPanel( string name, string title, string entity, ViewDefinition viewDefinition, CreateEntityCommand addCommand, OpenLookupTableEntityCommand editCommand, DeleteBaseDataCommand deleteCommand, String primaryKeyField )
      : this()
    {
      Name = name;

      _addCommand = addCommand;
      if( _addCommand != null )
      {
        _addCommand.CommandExecuted += new EventHandler<CommandExecutionEventArgs>( OnAddCommandExecuted );
      }

      _editCommand = editCommand;
      if( _editCommand != null )
      {
        _editCommand.CommandExecuted += new EventHandler<CommandExecutionEventArgs>( OnEditCommandExecuted );
      }

      _deleteCommand = deleteCommand;
      if( _deleteCommand != null )
      {
        _deleteCommand.CommandExecuted += new EventHandler<CommandExecutionEventArgs>( OnDeleteCommandExecuted );
        // The delete command is told which entity type it removes.
        _deleteCommand.EntityName = entity;
      }

      _viewDefinition = viewDefinition;
      _keyField = primaryKeyField;
      Title = title;

      if( String.IsNullOrEmpty( _keyField ) )
      {
        throw new AdministrationAddInException( ErrorCode.InvalidArgument, "PrimaryKey" );
      }

      _commandObservers = new CommandObserverCollection();

      if( _viewDefinition != null )
      {
        // Multi-select is allowed only when a delete command is given and supports multi-delete.
        baseDataGrid.MultiSelect = _deleteCommand != null && _deleteCommand.SupportsMultiDelete;
        // For example, a table named Country gives the view key "BaseDataGrid.Country".
        baseDataGrid.ViewKey = "BaseDataGrid." + _viewDefinition.TableName;

        // add the key field for easy grabbing of the id
        if( !_viewDefinition.KeyFields.Contains( _keyField ) )
        {
          // Every row must carry this column, because SelectedIdentifiers and SelectedIdentifier
          // read the id from it.
          FieldObject field = new FieldObject();
          field.FieldName = _keyField;
          field.IsPrimaryKey = true;
          _viewDefinition.KeyFields.Add( field );
        }

        // Replaces the empty view definition added at design time, leaving this one as the grid's
        // only and active view.
        baseDataGrid.ViewDefinitions.Clear();
        baseDataGrid.ViewDefinitions.Add( _viewDefinition );
        baseDataGrid.ActiveViewDefinition = _viewDefinition;
      }
    }

    protected virtual void OnDeleteCommandExecuted( object sender, CommandExecutionEventArgs e )
    {
      // refresh the grid, but if a row is deleted, remove the row and focus the next row
      Int32[] ids = SelectedIdentifiers();


      // The ids are read before the refresh, while the grid still holds the selection that was
      // deleted.
      baseDataGrid.RefreshData( ids );

      //SelectionChanged does not fire after deleting....
      baseDataGrid.ActiveView.FocusedRowHandle = baseDataGrid.ActiveView.FocusedRowHandle;
    }

    protected virtual void OnEditCommandExecuted( object sender, CommandExecutionEventArgs e )
    {
      // Uses the id the edit wrapper last received from UpdateCommandState, so only the focused
      // row is reloaded.
      Int32[] ids = new Int32[] { _editBaseDataCommand.EntityId };
      baseDataGrid.RefreshData( ids );
    }

    protected virtual void OnAddCommandExecuted( object sender, CommandExecutionEventArgs e )
    {
      // refresh the grid, but if a row is added, focus on the new row
      if( _addCommand.NewEntityInfo != null )
      {
        // The id stays -1 unless an Id property is found, and then no refresh happens; if
        // NewEntityInfo has an Id of 42, the grid refreshes with [42].
        Int32[] ids = new Int32[] { -1 };

        // the type of the created entity is not known here,
        // so its Id is read through the type descriptor
        String propertyName = "Id";
        Object obj = _addCommand.NewEntityInfo;
        PropertyDescriptorCollection propertyCollection = TypeDescriptor.GetProperties( obj );
        PropertyDescriptor desc = propertyCollection.Find( propertyName, true );

        if( desc != null )
        {
          // The unboxing cast requires the Id property to hold an Int32.
          ids[ 0 ] = (Int32) desc.GetValue( obj );
          baseDataGrid.RefreshData( ids );
        }
      }
      else
      {
        // With no information about the new entity, the whole grid is reloaded.
        baseDataGrid.RefreshData( true );
      }
    }

    protected override void BindPanelToData()
    {
      base.BindPanelToData();

      if( _viewDefinition != null )
      {
        if( !_initialized )
        {
          // The grid has to be initialized before its ActiveView is used to subscribe to focus and
          // selection events.
          baseDataGrid.InitializeGrid( TDE.Credentials );

          baseDataGrid.ActiveView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler( ActiveView_FocusedRowChanged );
          baseDataGrid.ActiveView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(ActiveView_SelectionChanged);
          baseDataGrid.GridDataChanged += new EventHandler<GridDataChangedEventArgs>( baseDataGrid_GridDataChanged );

          SetUpCommands();
          _initialized = true;
        }
        else
        {
          baseDataGrid.RefreshData( true );
        }
      }

      // This runs on every bind once the command objects exist; they are created only in
      // SetUpCommands, so a panel with no view definition skips it.
      if( _initialized )
      {
        // Panels without a view definition never set _initialized, so their wrapper commands are
        // never touched.
        UpdateCommandState();
      }
    }

    /// <summary>
    /// Pairs each entity command with a wrapper and binds the matching button and menu item to it
    /// through a CommandObserver, stored under a fixed name. The same click handler serves both the
    /// button and the menu item.
    /// </summary>
    private void SetUpCommands()
    {
      // Add
      _addBaseDataCommand = new BaseDataGridNewCommand( AdministrationAddIn.Instance.AdministrationModule );
      _addBaseDataCommand.Command = _addCommand;
      CommandObserver addObserver = new CommandObserver( _addBaseDataCommand );
      addObserver.Add( addButton );
      addObserver.Add( addMenuItem );
      addButton.Click += new EventHandler( addBaseDataHandler );
      addMenuItem.Click += new EventHandler( addBaseDataHandler );
      _commandObservers.Add( "BaseDataGridNew", addObserver );

      //Edit
      _editBaseDataCommand = new BaseDataGridOpenCommand( AdministrationAddIn.Instance.AdministrationModule );
      _editBaseDataCommand.Command = _editCommand;
      CommandObserver editObserver = new CommandObserver( _editBaseDataCommand );
      editObserver.Add( editButton );
      editObserver.Add( editMenuItem );
      editButton.Click += new EventHandler( editBaseDataHandler );
      editMenuItem.Click += new EventHandler( editBaseDataHandler );
      _commandObservers.Add( "BaseDataGridOpen", editObserver );

      //Delete
      _deleteBaseDataCommand = new BaseDataGridDeleteCommand( AdministrationAddIn.Instance.AdministrationModule );
      _deleteBaseDataCommand.Command = _deleteCommand;
      CommandObserver deleteObserver = new CommandObserver( _deleteBaseDataCommand );
      deleteObserver.Add( deleteButton );
      deleteObserver.Add( deleteMenuItem );
      deleteButton.Click += new EventHandler( deleteBaseDataHandler );
      deleteMenuItem.Click += new EventHandler( deleteBaseDataHandler );
      _commandObservers.Add( "BaseDataGridDelete", deleteObserver );

      // key events
      baseDataGrid.KeyDown += new KeyEventHandler( baseDataGrid_KeyDown );
    }

    /// <summary>
    /// Returns the key of each selected row in order: rows keyed 5 and 9 give [5, 9]. A null row
    /// anywhere makes the result empty, which disables edit and delete.
    /// </summary>
    private Int32[] SelectedIdentifiers()
    {
      BrariVanDataRow[] selectedRows = baseDataGrid.SelectedDataRows;
      Int32[] ids = new Int32[ selectedRows.Length ];
      for( int r = 0; r < selectedRows.Length; r++ )
      {
        BrariVanDataRow dr = selectedRows[ r ];
        if( dr == null )
        {
          // The returned array is empty, not partly filled.
          return new Int32[ 0 ];
        }

        ids[ r ] = (Int32) dr[ _keyField ];
      }

      return ids;
    }

    private Int32 SelectedIdentifier()
    {
      // Negative handles, such as no focused row or a group row, collapse to -1.
      Int32 rowHandle = baseDataGrid.ActiveView.FocusedRowHandle > -1 ? baseDataGrid.ActiveView.FocusedRowHandle : -1;
      Int32 entityId = -1;


      if( rowHandle > -1 )
      {
        BrariVanDataRow dr = (BrariVanDataRow) baseDataGrid.ActiveView.GetDataRow( rowHandle );
        // A null row, a DBNull value or a non-integer key all give -1 instead of throwing.
        try
        {
          entityId = (Int32) dr[ _keyField ];
        }
        catch
        {
          entityId = -1;
        }
      }

      return entityId;
    }

    /// <summary>
    /// Sets ids on the wrappers before validating them, so each check sees the current selection.
    /// </summary>
    private void UpdateCommandState()
    {
      _addBaseDataCommand.ValidateCommandState();

      int id = SelectedIdentifier();
      Int32[] ids = SelectedIdentifiers();

      _deleteBaseDataCommand.EntityIDs = ids;
      _deleteBaseDataCommand.EntityId = id;

      bool enableEdit = false;
      _editBaseDataCommand.EntityId = id;
      // Edit can only be enabled when exactly one row is selected.
      if( ids.Length == 1 )
      {
        _editBaseDataCommand.ValidateCommandState();
        enableEdit = _editBaseDataCommand.Enabled;
      }
      else
      {
        _editBaseDataCommand.Enabled = false;
      }

      _deleteBaseDataCommand.EntityId = id;
      _deleteBaseDataCommand.ValidateCommandState();
      // Delete stays enabled when edit is, or for a multi-row selection when the grid allows
      // multi-select.
      _deleteBaseDataCommand.Enabled &= enableEdit || ( ids.Length > 1 && baseDataGrid.MultiSelect );
    }

    #region Utilities 

    [DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public string ViewKey
    {
      // Forwards to the grid; the constructor sets it from the table name whenever a view
      // definition is given.
      get { return baseDataGrid.ViewKey; }
      set { baseDataGrid.ViewKey = value; }
    }

    #endregion Utilities

    #region Click Handlers
    private void addBaseDataHandler( object sender, EventArgs e )
    {
      _addBaseDataCommand.Execute( null );
    }

    private void editBaseDataHandler( object sender, EventArgs e )
    {
      _editBaseDataCommand.Execute( null );
    }

    /// <summary>
    /// Unlike add and edit, delete changes the selection right away, so command state is
    /// recalculated afterwards.
    /// </summary>
    private void deleteBaseDataHandler( object sender, EventArgs e )
    {
      _deleteBaseDataCommand.Execute( null );
      UpdateCommandState();
    }
    #endregion Click Handlers

    #region Grid Events
    private void ActiveView_SelectionChanged( object sender, DevExpress.Data.SelectionChangedEventArgs e )
    {
      UpdateCommandState();
    }

    private void ActiveView_FocusedRowChanged( object sender, FocusedRowChangedEventArgs e )
    {
      UpdateCommandState();
    }

    private void baseDataGrid_GridDataChanged( object sender, GridDataChangedEventArgs e )
    {
      OnGridDataChanged( sender, e );
    }
    #endregion

    #region Keyboard Bindings
    /// <summary>
    /// Empty hook that derived panels can override to react to grid data changes.
    /// </summary>
    protected virtual void OnGridDataChanged( object sender, GridDataChangedEventArgs e )
    {
    }

    #endregion
    #region IConfigurationPanel Members


    string IConfigurationPanel.Name
    {
      get { return Name; }
    }

    /// <summary>
    /// Save and Cancel have no effect, because each command acts on the data right away.
    /// </summary>
    public void Save()
    {
    }

    public void Cancel()
    {
    }

    #endregion

    /// <summary>
    /// Insert runs add; Delete runs delete only when no modifier key is held. Both call the
    /// wrappers directly.
    /// </summary>
    private void baseDataGrid_KeyDown( object sender, KeyEventArgs e )
    {
      if( e.KeyCode == Keys.Insert )
      {
        _addBaseDataCommand.Execute( null );
      }
      else if( e.KeyCode == Keys.Delete && e.Modifiers == Keys.None )
      {
        _deleteBaseDataCommand.Execute( null );
      }
    }
  }
}
