/*
 * Shows an LDAP directory as a tree whose nodes load their children only when expanded, and lets
 * the user pick a node or search the directory by name. Initialize sets the location and the
 * target ImportItem, and OnLoad starts a background ThreadWorker whose Run dispatches on
 * _browseMode. Expanding a node goes through OnBeforeExpand, PopulateNode and BeginSearch, and the
 * search helper's paged callbacks marshal results back to the UI thread with Invoke. Waiters
 * create _searchCompletedEvent and pump messages until CompleteSearch or OnBeforeExpand sets it.
 * PerformSelect copies the focused node into Item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.DirectoryServices.Protocols;
using System.Drawing;
using System.Threading;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Common;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Utility.Common;
using BrariVan.Utility.Threading;
using SearchScope = System.DirectoryServices.Protocols.SearchScope;
using Logging = BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class DirectoryBrowserControl : BrariVanPanel, IAsyncSearchConsumer, IThreadable
	{
		/// <summary>
		/// Page size passed to every BeginSearch call, so OnPageCompleted receives results in
		/// batches of at most 50.
		/// </summary>
		private const int PageSize = 50;
		/// <summary>
		/// Keys for AdministrationModule.GetMetaString and ApplyMetadata, which supply localized
		/// captions and messages.
		/// </summary>
		private const int NameColumnMetadataId		= 7026;
		private const int ClassColumnMetadataId		= 7027;
		private const int ErrorMessageMetadataId	= 7028;
		private const int WaitMessageMetadataId		= 7207;
		private const int FindButtonLabelMetadataId	= 7227;
		private const int FindNextButtonLabelMetadataId = 7228;
		private const int NoFindResultsMessageMetadataId = 7230;
		private const int NoFindResultsCaptionMetadataId = 7229;
		/// <summary>
		/// Wraps the search text in wildcards on both sides for four naming attributes. For example
		/// "ann" becomes "(|(cn=*ann*)(ou=*ann*)(o=*ann*)(sn=*ann*))". It is used when the escaped
		/// text contains no '*'.
		/// </summary>
		private const string FullFindFilterFormat = "(|(cn=*{0}*)(ou=*{0}*)(o=*{0}*)(sn=*{0}*))";
		/// <summary>
		/// Used when the escaped text already contains '*', so the user's own pattern decides the
		/// match instead of the implicit substring match.
		/// </summary>
		private const string FindFilterFormat = "(|(cn={0})(ou={0})(o={0})(sn={0}))";
		private bool _allowSelection = true;
		private LdapConnection _connection = null;
		/// <summary>
		/// False while a child search is in flight or after a failure; CleanUp uses it to put the
		/// placeholder back on a node whose load was cut short.
		/// </summary>
		private bool _wasCompleted = true;
		/// <summary>
		/// Set by Initialize when the location changes; OnLoad builds the tree and starts the
		/// loader only while it is true.
		/// </summary>
		private bool _initializing = true;
		/// <summary>
		/// Node whose children BeginSearch is about to fetch. While it is set, PopulateNode and
		/// OnFind refuse to start another search and the find button stays off. BeginSearch clears
		/// it once the request is issued, because the node itself travels to the callbacks inside
		/// DirectoryAsyncSearchInfo.
		/// </summary>
		private DevExpress.XtraTreeList.Nodes.TreeListNode _nodeToPopulate = null;
		private Form _parentForm = null;
		/// <summary>
		/// Chooses what Run does on the worker, which filter BeginSearch builds, and whether
		/// OnPageCompleted adds tree nodes or find results.
		/// </summary>
		private BrowseMode _browseMode = BrowseMode.Regular;
		/// <summary>
		/// Non-null while the loader worker runs. EnableDisableFindButton keeps Find off during
		/// that time, and ExpandAndFocusNode stops waiting once it becomes null.
		/// </summary>
		private BrariVan.Utility.Threading.ThreadWorker _treeLoaderThread;
		/// <summary>
		/// Scroll position saved before an expansion and restored once by CompleteSearch; -1 means
		/// there is nothing to restore.
		/// </summary>
		private int _topVisibleNodeIndex = -1;
		/// <summary>
		/// Null means no find is active. Otherwise it holds the sorted relative paths of the
		/// matches, and Find or F3 step through them. Any edit of the search text resets it.
		/// </summary>
		private FindResultItemCollection _findResults = null;
		/// <summary>
		/// Created by whoever is about to wait for a search and set by CompleteSearch, or by
		/// OnBeforeExpand when the node is already loaded; waiters poll it every 100 ms while
		/// pumping messages.
		/// </summary>
		private AutoResetEvent _searchCompletedEvent = null;
		/// <summary>
		/// Records that the button label was switched to the find-next caption, so
		/// OnRequestTextChanged restores the Find caption only once.
		/// </summary>
		private bool _isFindNextButton = false;

		/// <summary>
		/// Delegates used with Invoke to run tree work on the UI thread. FillTreeDelegate is also
		/// reused for ExpandAndFocusNode and FocusNode, which take the same parameter list.
		/// </summary>
		private delegate void SimpleInvokeDelegate();
		private delegate void InsertRootDelegate(string entryPath, string entryName, string schemaClassName);
		private delegate void FillTreeDelegate(DevExpress.XtraTreeList.Nodes.TreeListNode node,
			BrariVan.Core.DirectoryImporter.DirectoryAsyncSearchResultCollection coll);

		/// <summary>
		/// Raised only while AllowSelection is true, both for user focus changes and for the root
		/// node when DoInsertRoot creates it.
		/// </summary>
		public event EventHandler<NodeEventArgs> AfterFocusNode;

		public DirectoryBrowserControl()
		{
			InitializeComponent();
			BuildImageList();
		}

		/// <summary>
		/// AddResults uses (int)LDAPObjectType as the image index, so this order must follow the
		/// enum, with the generic Object image at index 0 as the fallback.
		/// </summary>
		private void BuildImageList()
		{
			imageList.Images.Clear();

			// we need all of them to stay in alignment, so always add them
			imageList.Images.AddRange(new Image[] {Properties.Resources.Object,
				Properties.Resources.Forrest,
				Properties.Resources.Domain,
				Properties.Resources.OU,
				Properties.Resources.Group,
				Properties.Resources.User,
				Properties.Resources.Computer,
				Properties.Resources.Share,
				Properties.Resources.Container});
		}

		/// <summary>
		/// Stops the loader worker when the hosting form closes, so the worker does not outlive the
		/// tree it updates.
		/// </summary>
		private void OnParentFormClosing(object sender, FormClosingEventArgs e)
		{
			if (_treeLoaderThread != null)
			{
				_treeLoaderThread.Terminate();
				_treeLoaderThread = null;
			}
		}

		/// <summary>
		/// Only a changed location resets the connection, clears the tree, shows the wait message
		/// and attaches the form and text handlers. The same location keeps the loaded tree. Every
		/// call then clears any interrupted load and replaces Item.
		/// </summary>
		public void Initialize(Form parentForm, DirectoryLocation directoryLocation, ImportItem item)
		{
			if (DirectoryLocation != directoryLocation)
			{
				DirectoryLocation = directoryLocation;
				_connection = null;
				dirTreeView.Nodes.Clear();
				_initializing = true;
				messageLabel.Text = AdministrationModule.GetMetaString(WaitMessageMetadataId);
				_parentForm = parentForm;
				_parentForm.FormClosing += OnParentFormClosing;
				_parentForm.KeyDown += OnKeyDown;
				findTextBox.TextBox.TextChanged += OnRequestTextChanged;
				_isFindNextButton = false;
				_findResults = null;
			}
			// Requires the hosting form to be a BrariVanForm; any other form type makes this cast
			// throw InvalidCastException.
			_parentBrariVanForm = (BrariVanForm) _parentForm;
			CleanUp();
			Item = item;
		}

		protected override void BeginApplyMetadata()
		{
			base.BeginApplyMetadata();
			nameColumn.Caption = AdministrationModule.GetMetaString(NameColumnMetadataId);
			classColumn.Caption = AdministrationModule.GetMetaString(ClassColumnMetadataId);
		}

		public ImportItem Item { get; private set; }

		public DirectoryLocation DirectoryLocation { get; set; }

		/// <summary>
		/// Besides toggling row highlighting and the find panel, a false value suppresses
		/// AfterFocusNode and makes group nodes load through BrowseMode.GroupSearch (see
		/// GetIsGroupSearch).
		/// </summary>
		public bool AllowSelection
		{
			get { return _allowSelection; }
			set
			{
				if (_allowSelection != value)
				{
					_allowSelection = value;
					this.dirTreeView.OptionsSelection.EnableAppearanceFocusedRow = value;
					this.tableLayoutPanel1.Visible = value;
				}
			}
		}

		/// <summary>
		/// Created on first access from DirectoryLocation. Initialize drops the cached instance
		/// when the location changes, and Dispose releases it.
		/// </summary>
		public LdapConnection Connection
		{
			get
			{
				if (_connection == null)
					_connection = DirectorySearchHelper.CreateLdapConnection(DirectoryLocation);
				return _connection;
			}
		}

		#region IAsyncSearchConsumer Members

		/// <summary>
		/// Called by the search helper after the last page, possibly off the UI thread;
		/// CompleteSearch is marshaled before the search is marked finished.
		/// </summary>
		public void OnSearchCompleted(object sender, DirectoryAsyncEventArgs e)
		{
			InvokeCompleteSearch();
			_wasCompleted = true;
		}

		/// <summary>
		/// Returns an empty string for a null item, otherwise the primary-group filter for the
		/// item's path using the location's credentials.
		/// </summary>
		public string CalculateItemFilter(ImportItem item)
		{
			if (item == null)
				return string.Empty;
			return DirectorySearchHelper.GetADPrimaryGroupFilterString(item.FullPath, DirectoryLocation.UserName, DirectoryLocation.DecryptedPassword);

		}

		/// <summary>
		/// Accepts every result and never adds recursive items.
		/// </summary>
		public virtual bool IncludeSearchResult(ImportItem currentImportItem, DirectoryAsyncSearchResult result, out ImportItemCollection recursiveItems)
		{
			recursiveItems = new ImportItemCollection();
			return true;
		}

		public string GetSearchBase(ImportItem item)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Called once per page. In Find mode each result's path is stored relative to the search
		/// root in _findResults, and the root itself (empty relative path) is skipped. In every
		/// other mode the results become children of the node carried in SearchState.
		/// </summary>
		public void OnPageCompleted(object sender, DirectoryAsyncEventArgs e)
		{
			DirectoryAsyncSearchInfo info = e.SearchInfo;
			DirectoryAsyncSearchResultCollection coll = e.SearchResults;
			if (_browseMode == BrowseMode.Find)
			{
				// this a search result; we are using a special collection object to hold it
				string searchRoot = info.Request.DistinguishedName;
				foreach (DirectoryAsyncSearchResult result in coll)
				{
					string subPath = RemoveBasePath(result.Path, searchRoot);
					if (_findResults != null && ValueUtility.IsNotEmptyOrNullString(subPath))
						_findResults.Add(new FindResultItem(subPath));
				}
			}
			else
			{
				// this is the search for children; they belong in the tree
				TreeListNode parent = info.SearchState as TreeListNode;
				if (InvokeRequired)
				{
					FillTreeDelegate del = new FillTreeDelegate(AddResults);
					dirTreeView.Invoke(del, new object[] { parent, coll });
				}
				else
					AddResults(parent, coll);
			}
		}

		/// <summary>
		/// The first page removes the lone "..." placeholder, which is recognized by its null Tag,
		/// and later pages only append. Each new node stores its search result as Tag, shows its
		/// most specific class with a matching image, and gets its own placeholder so it shows an
		/// expander before its children load.
		/// </summary>
		private void AddResults(TreeListNode parent, BrariVan.Core.DirectoryImporter.DirectoryAsyncSearchResultCollection coll)
		{
			if (parent.Nodes.Count == 1 && parent.Nodes[0].Tag == null)
				parent.Nodes.Clear();
			dirTreeView.BeginUnboundLoad();
			try
			{
				foreach (BrariVan.Core.DirectoryImporter.DirectoryAsyncSearchResult result in coll)
				{
					TreeListNode node = dirTreeView.AppendNode((object)null, parent);
					node.SetValue(0, result.Name);
					node.Tag = result;
					int image = 0;
					if (result.Class != null)
					{
						string className = GetActualClassName(result.Class.GetEnumerator());
						image = (int)GetObjectTypeFromClassName(className);
						node.SetValue(1, className);
					}
					node.ImageIndex = image;
					node.SelectImageIndex = image;

					InsertDummyNode(node);
				}
				messageLabel.Visible = false;
			}
			finally
			{
				dirTreeView.EndUnboundLoad();
			}
		}

		#endregion

		#region private search handlers and such

		/// <summary>
		/// Runs on the UI thread. The load counts as failed when there is no root, the root has no
		/// children, or its first child is still the placeholder; the tree is then replaced by the
		/// error message. Any saved scroll position is restored, and any waiter is released.
		/// </summary>
		internal void CompleteSearch()
		{
			// Restore the cursor
			Cursor = DefaultCursor;

			if (dirTreeView.Nodes.FirstNode == null
				|| dirTreeView.Nodes.FirstNode.Nodes.Count == 0
				|| dirTreeView.Nodes.FirstNode.Nodes[0].Tag == null)
			{
				if (_nodeToPopulate != null)
					_nodeToPopulate.Nodes.Clear();
				_wasCompleted = false;
				ShowError();
			}
			else
				messageLabel.Visible = false;
			if (_topVisibleNodeIndex > -1)
			{
				dirTreeView.TopVisibleNodeIndex = _topVisibleNodeIndex;
				_topVisibleNodeIndex = -1;
			}
			if (_searchCompletedEvent != null)
				_searchCompletedEvent.Set();
		}

		/// <summary>
		/// Disables the tree and the find button and sets BrowseMode.None, so a later Run on the
		/// worker reloads the tree.
		/// </summary>
		private void ShowError()
		{
			dirTreeView.Nodes.Clear();
			dirTreeView.Enabled = false;
			messageLabel.Text = AdministrationModule.GetMetaString(ErrorMessageMetadataId);
			messageLabel.Visible = true;
			_browseMode = BrowseMode.None;
			EnableDisableFindButton();
		}

		/// <summary>
		/// The boolean from BuildImportItem is discarded; when the focused node has no search
		/// result, Item is left unchanged.
		/// </summary>
		public void PerformSelect()
		{
			BuildImportItem();
		}

		/// <summary>
		/// True only for a non-root node that carries a search result, so the root and "..."
		/// placeholders cannot be chosen.
		/// </summary>
		public bool CanSelectAndClose()
		{
			TreeListNode node = dirTreeView.FocusedNode;
			return node != null && node.ParentNode != null && node.Tag != null;
		}

		private void OnAfterFocusNode(object sender, NodeEventArgs e)
		{
			if (AllowSelection && AfterFocusNode != null)
				AfterFocusNode(sender, e);
		}

		/// <summary>
		/// A first child with a null Tag is the placeholder and means the children were never
		/// fetched. No children, or a real first child, means there is nothing to load.
		/// </summary>
		private void OnBeforeExpand(object sender, BeforeExpandEventArgs e)
		{
			TreeListNode firstChild = null;
			if (e.Node.Nodes.Count != 0)
				firstChild = e.Node.Nodes[0];
			if (firstChild == null || firstChild.Tag != null)
			{
				// The node is already populated; release anyone waiting for the search to complete.
				if (_searchCompletedEvent != null)
					_searchCompletedEvent.Set();
				return;
			}
			if (InvokeRequired)
				Invoke(new SimpleInvokeDelegate(SetWaitCursor));
			else
				SetWaitCursor();
			try
			{
				// Saved so CompleteSearch can restore the scroll position after the expansion.
				_topVisibleNodeIndex = dirTreeView.TopVisibleNodeIndex;
				dirTreeView.FocusedNode = null;
				PopulateNode(e.Node);
				EnableDisableFindButton();
			}
			catch (DirectoryOperationException eo)
			{
				// Only DirectoryOperationException is caught here; other exceptions from starting
				// the search propagate into the tree's expand handling.
				Logging.Log.Error(eo, "Expanding node {0}", firstChild.GetValue(0));
			}
		}

		/// <summary>
		/// base.OnLoad, tree setup and the loader start all run only while _initializing and
		/// TDE.IsRunning are both true.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// this may get called more than once; need to have a flag to make sure to start the thread only once
			if (_initializing && TDE.IsRunning)
			{
				base.OnLoad(e);
				InitializeTree();
				StartLoadThread();
				_initializing = false;
			}
		}

		/// <summary>
		/// Keeps _findResults.CurrentItemIndex in step with nodes the user focuses by hand, so the
		/// next find-next step continues from there. This runs only when no find step is active and
		/// there are at least two results. Focusing the root or a placeholder resets the index to
		/// 0. Otherwise the index moves to the first sorted result that compares greater than the
		/// focused node's relative path.
		/// </summary>
		private void OnFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			if (_browseMode != BrowseMode.None || _findResults == null || _findResults.Count < 2 || e.Node == null)
				return;
			DirectoryAsyncSearchResult item = e.Node.Tag as DirectoryAsyncSearchResult;
			if (item == null || e.Node == dirTreeView.Nodes[0])
			{
				// we are resetting
				_findResults.CurrentItemIndex = 0;
				return;
			}
			DirectoryAsyncSearchResult root = dirTreeView.Nodes[0].Tag as DirectoryAsyncSearchResult;
			// The relative path is taken against the location's distinguished name, or against the
			// root node's path when none is configured, to match how OnPageCompleted stored the
			// results.
			FindResultItem itemToFind = new FindResultItem(RemoveBasePath(item.Path, DirectorySearchHelper.RetrieveDistinguishedName(DirectoryLocation) ?? root.Path));
			for (int i = 0; i < _findResults.Count; i++)
			{
				FindResultItem result = _findResults[i];
				if (itemToFind.CompareTo(result) == -1)
				{
					_findResults.CurrentItemIndex = i;
					return;
				}
			}
		}

		#endregion

		#region Thread stuff

		/// <summary>
		/// Worker-thread entry point. None and Regular reload the tree, Find and FindExpand step to
		/// a match, and GroupSearch does nothing.
		/// </summary>
		public void Run(ThreadWorker threadWorker)
		{
			switch (_browseMode)
			{
				case BrowseMode.None:
				case BrowseMode.Regular:
					LoadTree();
					break;
				case BrowseMode.Find:
					SelectFirstFindResult();
					break;
				case BrowseMode.FindExpand:
					SelectNextFindResult();
					break;
				case BrowseMode.GroupSearch:
					break;
			}
		}

		#endregion

		/// <summary>
		/// Runs on the worker. Root creation and expansion are marshaled to the UI thread, and the
		/// Invoke blocks the worker until the root's first search completes.
		/// </summary>
		private void LoadTree()
		{
			DevExpress.XtraTreeList.Nodes.TreeListNode root = null;
			try
			{
				InsertRoot();
				_nodeToPopulate = null;
				root = dirTreeView.Nodes[0];
				using (new WaitCursor())
					dirTreeView.Invoke(new FillTreeDelegate(ExpandAndFocusNode), new object[] { root, null });
			}
			catch (ThreadAbortException threadAbortException)
			{
				Logging.Log.Warn(threadAbortException, "Browsing directory {0}.", DirectoryLocation.Location);
				_wasCompleted = false;
			}
			catch (Exception e)
			{
				// Clearing the root's children makes CompleteSearch see a failed load and show the
				// error message.
				if (root != null)
					root.Nodes.Clear();
				Logging.Log.Error(e, "Browsing directory {0}.", DirectoryLocation.Location);
				this.InvokeCompleteSearch();
			}
		}

		private void InvokeCompleteSearch()
		{
			if (this.InvokeRequired)
				dirTreeView.Invoke(new SimpleInvokeDelegate(CompleteSearch));
			else
				this.CompleteSearch();
		}

		private void SetWaitCursor()
		{
			this.Cursor = Cursors.AppStarting;
		}

		/// <summary>
		/// If the previous load was interrupted, the node gets a fresh placeholder so it can be
		/// expanded again.
		/// </summary>
		private void CleanUp()
		{
			if (!_wasCompleted && _nodeToPopulate != null)
			{
				_nodeToPopulate.Nodes.Clear();
				InsertDummyNode(_nodeToPopulate);
				_nodeToPopulate = null;
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// The directory entry is bound on the calling thread, and only node creation is marshaled.
		/// The second part returned by SplitPath becomes the root's search path.
		/// </summary>
		private void InsertRoot()
		{
			string path;
			string filter;
			BrariVan.Core.DirectoryImporter.DirectorySearchHelper.SplitPath(DirectoryLocation.Location, out path, out filter);
			DirectoryEntry directoryEntry = BrariVan.Core.DirectoryImporter.DirectorySearchHelper.GetDirectoryEntry(DirectoryLocation);
			if (InvokeRequired)
			{
				Invoke(new SimpleInvokeDelegate(SetWaitCursor));
				Invoke(new InsertRootDelegate(DoInsertRoot), new object[] { filter, directoryEntry.Name, directoryEntry.SchemaClassName });
			}
			else
			{
				SetWaitCursor();
				DoInsertRoot(filter, directoryEntry.Name, directoryEntry.SchemaClassName);
			}
		}

		/// <summary>
		/// The display text is unescaped, but the Tag keeps the raw name, and its path falls back
		/// to the location's distinguished name when entryPath is null. Sorting is set to ascending
		/// by name before listeners hear about the root.
		/// </summary>
		private void DoInsertRoot(string entryPath, string entryName, string schemaClassName)
		{
			DevExpress.XtraTreeList.Nodes.TreeListNode root = dirTreeView.AppendNode((object)null, (DevExpress.XtraTreeList.Nodes.TreeListNode)null);
			root.SetValue(0, StringUtility.Unescape(entryName));
			DirectoryAsyncSearchResult item = new DirectoryAsyncSearchResult(entryName,
				entryPath ?? DirectorySearchHelper.RetrieveDistinguishedName(DirectoryLocation));
			item.Class = new string[] { schemaClassName };
			root.Tag = item;
			InsertDummyNode(root);
			dirTreeView.Columns[0].SortOrder = SortOrder.Ascending;
			if (AllowSelection && AfterFocusNode != null)
				AfterFocusNode(dirTreeView, new NodeEventArgs(root));
		}

		/// <summary>
		/// A "..." child with a null Tag marks "children not loaded yet"; AddResults,
		/// OnBeforeExpand, CompleteSearch, InitializeTree and CleanUp all test for it.
		/// </summary>
		private void InsertDummyNode(TreeListNode root)
		{
			TreeListNode childNode = dirTreeView.AppendNode((object)null, root);
			childNode.SetValue(0, "...");
			childNode.Tag = null;
		}

		private string RemoveBasePath(string path, string basePath)
		{
			if (ValueUtility.IsEmptyOrNullString(path))
				return null;
			path = path.Trim();
			if (ValueUtility.IsEmptyOrNullString(basePath))
				return path;
			basePath = basePath.Trim();
			// Strips the search base plus its separating comma from the end of the path, e.g.
			// "CN=Ann,OU=Staff,DC=x,DC=y" with base "DC=x,DC=y" (9 chars) removes 10 characters
			// and leaves "CN=Ann,OU=Staff". This assumes the path really ends with ",basePath"; a
			// path no longer than the base yields an empty string.
			if (path.Length <= basePath.Length)
				return string.Empty;
			return path.Remove(path.Length - basePath.Length - 1);
		}

		/// <summary>
		/// Returns the name of LDAPObjectType.Object when the entry or its class list is missing.
		/// </summary>
		private string RetrieveObjectClassName(DirectoryAsyncSearchResult entry)
		{
			if (entry == null || entry.Class == null)
				return LDAPObjectType.Object.ToString();

			return GetActualClassName(entry.Class.GetEnumerator());
		}

		/// <summary>
		/// For classes ["top","group"], "top" is kept only as the fallback first value, and then
		/// "group" replaces it because it maps to Group. Returns null for an empty list.
		/// </summary>
		private string GetActualClassName(IEnumerator en)
		{
			string result = null;
			// what we got here are the class inheritance infos. The last one is the most specific one determinig type
			while (en.MoveNext())
			{
				string className = en.Current as string;
				if (string.IsNullOrEmpty(result))
					result = className;
				if (!string.IsNullOrEmpty(className))
				{
					LDAPObjectType objType = GetObjectTypeFromClassName(className);
					if (objType != LDAPObjectType.Object)
						result = className;
				}
			}
			return result;
		}

		/// <summary>
		/// The location's configured user class is checked first, ignoring case. Other names are
		/// matched in lower case, and unknown names map to Object, which is image 0.
		/// </summary>
		private LDAPObjectType GetObjectTypeFromClassName(string aClassName)
		{
			if (aClassName.Equals(DirectoryLocation.GetUserObjectClass(), StringComparison.InvariantCultureIgnoreCase))
				return LDAPObjectType.User;
			switch (aClassName.ToLower())
			{
				case "domaindns":
					return LDAPObjectType.Domain;
				case "organizationalunit":
					return LDAPObjectType.OU;
				case "group":
				case "groupofnames":
					return LDAPObjectType.Group;
				case "user":
					return LDAPObjectType.User;
				case "computer":
					return LDAPObjectType.Computer;
				case "share":
					return LDAPObjectType.Share;
				case "builtindomain":
				case "container":
					return LDAPObjectType.Container;
				default:
					return LDAPObjectType.Object;
			}
		}

		/// <summary>
		/// Everything that is not the configured user class, including OUs and containers, is
		/// imported as a Group.
		/// </summary>
		private DirectoryObjectClass GetItemClass(DirectoryAsyncSearchResult entry)
		{
			if (string.Compare(RetrieveObjectClassName(entry), DirectoryLocation.GetUserObjectClass(), StringComparison.CurrentCultureIgnoreCase) != 0)
				return DirectoryObjectClass.Group;
			return DirectoryObjectClass.User;
		}

		/// <summary>
		/// Ignored while another node is waiting for BeginSearch.
		/// </summary>
		private void PopulateNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			if (_nodeToPopulate == null)
			{
				_nodeToPopulate = node;
				_wasCompleted = false;
				_browseMode = GetIsGroupSearch(_nodeToPopulate) ? BrowseMode.GroupSearch : BrowseMode.Regular;
				BeginSearch();
			}
		}

		/// <summary>
		/// Groups are searched for their members only when selection is disabled; otherwise they
		/// are browsed like any other node.
		/// </summary>
		private bool GetIsGroupSearch(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			string nodeClass = RetrieveObjectClassName(node.Tag as DirectoryAsyncSearchResult);
			if (!_allowSelection && string.Compare(nodeClass, "group", StringComparison.CurrentCultureIgnoreCase) == 0)
				return true;
			return false;
		}

		/// <summary>
		/// Returns the location's path part, a '/', and the node's stored path; it is null for no
		/// node or a placeholder.
		/// </summary>
		private string GetPathForNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			if (node == null)
				return null;
			BrariVan.Core.DirectoryImporter.DirectoryAsyncSearchResult info = node.Tag as BrariVan.Core.DirectoryImporter.DirectoryAsyncSearchResult;
			if (info == null)
				return null;
			// we might have to strip the filter from the original path
			string entryPath;
			string entryFilter;
			DirectorySearchHelper.SplitPath(this.DirectoryLocation.Location, out entryPath, out entryFilter);
			return entryPath + '/' + info.Path;
		}

		/// <summary>
		/// Binds a DirectoryEntry with the stored credentials to obtain the canonical path. The
		/// name comes from the result, then the entry, and finally the node path, so Item.Name is
		/// never left empty once this returns true.
		/// </summary>
		private bool BuildImportItem()
		{
			string nodePath = GetPathForNode(this.dirTreeView.FocusedNode);
			if (String.IsNullOrEmpty(nodePath))
				return false;
			DirectoryEntry directoryEntry = DirectorySearchHelper.GetDirectoryEntry(nodePath, DirectoryLocation.UserName, DirectoryLocation.DecryptedPassword);
			Item.ObjectClass = GetItemClass(dirTreeView.FocusedNode.Tag as DirectoryAsyncSearchResult);
			Item.FullPath = DirectorySearchHelper.UnescapeDirectoryPath(directoryEntry.Path);
			DirectoryAsyncSearchResult item = dirTreeView.FocusedNode.Tag as DirectoryAsyncSearchResult;
			try
			{
				if (item != null && !string.IsNullOrEmpty(item.Name))
					Item.Name = item.Name;
				// here we should have something unescaped
				else
					Item.Name = directoryEntry.Name;
			}
			catch (Exception e)
			{
				Logging.Log.Error(e, "Building import item");
			}
			finally
			{
				if (string.IsNullOrEmpty(Item.Name))
					Item.Name = nodePath;
			}

			return true;
		}

		/// <summary>
		/// Only one worker exists at a time; a call made while one is running does nothing, so a
		/// find step requested during a load is dropped.
		/// </summary>
		private void StartLoadThread()
		{
			if (_treeLoaderThread == null)
			{
				_treeLoaderThread = new ThreadWorker("TreeLoader", this);
				_treeLoaderThread.Priority = ThreadPriority.BelowNormal;
				_treeLoaderThread.WorkerThreadFinishedEvent += OnLoaderThreadFinished;
				_treeLoaderThread.StartThread();
				EnableDisableFindButton();
			}
		}

		/// <summary>
		/// Clearing the field lets the next StartLoadThread create a new worker; the find button
		/// state is refreshed on the UI thread.
		/// </summary>
		private void OnLoaderThreadFinished(object sender, ThreadFinishedEventArgs e)
		{
			_treeLoaderThread.WorkerThreadFinishedEvent -= OnLoaderThreadFinished;
			_treeLoaderThread = null;
			dirTreeView.Invoke(new SimpleInvokeDelegate(EnableDisableFindButton));
		}

		/// <summary>
		/// A missing location shows the error message at once. Otherwise the tree is cleared and
		/// the wait label shown only when no real children were loaded before, so an already loaded
		/// tree is kept.
		/// </summary>
		private void InitializeTree()
		{
			if (DirectoryLocation == null || ValueUtility.IsEmptyOrNullString(DirectoryLocation.Location))
			{
				_wasCompleted = false;
				ShowError();
				return;
			}
			TreeListNode root = null;
			if (dirTreeView.Nodes.Count > 0)
				root = dirTreeView.Nodes[0];
			if (root == null || root.Nodes.Count == 0 || (root.Nodes.Count == 1 && root.Nodes[0].Tag == null))
			{
				// is not there or is the dummy node
				dirTreeView.Nodes.Clear();
				dirTreeView.Enabled = true;
				messageLabel.Visible = true;
			}
		}

		/// <summary>
		/// Each search defaults to one level below the node's stored path, that is, its direct
		/// children; the node rides in DirectoryAsyncSearchInfo so the callbacks know where results
		/// belong.
		/// </summary>
		private void BeginSearch()
		{
			DirectoryAsyncSearchResult item = _nodeToPopulate.Tag as DirectoryAsyncSearchResult;
			string basePath = null;
			try
			{
				DirectorySearchHelper helper = new DirectorySearchHelper(this, SearchScope.OneLevel, false);
				basePath = item.Path;
				helper.SearchScope = SearchScope.OneLevel;
				// in the case of group searches we need more specific handling
				switch (_browseMode)
				{
					case BrowseMode.GroupSearch:
					{
						// The group's full path is used only to compute the primary-group filter.
						// The search itself runs from the location's distinguished name, over the
						// whole subtree when a filter was produced.
						basePath = "LDAP://" + GetPathForNode(_nodeToPopulate);
						string filter = DirectorySearchHelper.GetADPrimaryGroupFilterString(basePath, DirectoryLocation.UserName, DirectoryLocation.DecryptedPassword);
						if (!string.IsNullOrEmpty(filter))
						{
							helper.SearchScope = SearchScope.Subtree;
						}
						basePath = DirectorySearchHelper.RetrieveDistinguishedName(DirectoryLocation);
						string[] propertiesToLoad = new string[] { "cn", "objectClass", "member" };
						helper.BeginSearch(basePath, filter, PageSize, new DirectoryAsyncSearchInfo(_nodeToPopulate),
							propertiesToLoad);
					}
						break;
					case BrowseMode.Regular:
					case BrowseMode.FindExpand:
					{
						// Lists every direct child, whatever its class.
						helper.BeginSearch(basePath, "(objectClass=*)", PageSize, new DirectoryAsyncSearchInfo(_nodeToPopulate), (string[])null);
						break;
					}
					case BrowseMode.Find:
					{
						// Searches the whole subtree from the distinguished name, or from the
						// root's path when none is configured; empty escaped text starts no
						// search.
						string searchText = DirectorySearchHelper.EscapeDirectorySearchString(this.findTextBox.Text);
						if (ValueUtility.IsNotEmptyOrNullString(searchText))
						{
							basePath = DirectorySearchHelper.RetrieveDistinguishedName(DirectoryLocation) ?? item.Path;
							string filter = String.Format(searchText.Contains("*") ? FindFilterFormat : FullFindFilterFormat, searchText);
							helper.SearchScope = SearchScope.Subtree;
							string[] propertiesToLoad = new string[] { "cn", "objectClass", "member" };
							helper.BeginSearch(basePath, filter, PageSize, new DirectoryAsyncSearchInfo(_nodeToPopulate), propertiesToLoad);
						}
					}
						break;
				}
			}
			catch (Exception eo)
			{
				Logging.Log.Error(eo, "Starting search to populate a node {0} for location {1}", basePath, DirectoryLocation.Location);
				InvokeCompleteSearch();
			}
			// Cleared whether the search started, was skipped or failed, which frees PopulateNode
			// and the find button.
			_nodeToPopulate = null;
		}

		#region search related stuff

		/// <summary>
		/// The first press runs a subtree search and waits for it by pumping messages, then sorts
		/// the matches and switches the button to the find-next caption when there are several.
		/// Every later press, with results in hand, only switches to FindExpand. Both paths end by
		/// letting the worker move the focus.
		/// </summary>
		private void OnFind(object sender, EventArgs e)
		{
			if (!findButton.Enabled)
				return;
			if (_findResults == null)
			{
				// we are starting the search
				string text = this.findTextBox.Text;
				// A pending _nodeToPopulate means another search is being started, so this press
				// is ignored.
				if (ValueUtility.IsEmptyOrNullString(text) || _nodeToPopulate != null)
					return;
				_findResults = new FindResultItemCollection();
				_browseMode = BrowseMode.Find;
				_nodeToPopulate = dirTreeView.Nodes[0];
				_searchCompletedEvent = new AutoResetEvent(false);
				BeginSearch();
				SetWaitCursor();
				findButton.Enabled = false;
				findTextBox.Enabled = false;
				// DoEvents lets the marshaled page callbacks and CompleteSearch run on this same
				// UI thread while it waits.
				while (!_searchCompletedEvent.WaitOne(100, false))
					System.Windows.Forms.Application.DoEvents();
				_searchCompletedEvent = null;
				if (_findResults == null || _findResults.Count == 0)
				{
					// nothing found. clean up state and get outta here
					_findResults = null;
					string message = String.Format(AdministrationModule.GetMetaString(NoFindResultsMessageMetadataId), text);
					TDE.ShowDialog(message, AdministrationModule.GetMetaString(NoFindResultsCaptionMetadataId));
					EnableDisableFindButton();
					_browseMode = BrowseMode.None;
					return;
				}
				else
				{
					// yupee, we found something.
					_findResults.Sort();
					_browseMode = BrowseMode.Find;
					if (_findResults.Count > 1)
					{
						ParentBrariVanForm.ApplyMetadata(findButton, FindNextButtonLabelMetadataId);
						ParentBrariVanForm.ApplyMetadata(MetadataIds);
						_isFindNextButton = true;
					}
				}
			}
			else
			{
				// we are resuming from here
				if (_findResults.Count == 0)
					return;
				_browseMode = BrowseMode.FindExpand;
			}
			// The worker's Run then calls SelectFirstFindResult in Find mode or
			// SelectNextFindResult in FindExpand mode.
			StartLoadThread();
		}

		/// <summary>
		/// Runs on the worker. When the list is exhausted it wraps to the start. A result's node is
		/// resolved by expanding its path from the root and cached on the item; results whose path
		/// cannot be resolved are skipped. Focus is set on the UI thread, and the mode returns to
		/// None so manual focus tracking resumes.
		/// </summary>
		private void SelectNextFindResult()
		{
			FindResultItem itemToFind = null;
			if (_findResults.Count < 1)
			{
				_browseMode = BrowseMode.None;
				return;
			}
			bool found = false;
			if (!_findResults.HasNext)
				// this is a reset, start from beginning
				_findResults.Reset();
			while (_findResults.HasNext && !found)
			{
				// move down the list until you get a node to expand that you haven't already expanded, or you reach the end of the list
				itemToFind = _findResults.Next();
				if (itemToFind.ItemPath.Count < 1)
					continue;
				if (itemToFind.Node == null)
				{
					// find the node and once you found it, stop
					itemToFind.Node = FindOrCreateNode(itemToFind.ItemPath);
					if (itemToFind.Node == null)
						continue;
				}
				found = itemToFind.Node != null;
			}
			if (found)
			{
				if (InvokeRequired)
					dirTreeView.Invoke(new FillTreeDelegate(FocusNode), new object[] { itemToFind.Node, null });
				else
					FocusNode(itemToFind.Node, null);
			}
			_browseMode = BrowseMode.None;
		}

		private void SelectFirstFindResult()
		{
			// this does the same thing as expand, currently
			SelectNextFindResult();
		}

		/// <summary>
		/// For a two-segment path the loop expands the root, finds segment 0 among its children,
		/// expands that node, then finds segment 1 and returns it without expanding it. It returns
		/// null as soon as one segment has no match.
		/// </summary>
		private DevExpress.XtraTreeList.Nodes.TreeListNode FindOrCreateNode(BrariVan.Utility.Common.StringList itemPath)
		{
			if (itemPath.Count < 1)
				return null;
			DevExpress.XtraTreeList.Nodes.TreeListNode node = dirTreeView.Nodes[0];
			for (int i = 0; i < itemPath.Count && node != null; node = FindSubnode(node, itemPath[i]), i++)
				dirTreeView.Invoke(new FillTreeDelegate(ExpandAndFocusNode), new object[] { node, null });
			return node;
		}

		/// <summary>
		/// Runs on the UI thread. Setting Expanded fires OnBeforeExpand, which starts the child
		/// search, and the loop waits until the search completes or the worker has gone. A node
		/// that is already expanded is neither waited on nor focused.
		/// </summary>
		private void ExpandAndFocusNode(DevExpress.XtraTreeList.Nodes.TreeListNode currentNode, DirectoryAsyncSearchResultCollection coll)
		{
			if (!currentNode.Expanded) // expanding will trigger fetching of the children
			{
				_searchCompletedEvent = new AutoResetEvent(false);
				currentNode.Expanded = true;
				while (!_searchCompletedEvent.WaitOne(100, false) && _treeLoaderThread != null)
					System.Windows.Forms.Application.DoEvents();
				_searchCompletedEvent = null;
				FocusNode(currentNode, coll);
			}
		}

		/// <summary>
		/// Exact, case-sensitive comparison of the unescaped segment with the stored result name;
		/// placeholders are skipped because their Tag is null.
		/// </summary>
		private DevExpress.XtraTreeList.Nodes.TreeListNode FindSubnode(DevExpress.XtraTreeList.Nodes.TreeListNode parentNode, string itemPath)
		{
			string itemName = StringUtility.Unescape(itemPath);
			DevExpress.XtraTreeList.Nodes.TreeListNode result = null;
			foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in parentNode.Nodes)
			{
				DirectoryAsyncSearchResult item = node.Tag as DirectoryAsyncSearchResult;
				if (item != null && item.Name.Equals(itemName))
				{

					result = node;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// The collection argument is unused; it exists only so the method fits FillTreeDelegate.
		/// </summary>
		private void FocusNode(DevExpress.XtraTreeList.Nodes.TreeListNode node, DirectoryAsyncSearchResultCollection coll)
		{
			dirTreeView.SetFocusedNode(node);
		}

		#endregion

		#region search request handling

		/// <summary>
		/// Any edit of the text discards earlier matches, so the next press starts a new search and
		/// the button caption returns to Find.
		/// </summary>
		private void OnRequestTextChanged(object sender, EventArgs e)
		{
			_findResults = null;
			EnableDisableFindButton();
			if (_isFindNextButton)
			{
				ParentBrariVanForm.ApplyMetadata(findButton, FindButtonLabelMetadataId);
				ParentBrariVanForm.ApplyMetadata(MetadataIds);
				_isFindNextButton = false;
			}
		}

		/// <summary>
		/// Find is enabled only with text, no running worker, no pending populate and no visible
		/// message label (loading or error). The text box stays editable unless a find step is in
		/// progress.
		/// </summary>
		private void EnableDisableFindButton()
		{
			bool on = ValueUtility.IsNotEmptyOrNullString(findTextBox.Text)
				&& this._treeLoaderThread == null
				&& this._nodeToPopulate == null
				&& !this.messageLabel.Visible;
			findButton.Enabled = on;
			findTextBox.Enabled = on || (_browseMode != BrowseMode.Find && _browseMode != BrowseMode.FindExpand);
		}

		/// <summary>
		/// Attached to the parent form's KeyDown: F3 steps to the next match, Ctrl+F focuses the
		/// search box, Enter in the box acts as Find, and Escape closes the form.
		/// </summary>
		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			e.Handled = false;
			switch (e.KeyCode)
			{
				case Keys.F3:
					if (_findResults == null || _findResults.Count == 0)
						return;
					_browseMode = BrowseMode.FindExpand;
					StartLoadThread();
					e.Handled = true;
					break;
				case Keys.F:
					if (e.Control)
					{
						this.findTextBox.Focus();
						this.findTextBox.TextBox.SelectAll();
						e.Handled = true;
					}
					break;
				case Keys.Return:
					if (findTextBox.TextBox.Focused)
					{
						OnFind(sender, e);
						e.Handled = true;
					}
					break;
				case Keys.Escape:
					if (_parentForm != null)
						_parentForm.Close();
					break;
			}
		}

		#endregion

		/// <summary>
		/// Besides releasing the components and the connection, this detaches the handlers attached
		/// to the parent form and the text box and stops the worker.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (_connection != null)
				{
					_connection.Dispose();
					_connection = null;
				}
				if (_parentForm != null)
				{
					_parentForm.FormClosing -= OnParentFormClosing;
					_parentForm.KeyDown -= OnKeyDown;
				}
				if (_treeLoaderThread != null)
				{
					_treeLoaderThread.Terminate();
					_treeLoaderThread = null;
				}
				findTextBox.TextBox.TextChanged -= OnRequestTextChanged;
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private BrariVanTreeList dirTreeView;
		private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
		private DevExpress.XtraTreeList.Columns.TreeListColumn classColumn;
		private BrariVanLabel messageLabel;
		private BrariVanLabeledTextBox findTextBox;
		private BrariVanButton findButton;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private BrariVanResizableLabel captionLabel;
		private System.Windows.Forms.ImageList imageList;

		/// <summary>
		/// Each MetadataLeaf ties a control to a metadata id, so ApplyMetadata can replace the
		/// design-time texts set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			MetadataLeaf messageLabelMetadata = new MetadataLeaf();
			MetadataLeaf findButtonMetadata = new MetadataLeaf();
			MetadataLeaf findTextBoxMetadata = new MetadataLeaf();
			MetadataLeaf captionLabelMetadata = new MetadataLeaf();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.messageLabel = new BrariVanLabel();
			this.findButton = new BrariVanButton();
			this.findTextBox = new BrariVanLabeledTextBox();
			this.captionLabel = new BrariVanResizableLabel();
			this.dirTreeView = new BrariVanTreeList();
			this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.classColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.dirTreeView)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// messageLabel
			// 
			this.messageLabel.BackColor = System.Drawing.SystemColors.Window;
			this.messageLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.messageLabel.IsRequired = false;
			this.messageLabel.Location = new System.Drawing.Point(0, 82);
			this.messageLabel.Margin = new System.Windows.Forms.Padding(0);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
			this.messageLabel.Size = new System.Drawing.Size(395, 309);
			this.messageLabel.TabIndex = 2;
			this.messageLabel.Text = "Loading data. Please wait...";
			this.messageLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.messageLabel.Visible = false;
			// 
			// findButton
			// 
			this.findButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.findButton.AutoSize = true;
			this.findButton.Enabled = false;
			this.findButton.Location = new System.Drawing.Point(306, 49);
			this.findButton.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
			this.findButton.Name = "findButton";
			this.findButton.Size = new System.Drawing.Size(89, 23);
			this.findButton.TabIndex = 2;
			this.findButton.Text = "Find";
			this.findButton.UseVisualStyleBackColor = true;
			this.findButton.Click += new System.EventHandler(this.OnFind);
			// 
			// findTextBox
			// 
			this.findTextBox.Caption = "";
			this.findTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.findTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.findTextBox.FormKey = null;
			this.findTextBox.HasPaddingForErrorIcon = false;
			this.findTextBox.Location = new System.Drawing.Point(0, 36);
			this.findTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.findTextBox.Name = "findTextBox";
			this.findTextBox.Size = new System.Drawing.Size(296, 46);
			this.findTextBox.TabIndex = 1;
			// 
			// captionLabel
			// 
			this.captionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.tableLayoutPanel1.SetColumnSpan(this.captionLabel, 2);
			this.captionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.captionLabel.Location = new System.Drawing.Point(0, 0);
			this.captionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
			this.captionLabel.Name = "captionLabel";
			this.captionLabel.Size = new System.Drawing.Size(395, 26);
			this.captionLabel.TabIndex = 0;
			this.captionLabel.Text = "Select a group from the list below.  You can also search the list to quickly find a specific group.";
			// 
			// dirTreeView
			// 
			this.dirTreeView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.dirTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.nameColumn,
				this.classColumn});
			this.dirTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dirTreeView.Location = new System.Drawing.Point(0, 82);
			this.dirTreeView.Name = "dirTreeView";
			this.dirTreeView.OptionsBehavior.Editable = false;
			this.dirTreeView.OptionsMenu.EnableColumnMenu = false;
			this.dirTreeView.OptionsMenu.EnableFooterMenu = false;
			this.dirTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.dirTreeView.OptionsView.ShowHorzLines = false;
			this.dirTreeView.OptionsView.ShowIndicator = false;
			this.dirTreeView.OptionsView.ShowVertLines = false;
			this.dirTreeView.SelectImageList = this.imageList;
			this.dirTreeView.Size = new System.Drawing.Size(395, 309);
			this.dirTreeView.TabIndex = 6;
			this.dirTreeView.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.OnAfterFocusNode);
			this.dirTreeView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnFocusedNodeChanged);
			this.dirTreeView.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.OnBeforeExpand);
			// 
			// nameColumn
			// 
			this.nameColumn.Caption = "Name";
			this.nameColumn.FieldName = "Name";
			this.nameColumn.Name = "nameColumn";
			this.nameColumn.Visible = true;
			this.nameColumn.VisibleIndex = 0;
			this.nameColumn.Width = 281;
			// 
			// classColumn
			// 
			this.classColumn.Caption = "Class";
			this.classColumn.FieldName = "Class";
			this.classColumn.Name = "classColumn";
			this.classColumn.Visible = true;
			this.classColumn.VisibleIndex = 1;
			this.classColumn.Width = 103;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.findButton, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.findTextBox, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.captionLabel, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(395, 82);
			this.tableLayoutPanel1.TabIndex = 9;
			// 
			// DirectoryBrowserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.dirTreeView);
			this.Controls.Add(this.tableLayoutPanel1);
			messageLabelMetadata.ComponentName = "messageLabel";
			messageLabelMetadata.Id = WaitMessageMetadataId;
			messageLabelMetadata.ThisComponent = this.messageLabel;
			findButtonMetadata.ComponentName = "findButton";
			findButtonMetadata.Id = FindButtonLabelMetadataId;
			findButtonMetadata.ThisComponent = this.findButton;
			findTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
			findTextBoxMetadata.Id = 7231;
			findTextBoxMetadata.ThisComponent = this.findTextBox;
			captionLabelMetadata.ComponentName = "captionLabel";
			captionLabelMetadata.Id = 7232;
			captionLabelMetadata.ThisComponent = this.captionLabel;
			this.MetadataIds.Add(messageLabelMetadata);
			this.MetadataIds.Add(findButtonMetadata);
			this.MetadataIds.Add(findTextBoxMetadata);
			this.MetadataIds.Add(captionLabelMetadata);
			this.Name = "DirectoryBrowserControl";
			this.Size = new System.Drawing.Size(395, 391);
			this.ConsolidateMetadataIds();
			((System.ComponentModel.ISupportInitialize)(this.dirTreeView)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
