// KBSearchServer stands in for the product's help and knowledge-base search web service
// (com.prironix.support.KBSearchService), which can't be had here. It is a small SOAP 1.1 server on
// this machine:
//   POST  any path        DoSearch(phrase, version, language) -> DataSet (see TopicIndex.Search)
//   GET   /topics/<file>  the help page of a topic (the result links point here)
//   GET   /topics/?...&TopicID=n  the online help: the topic of map id n, else the table of contents
// Usage: mono KBSearchServer.exe [port] [topics file]   (defaults 8731 and topics.txt beside the exe)
// The add-in's setting BrariVan_Application_AddIn_Administration_com_prironix_support_KBSearchService
// then is http://localhost:8731/KBSearchService/KBSearchService.asmx
namespace KBSearchServer
{
	using System;
	using System.Data;
	using System.IO;
	using System.Net;
	using System.Text;
	using System.Xml;

	internal static class Program
	{
		#region Fields

		private const int DefaultPort = 8731;
		private const string ServiceNamespace = "http://support.prironix.com/";
		private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
		private const string TopicsPath = "/topics/";

		private static TopicIndex _topics;

		#endregion

		private static int Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
			string topicsFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "topics.txt");
			_topics = new TopicIndex(topicsFile);

			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://localhost:" + port + "/");
			listener.Start();
			Console.WriteLine("KBSearchServer listening on http://localhost:{0}/ (Ctrl+C stops it)", port);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				try
				{
					Handle(context);
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine("{0} {1}: {2}", context.Request.HttpMethod, context.Request.Url, ex.Message);
					try
					{
						Reply(context, 500, "text/xml", Fault(ex.Message));
					}
					catch (Exception)
					{
						// The client has gone; nothing more to tell it.
					}
				}
			}
		}

		#region Requests

		private static void Handle(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			Console.WriteLine("{0} {1}", request.HttpMethod, request.Url);
			if (request.HttpMethod == "GET" && request.Url.AbsolutePath.StartsWith(TopicsPath, StringComparison.OrdinalIgnoreCase))
			{
				string fileName = Uri.UnescapeDataString(request.Url.AbsolutePath.Substring(TopicsPath.Length));
				string page = fileName.Length == 0 ? HelpPage(request.QueryString["TopicID"]) : TopicPage(_topics.Find(fileName));
				Reply(context, page == null ? 404 : 200, "text/html", page ?? "<html><body>Topic not found.</body></html>");
				return;
			}
			if (request.HttpMethod != "POST")
			{
				Reply(context, 405, "text/plain", "Only SOAP requests (POST) and GET " + TopicsPath + "<file> are served.");
				return;
			}

			XmlDocument soap = new XmlDocument();
			soap.Load(request.InputStream);
			XmlNode call = soap.SelectSingleNode("/*[local-name()='Envelope']/*[local-name()='Body']/*[local-name()='DoSearch']");
			if (call == null)
			{
				Reply(context, 500, "text/xml", Fault("Only DoSearch is served."));
				return;
			}

			string pageBaseUrl = "http://" + request.Url.Authority + TopicsPath;
			DataSet result = _topics.Search(Argument(call, "phrase"), Argument(call, "version"), Argument(call, "language"), pageBaseUrl);
			Reply(context, 200, "text/xml", Envelope(writer =>
			{
				writer.WriteStartElement("DoSearchResponse", ServiceNamespace);
				writer.WriteStartElement("DoSearchResult", ServiceNamespace);
				result.WriteXmlSchema(writer);
				result.WriteXml(writer, XmlWriteMode.DiffGram);
				writer.WriteEndElement();
				writer.WriteEndElement();
			}));
		}

		/// <summary>
		/// The online help (/topics/?...&amp;TopicID=n): the topic of map id n, else the table of
		/// contents, whose links open their topic in a new window.
		/// </summary>
		private static string HelpPage(string mapId)
		{
			Topic mapped;
			var contents = _topics.HelpTopics(mapId, out mapped);
			if (mapped != null)
			{
				return TopicPage(mapped);
			}
			StringBuilder links = new StringBuilder();
			foreach (Topic topic in contents)
			{
				links.AppendFormat("<li><a href=\"{0}\" target=\"_blank\">{1}</a></li>", Uri.EscapeDataString(topic.FileName), WebUtility.HtmlEncode(topic.Title));
			}
			return Page("Contents", "<ul>" + links + "</ul>");
		}

		/// <summary>The page of a topic (null for none).</summary>
		private static string TopicPage(Topic topic)
		{
			return topic == null ? null : Page(topic.Title, "<p>" + WebUtility.HtmlEncode(topic.Text) + "</p>");
		}

		private static string Page(string title, string body)
		{
			title = WebUtility.HtmlEncode(title);
			return "<html><head><title>" + title + "</title></head><body><h1>" + title + "</h1>" + body + "</body></html>";
		}

		private static string Argument(XmlNode call, string name)
		{
			XmlNode node = call.SelectSingleNode("*[local-name()='" + name + "']");
			return node == null ? null : node.InnerText;
		}

		#endregion

		#region Replies

		private static string Fault(string message)
		{
			return Envelope(writer =>
			{
				writer.WriteStartElement("soap", "Fault", SoapNamespace);
				writer.WriteElementString("faultcode", "soap:Server");
				writer.WriteElementString("faultstring", message);
				writer.WriteEndElement();
			});
		}

		private static string Envelope(Action<XmlWriter> writeBody)
		{
			StringBuilder text = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				writer.WriteStartElement("soap", "Envelope", SoapNamespace);
				writer.WriteStartElement("soap", "Body", SoapNamespace);
				writeBody(writer);
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + text;
		}

		private static void Reply(HttpListenerContext context, int status, string contentType, string body)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			context.Response.StatusCode = status;
			context.Response.ContentType = contentType + "; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		#endregion
	}
}
