namespace BrariVan.Core.Configuration
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using System.Linq;
	using System.Xml;

	/// <summary>
	/// A named set of configuration parameters and subsections. A section made from a
	/// <see cref="ConfigurationLocator"/> is read from the store; <see cref="SaveChanges"/> writes it back,
	/// so a later read returns what was saved. The typed sections derive from this class and expose
	/// their parameters as properties.
	/// </summary>
	public class ConfigurationSection
	{
		#region Fields

		private const string SectionElement = "Section";
		private const string ParameterElement = "Parameter";
		private const string AttributeElement = "Attribute";

		private readonly Dictionary<string, ConfigurationParameter> _parameters = new Dictionary<string, ConfigurationParameter>(StringComparer.OrdinalIgnoreCase);
		private readonly List<ConfigurationSection> _subsections = new List<ConfigurationSection>();

		#endregion

		#region Constructors

		/// <summary>Creates an empty section that is not kept in the store (e.g. a subsection).</summary>
		public ConfigurationSection(string name)
		{
			if (string.IsNullOrEmpty(name))
				throw new ArgumentNullException("name");
			Name = name;
		}

		/// <summary>Creates the section <paramref name="locator"/> names, filled from the store.</summary>
		protected ConfigurationSection(ConfigurationLocator locator)
			: this(locator.SectionName)
		{
			Locator = locator;
			Reload();
		}

		/// <summary>Reads the stored section <paramref name="locator"/> (empty when never saved).</summary>
		public static ConfigurationSection Load(ConfigurationLocator locator)
		{
			return new ConfigurationSection(locator);
		}

		/// <summary>Reads the stored shared section <paramref name="sectionName"/> (empty when never saved).</summary>
		public static ConfigurationSection Load(string sectionName)
		{
			return new ConfigurationSection(new ConfigurationLocator(sectionName));
		}

		/// <summary>Builds a section from its XML form (as written by <see cref="ToXml"/>).</summary>
		public static ConfigurationSection FromXml(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			ConfigurationSection section = new ConfigurationSection(doc.DocumentElement.GetAttribute("name"));
			section.ReadXml(doc.DocumentElement);
			return section;
		}

		#endregion

		#region Properties

		/// <summary>The section's name.</summary>
		public string Name { get; private set; }

		/// <summary>Where the section is stored; null for a section that is not stored on its own.</summary>
		public ConfigurationLocator Locator { get; private set; }

		/// <summary>The subsections in order.</summary>
		public ReadOnlyCollection<ConfigurationSection> Subsections
		{
			get { return _subsections.AsReadOnly(); }
		}

		#endregion

		#region Parameters

		/// <summary>The section's parameters by name (a copy).</summary>
		public Dictionary<string, ConfigurationParameter> GetParameters()
		{
			return new Dictionary<string, ConfigurationParameter>(_parameters, StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>The parameter <paramref name="name"/>, or null.</summary>
		public ConfigurationParameter GetParameter(string name)
		{
			ConfigurationParameter parameter;
			return _parameters.TryGetValue(name, out parameter) ? parameter : null;
		}

		/// <summary>The value of the required parameter <paramref name="name"/>; throws when it is missing.</summary>
		public string GetStringParameterValue(string name)
		{
			return GetStringParameterValue(name, false);
		}

		/// <summary>
		/// The value of the parameter <paramref name="name"/>. A missing parameter gives null when
		/// <paramref name="optional"/>, otherwise a <see cref="KeyNotFoundException"/>.
		/// </summary>
		public string GetStringParameterValue(string name, bool optional)
		{
			ConfigurationParameter parameter = GetParameter(name);
			if (parameter == null || parameter.Value == null)
			{
				if (optional)
					return null;
				throw new KeyNotFoundException(string.Format(CultureInfo.InvariantCulture, "The configuration section '{0}' has no parameter '{1}'.", Name, name));
			}
			return parameter.Value;
		}

		/// <summary>Sets the value of the parameter <paramref name="name"/>, adding it if needed; null removes it.</summary>
		public void SetParameterValue(string name, string value)
		{
			if (value == null)
			{
				_parameters.Remove(name);
				return;
			}
			ConfigurationParameter parameter = GetParameter(name);
			if (parameter == null)
				_parameters.Add(name, new ConfigurationParameter(name, value));
			else
				parameter.Value = value;
		}

		/// <summary>The parameter <paramref name="name"/> converted to <typeparamref name="T"/>, or <paramref name="defaultValue"/> when unset or unreadable.</summary>
		protected T GetValue<T>(string name, T defaultValue)
		{
			string text = GetStringParameterValue(name, true);
			if (text == null)
				return defaultValue;
			try
			{
				return (T)FromText(text, typeof(T));
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException || e is InvalidCastException)
			{
				return defaultValue;
			}
		}

		/// <summary>The parameter <paramref name="name"/> as a nullable value (null when unset).</summary>
		protected T? GetNullableValue<T>(string name) where T : struct
		{
			return GetStringParameterValue(name, true) == null ? (T?)null : GetValue(name, default(T));
		}

		/// <summary>Stores <paramref name="value"/> as the parameter <paramref name="name"/> (null removes it).</summary>
		protected void SetValue(string name, object value)
		{
			SetParameterValue(name, ToText(value));
		}

		#endregion

		#region Subsections

		/// <summary>The first subsection named <paramref name="name"/>, or null.</summary>
		public ConfigurationSection GetSubsection(string name)
		{
			return _subsections.Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>Adds a new empty subsection <paramref name="name"/> and returns it.</summary>
		public ConfigurationSection AddSubsection(string name)
		{
			ConfigurationSection section = new ConfigurationSection(name);
			_subsections.Add(section);
			return section;
		}

		/// <summary>Removes every subsection named <paramref name="name"/>.</summary>
		public void RemoveSubsections(string name)
		{
			_subsections.RemoveAll(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		#endregion

		#region Persistence

		/// <summary>Writes the section to the store.</summary>
		public virtual void SaveChanges()
		{
			if (Locator == null)
				throw new InvalidOperationException("The configuration section '" + Name + "' is not kept in the store on its own.");
			OnSaving();
			ConfigurationStore.Write(Locator.Key, ToXml());
		}

		/// <summary>Reads the section again from the store, dropping unsaved changes.</summary>
		public void Reload()
		{
			if (Locator == null)
				return;
			_parameters.Clear();
			_subsections.Clear();
			string xml = ConfigurationStore.Read(Locator.Key);
			if (xml != null)
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(xml);
				ReadXml(doc.DocumentElement);
			}
			OnLoaded();
		}

		/// <summary>Called after the parameters were read; typed sections build their objects here.</summary>
		protected virtual void OnLoaded()
		{
		}

		/// <summary>Called before the section is written; typed sections write their objects back here.</summary>
		protected virtual void OnSaving()
		{
		}

		/// <summary>The section as XML.</summary>
		public string ToXml()
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(WriteXml(doc));
			return doc.OuterXml;
		}

		private XmlElement WriteXml(XmlDocument doc)
		{
			XmlElement element = doc.CreateElement(SectionElement);
			element.SetAttribute("name", Name);
			foreach (ConfigurationParameter parameter in _parameters.Values)
			{
				XmlElement p = doc.CreateElement(ParameterElement);
				p.SetAttribute("name", parameter.Name);
				if (parameter.Value != null)
					p.SetAttribute("value", parameter.Value);
				foreach (KeyValuePair<string, string> attribute in parameter.Attributes)
				{
					XmlElement a = doc.CreateElement(AttributeElement);
					a.SetAttribute("name", attribute.Key);
					a.SetAttribute("value", attribute.Value);
					p.AppendChild(a);
				}
				element.AppendChild(p);
			}
			foreach (ConfigurationSection subsection in _subsections)
				element.AppendChild(subsection.WriteXml(doc));
			return element;
		}

		private void ReadXml(XmlElement element)
		{
			foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
			{
				if (child.Name == ParameterElement)
				{
					ConfigurationParameter parameter = new ConfigurationParameter(child.GetAttribute("name"), child.HasAttribute("value") ? child.GetAttribute("value") : null);
					foreach (XmlElement a in child.ChildNodes.OfType<XmlElement>())
						parameter.SetAttribute(a.GetAttribute("name"), a.GetAttribute("value"));
					_parameters[parameter.Name] = parameter;
				}
				else if (child.Name == SectionElement)
				{
					AddSubsection(child.GetAttribute("name")).ReadXml(child);
				}
			}
		}

		#endregion

		#region Conversion

		/// <summary>A value as invariant text (null stays null).</summary>
		internal static string ToText(object value)
		{
			if (value == null)
				return null;
			if (value is TimeSpan)
				return ((TimeSpan)value).ToString("c", CultureInfo.InvariantCulture);
			if (value is DateTime)
				return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>Invariant text as a value of <paramref name="type"/> (nullable types allowed).</summary>
		internal static object FromText(string text, Type type)
		{
			Type target = Nullable.GetUnderlyingType(type) ?? type;
			if (target == typeof(string))
				return text;
			if (target.IsEnum)
				return Enum.Parse(target, text, true);
			if (target == typeof(TimeSpan))
				return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
			if (target == typeof(DateTime))
				return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			if (target == typeof(Guid))
				return new Guid(text);
			return Convert.ChangeType(text, target, CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
