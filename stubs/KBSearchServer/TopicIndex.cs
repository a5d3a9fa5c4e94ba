// Part of KBSearchServer, the stand-in for the product's help and knowledge-base search service:
// the help topics of topics.txt and the search over them.
namespace KBSearchServer
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.IO;
	using System.Linq;
	using System.Text.RegularExpressions;

	/// <summary>
	/// A help topic.
	/// </summary>
	internal class Topic
	{
		/// <summary>Help, KnowledgeBase or Manual.</summary>
		public string Source;
		/// <summary>The page's file name.</summary>
		public string FileName;
		/// <summary>The page's title.</summary>
		public string Title;
		/// <summary>The topic's text.</summary>
		public string Text;
		/// <summary>The context-sensitive help map id (TopicID) that shows this topic, or null.</summary>
		public string MapId;
	}

	/// <summary>
	/// The help topics read from a topics file, and the search over them.
	/// </summary>
	internal class TopicIndex
	{
		#region Fields

		private const int SynopsisLength = 200;
		private readonly List<Topic> _topics = new List<Topic>();

		#endregion

		/// <summary>
		/// Reads the topics file (format described at its top).
		/// </summary>
		public TopicIndex(string topicsFile)
		{
			Topic topic = null;
			foreach (string rawLine in File.ReadAllLines(topicsFile))
			{
				string line = rawLine.Trim();
				if (line.StartsWith("#"))
				{
					continue;
				}
				if (line.Length == 0)
				{
					topic = null;
				}
				else if (topic == null)
				{
					string[] header = line.Split('|');
					if (header.Length != 3 && header.Length != 4)
					{
						throw new InvalidDataException("Topic header 'Source | FileName | Title [| MapId]' expected: " + line);
					}
					topic = new Topic { Source = header[0].Trim(), FileName = header[1].Trim(), Title = header[2].Trim(), Text = "",
						MapId = header.Length == 4 ? header[3].Trim() : null };
					_topics.Add(topic);
				}
				else
				{
					topic.Text = (topic.Text + " " + line).Trim();
				}
			}
		}

		/// <summary>
		/// The topic with that file name, or null.
		/// </summary>
		public Topic Find(string fileName)
		{
			return _topics.FirstOrDefault(t => string.Equals(t.FileName, fileName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The Help topics, and the topic with that help map id (or null).
		/// </summary>
		public List<Topic> HelpTopics(string mapId, out Topic mapped)
		{
			mapped = mapId == null ? null : _topics.FirstOrDefault(t => t.MapId == mapId);
			return _topics.Where(t => t.Source == "Help").ToList();
		}

		/// <summary>
		/// Searches the topics for the words of the phrase. Table 0 ("Search") describes the search,
		/// table 1 ("Results") holds one row per topic that has any of the words, best first, with the
		/// string columns FileName (the page URL, under pageBaseUrl), Source, Title, ScorePercent (a
		/// whole number), Filetype and Synopsis.
		/// </summary>
		public DataSet Search(string phrase, string version, string language, string pageBaseUrl)
		{
			DataSet result = new DataSet("SearchResults");
			DataTable search = result.Tables.Add("Search");
			foreach (string column in new[] { "Phrase", "Version", "Language", "Count" })
			{
				search.Columns.Add(column, typeof(string));
			}
			DataTable results = result.Tables.Add("Results");
			foreach (string column in new[] { "FileName", "Source", "Title", "ScorePercent", "Filetype", "Synopsis" })
			{
				results.Columns.Add(column, typeof(string));
			}

			string[] words = Regex.Split((phrase ?? "").ToLowerInvariant(), @"\W+").Where(w => w.Length > 0).Distinct().ToArray();
			var hits = new List<KeyValuePair<int, Topic>>();
			foreach (Topic topic in _topics)
			{
				string title = topic.Title.ToLowerInvariant();
				string all = title + " " + topic.Text.ToLowerInvariant();
				int found = words.Count(w => all.Contains(w));
				if (found > 0)
				{
					// Share of the words found, plus a bonus when the whole phrase is in the title.
					int score = found * 90 / words.Length + (title.Contains(phrase.Trim().ToLowerInvariant()) ? 10 : 0);
					hits.Add(new KeyValuePair<int, Topic>(score, topic));
				}
			}

			foreach (var hit in hits.OrderByDescending(h => h.Key).ThenBy(h => h.Value.Title))
			{
				Topic topic = hit.Value;
				results.Rows.Add(pageBaseUrl + topic.FileName, topic.Source, topic.Title, hit.Key.ToString(),
					Path.GetExtension(topic.FileName).TrimStart('.'), Synopsis(topic.Text, words));
			}
			search.Rows.Add(phrase, version, language, results.Rows.Count.ToString());
			result.AcceptChanges();
			return result;
		}

		/// <summary>
		/// The sentence holding the first word found, shortened to SynopsisLength characters.
		/// </summary>
		private static string Synopsis(string text, string[] words)
		{
			string[] sentences = Regex.Split(text, @"(?<=\.)\s+");
			string sentence = sentences.FirstOrDefault(s => words.Any(w => s.ToLowerInvariant().Contains(w))) ?? sentences[0];
			return sentence.Length <= SynopsisLength ? sentence : sentence.Substring(0, SynopsisLength - 3) + "...";
		}
	}
}
