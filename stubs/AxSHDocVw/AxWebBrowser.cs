// Stands in for AxSHDocVw.AxWebBrowser, the ActiveX wrapper of the Internet Explorer browser control
// (a renderer, not rebuilt; there is no COM here). Navigate loads the page from a file or over HTTP,
// keeps it as an mshtml.HTMLDocumentClass, shows its text and its links (a double-click follows a
// link), and raises BeforeNavigate2, NavigateError, TitleChange, DocumentComplete and NewWindow3
// as the browser does. Navigation is synchronous.
namespace AxSHDocVw
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Net;
	using System.Text;
	using System.Windows.Forms;

	using mshtml;

	/// <summary>
	/// A web browser control.
	/// </summary>
	public class AxWebBrowser : Control, ISupportInitialize
	{
		#region Fields

		/// <summary>
		/// Status reported when a server can't be reached at all (INET_E_CANNOT_CONNECT).
		/// </summary>
		private const int CannotConnectStatus = unchecked((int)0x800C0004);
		private const int NotFoundStatus = 404;
		private const int RequestTimeout = 15000;

		private readonly TextBox _textBox = new TextBox();
		private readonly ListBox _linkList = new ListBox();
		private HTMLDocumentClass _document;
		private string _locationURL = "";

		#endregion

		public AxWebBrowser()
		{
			_textBox.Multiline = true;
			_textBox.ReadOnly = true;
			_textBox.ScrollBars = ScrollBars.Vertical;
			_textBox.Dock = DockStyle.Fill;
			_linkList.Dock = DockStyle.Bottom;
			_linkList.Visible = false;
			_linkList.DoubleClick += delegate { FollowSelectedLink(); };
			_linkList.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) FollowSelectedLink(); };
			Controls.Add(_textBox);
			Controls.Add(_linkList);
		}

		#region Events

		/// <summary>Raised before a navigation; setting cancel stops it.</summary>
		public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;

		/// <summary>Raised when a page can't be loaded.</summary>
		public event DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;

		/// <summary>Raised when the document's title is known.</summary>
		public event DWebBrowserEvents2_TitleChangeEventHandler TitleChange;

		/// <summary>Raised when a document has been loaded.</summary>
		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

		/// <summary>Raised when a link asks for a new window; unless cancelled the page opens here.</summary>
		public event DWebBrowserEvents2_NewWindow3EventHandler NewWindow3;

		#endregion

		#region Properties

		/// <summary>
		/// The persisted state of the ActiveX control; kept only.
		/// </summary>
		[Browsable(false)]
		public AxHost.State OcxState { get; set; }

		/// <summary>
		/// The loaded document (an <see cref="HTMLDocumentClass"/>), or null before the first page.
		/// </summary>
		[Browsable(false)]
		public object Document { get { return _document; } }

		/// <summary>
		/// The address of the loaded document.
		/// </summary>
		[Browsable(false)]
		public string LocationURL { get { return _locationURL; } }

		#endregion

		#region Methods

		/// <summary>
		/// Loads the page at the address (a URL or a file path); an empty address shows a blank page.
		/// </summary>
		public void Navigate(string URL)
		{
			URL = URL ?? "";
			DWebBrowserEvents2_BeforeNavigate2Event before = new DWebBrowserEvents2_BeforeNavigate2Event(URL);
			if (BeforeNavigate2 != null)
			{
				BeforeNavigate2(this, before);
			}
			if (before.cancel)
			{
				return;
			}

			string html;
			int status = Load(URL, out html);
			if (status != 200)
			{
				DWebBrowserEvents2_NavigateErrorEvent error = new DWebBrowserEvents2_NavigateErrorEvent(URL, status);
				if (NavigateError != null)
				{
					NavigateError(this, error);
				}
				if (error.cancel)
				{
					return;
				}
				html = "<title>The page cannot be displayed</title>The page " + WebUtility.HtmlEncode(URL)
					+ " cannot be displayed (status " + status + ").";
			}

			_document = new HTMLDocumentClass(html);
			_locationURL = URL.Length == 0 ? "about:blank" : URL;
			if (TitleChange != null)
			{
				TitleChange(this, new DWebBrowserEvents2_TitleChangeEvent(_document.title.Length > 0 ? _document.title : _locationURL));
			}
			if (DocumentComplete != null)
			{
				DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(URL));
			}
			ShowDocument();
		}

		/// <summary>
		/// Reads the page; returns 200 or the failure status.
		/// </summary>
		private static int Load(string url, out string html)
		{
			html = "";
			Uri uri;
			if (url.Length == 0 || url == "about:blank")
			{
				return 200;
			}
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri) && !Uri.TryCreate(Path.GetFullPath(url), UriKind.Absolute, out uri))
			{
				return NotFoundStatus;
			}
			try
			{
				if (uri.IsFile)
				{
					if (!File.Exists(uri.LocalPath))
					{
						return NotFoundStatus;
					}
					html = Decode(File.ReadAllBytes(uri.LocalPath));
					return 200;
				}

				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
				request.Timeout = RequestTimeout;
				using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
				using (MemoryStream content = new MemoryStream())
				{
					response.GetResponseStream().CopyTo(content);
					html = Decode(content.ToArray());
					return 200;
				}
			}
			catch (WebException ex)
			{
				HttpWebResponse response = ex.Response as HttpWebResponse;
				return response != null ? (int)response.StatusCode : CannotConnectStatus;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is NotSupportedException)
			{
				return NotFoundStatus;
			}
		}

		/// <summary>
		/// Decodes a page by its byte order mark; pages without one are told apart as UTF-32,
		/// UTF-16 (little endian) or UTF-8 by their zero bytes.
		/// </summary>
		private static string Decode(byte[] bytes)
		{
			Encoding encoding = Encoding.UTF8;
			if (bytes.Length >= 4 && bytes[0] == 0xFF && bytes[1] == 0xFE && bytes[2] == 0 && bytes[3] == 0)
			{
				encoding = Encoding.UTF32;
			}
			else if (bytes.Length >= 2 && bytes[0] == 0xFF && bytes[1] == 0xFE)
			{
				encoding = Encoding.Unicode;
			}
			else if (bytes.Length >= 4 && bytes.Length % 4 == 0 && bytes[1] == 0 && bytes[2] == 0 && bytes[3] == 0)
			{
				encoding = Encoding.UTF32;
			}
			else if (bytes.Length >= 2 && bytes[1] == 0)
			{
				encoding = Encoding.Unicode;
			}
			return encoding.GetString(bytes).TrimStart('\uFEFF');
		}

		private void ShowDocument()
		{
			_textBox.Text = _document.Text;
			_linkList.Items.Clear();
			foreach (IHTMLElement link in _document.Links)
			{
				_linkList.Items.Add(link.innerText);
			}
			_linkList.Visible = _linkList.Items.Count > 0;
		}

		/// <summary>
		/// Follows the link chosen in the link list: a link that targets a new window raises
		/// NewWindow3 first.
		/// </summary>
		private void FollowSelectedLink()
		{
			if (_document == null || _linkList.SelectedIndex < 0)
			{
				return;
			}
			HtmlLink link = _document.Links[_linkList.SelectedIndex];
			Uri baseUri, target;
			string url = link.href;
			if (Uri.TryCreate(_locationURL, UriKind.Absolute, out baseUri) && Uri.TryCreate(baseUri, link.href, out target))
			{
				url = target.IsFile ? target.LocalPath : target.AbsoluteUri;
			}

			if (!string.IsNullOrEmpty(link.target) && !link.target.Equals("_self", StringComparison.OrdinalIgnoreCase))
			{
				DWebBrowserEvents2_NewWindow3Event newWindow = new DWebBrowserEvents2_NewWindow3Event(url);
				if (NewWindow3 != null)
				{
					NewWindow3(this, newWindow);
				}
				if (newWindow.cancel)
				{
					return;
				}
			}
			Navigate(url);
		}

		#endregion

		#region ISupportInitialize Members

		/// <summary>Designer initialisation; nothing to do.</summary>
		public void BeginInit()
		{
		}

		/// <summary>Designer initialisation; nothing to do.</summary>
		public void EndInit()
		{
		}

		#endregion
	}

	#region Event arguments and handlers

	/// <summary>Arguments of <see cref="AxWebBrowser.BeforeNavigate2"/>.</summary>
	public class DWebBrowserEvents2_BeforeNavigate2Event
	{
		/// <summary>The address to load.</summary>
		public object uRL;
		/// <summary>Set to stop the navigation.</summary>
		public bool cancel;

		public DWebBrowserEvents2_BeforeNavigate2Event(object uRL)
		{
			this.uRL = uRL;
		}
	}

	/// <summary>Arguments of <see cref="AxWebBrowser.NavigateError"/>.</summary>
	public class DWebBrowserEvents2_NavigateErrorEvent
	{
		/// <summary>The address that failed.</summary>
		public object uRL;
		/// <summary>The HTTP status, or a negative error code when the server was not reached.</summary>
		public object statusCode;
		/// <summary>Set to keep the browser from showing its error page.</summary>
		public bool cancel;

		public DWebBrowserEvents2_NavigateErrorEvent(object uRL, object statusCode)
		{
			this.uRL = uRL;
			this.statusCode = statusCode;
		}
	}

	/// <summary>Arguments of <see cref="AxWebBrowser.TitleChange"/>.</summary>
	public class DWebBrowserEvents2_TitleChangeEvent
	{
		/// <summary>The document's title.</summary>
		public string text;

		public DWebBrowserEvents2_TitleChangeEvent(string text)
		{
			this.text = text;
		}
	}

	/// <summary>Arguments of <see cref="AxWebBrowser.DocumentComplete"/>.</summary>
	public class DWebBrowserEvents2_DocumentCompleteEvent
	{
		/// <summary>The address loaded.</summary>
		public object uRL;

		public DWebBrowserEvents2_DocumentCompleteEvent(object uRL)
		{
			this.uRL = uRL;
		}
	}

	/// <summary>Arguments of <see cref="AxWebBrowser.NewWindow3"/>.</summary>
	public class DWebBrowserEvents2_NewWindow3Event
	{
		/// <summary>The address to open.</summary>
		public string bstrUrl;
		/// <summary>Set when the window is handled elsewhere.</summary>
		public bool cancel;

		public DWebBrowserEvents2_NewWindow3Event(string bstrUrl)
		{
			this.bstrUrl = bstrUrl;
		}
	}

	public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);

	public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object sender, DWebBrowserEvents2_NavigateErrorEvent e);

	public delegate void DWebBrowserEvents2_TitleChangeEventHandler(object sender, DWebBrowserEvents2_TitleChangeEvent e);

	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

	public delegate void DWebBrowserEvents2_NewWindow3EventHandler(object sender, DWebBrowserEvents2_NewWindow3Event e);

	#endregion
}
