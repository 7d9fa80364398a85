using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace XP_More
{
	/// <summary>
	/// Named string values kept between runs in one XML file under the user's application data
	/// folder.
	/// </summary>
	public class Settings
	{
		Dictionary<string, string> m_values = new Dictionary<string, string>();

		static string FilePath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "XP-More", "settings.xml"); }
		}

		/// <summary>
		/// A missing file leaves the settings empty.
		/// </summary>
		public void Load()
		{
			m_values.Clear();
			if (!File.Exists(FilePath))
				return;
			foreach (XElement setting in XDocument.Load(FilePath).Root.Elements("setting"))
				m_values[(string)setting.Attribute("key")] = (string)setting.Attribute("value");
		}

		public void Save()
		{
			XElement root = new XElement("settings");
			foreach (KeyValuePair<string, string> pair in m_values)
				root.Add(new XElement("setting", new XAttribute("key", pair.Key), new XAttribute("value", pair.Value)));
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			new XDocument(root).Save(FilePath);
		}

		/// <summary>
		/// Returns "" for a key that was never set.
		/// </summary>
		public string Get(string key)
		{
			string value;
			return m_values.TryGetValue(key, out value) ? value : "";
		}

		public void Set(string key, string value)
		{
			m_values[key] = value;
		}
	}
}
