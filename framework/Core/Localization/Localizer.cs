namespace BrariVan.Core.Localization
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Reflection;

	/// <summary>
	/// Gives the English text of metadata ids from the metadata file shipped with the framework
	/// (Metadata.txt, an embedded resource). Each line is
	/// "id&lt;TAB&gt;text", or "Kind:id&lt;TAB&gt;text" for a text of one <see cref="LocalizerDataType"/>;
	/// "\n" and "\t" in a text stand for a line break and a tab; lines starting with # are comments.
	/// An unknown id gives the id itself as text.
	/// </summary>
	public class Localizer : ILocalizer
	{
		#region Fields

		/// <summary>The name of the metadata file.</summary>
		public const string MetadataFileName = "Metadata.txt";

		private static readonly object _sync = new object();
		private static Dictionary<string, string> _texts;

		#endregion

		#region ILocalizer

		/// <summary>The label text of <paramref name="metadataId"/>.</summary>
		public string this[int metadataId]
		{
			get { return GetLabelLocalized(metadataId); }
		}

		/// <summary>The label text of <paramref name="metadataId"/>.</summary>
		public string GetLabelLocalized(int metadataId)
		{
			return GetLocalizedString(metadataId, LocalizerDataType.Label);
		}

		/// <summary>The label text of <paramref name="metadataId"/>, or <paramref name="defaultString"/>.</summary>
		public string GetLabelLocalized(int metadataId, string defaultString)
		{
			return GetLocalizedString(metadataId, LocalizerDataType.Label, defaultString);
		}

		/// <summary>The label text of <paramref name="metadataId"/>.</summary>
		public string GetLocalizedString(int metadataId)
		{
			return GetLabelLocalized(metadataId);
		}

		/// <summary>The text of <paramref name="metadataId"/> of the given kind; the id itself when unknown.</summary>
		public string GetLocalizedString(int metadataId, LocalizerDataType dataType)
		{
			return GetLocalizedString(metadataId, dataType, metadataId.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>The text of <paramref name="metadataId"/> of the given kind, or <paramref name="defaultString"/>.</summary>
		public string GetLocalizedString(int metadataId, LocalizerDataType dataType, string defaultString)
		{
			string text = Find(metadataId, dataType);
			return text ?? defaultString;
		}

		#endregion

		/// <summary>The text of <paramref name="metadataId"/>, or "" when there is none.</summary>
		public static string GetText(int metadataId)
		{
			return Find(metadataId, LocalizerDataType.Label) ?? string.Empty;
		}

		#region Loading

		private static string Find(int metadataId, LocalizerDataType dataType)
		{
			Dictionary<string, string> texts = Texts;
			string id = metadataId.ToString(CultureInfo.InvariantCulture);
			string text;
			if (texts.TryGetValue(dataType + ":" + id, out text) || texts.TryGetValue(id, out text))
				return text;
			return null;
		}

		private static Dictionary<string, string> Texts
		{
			get
			{
				lock (_sync)
				{
					if (_texts == null)
						_texts = Load();
					return _texts;
				}
			}
		}

		private static Dictionary<string, string> Load()
		{
			Dictionary<string, string> texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			Assembly assembly = typeof(Localizer).Assembly;
			using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(typeof(Localizer).Namespace + "." + MetadataFileName)))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					int tab = line.IndexOf('\t');
					if (tab <= 0 || line.StartsWith("#", StringComparison.Ordinal))
						continue;
					texts[line.Substring(0, tab).Trim()] = line.Substring(tab + 1).Replace("\\n", "\n").Replace("\\t", "\t");
				}
			}
			return texts;
		}

		#endregion
	}
}
