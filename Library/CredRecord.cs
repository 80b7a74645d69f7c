using System;
using System.Collections;
using System.Xml;

namespace Library
{
	/// <summary>
	/// An activation record: its code, start and end dates (yyyy-MM-dd), the guid of this copy, and the data
	/// (adviser name, agency, address ...) the licence holder registered. Parse names the fields the record keeps.
	/// The service sends it as markup (see MarkupOut).
	/// </summary>
	public class CredRecord
	{
		public string code = "";
		public string date_on = "";
		public string date_off = "";
		public string guid = "";
		public Hashtable data = new Hashtable(StringComparer.OrdinalIgnoreCase);
		internal ArrayList fields = new ArrayList();

		public CredRecord()
		{
		}

		public void Clear()
		{
			code = "";
			date_on = "";
			date_off = "";
			guid = "";
			data.Clear();
			fields.Clear();
		}

		/// <summary>Names the fields kept, as a list separated by commas or semicolons.</summary>
		public void Parse(string NameField)
		{
			fields.Clear();
			foreach (string f in NameField.Split(',', ';'))
				if (f.Trim().Length > 0)
					fields.Add(f.Trim());
		}

		public bool HasData(string Name)
		{
			return GetData(Name).Length > 0;
		}

		public string GetData(string Name)
		{
			object v = data[Name];
			return v == null ? "" : v.ToString();
		}

		/// <summary>Takes a record from its markup; false when the text holds none.</summary>
		public bool MarkupIn(string Markup)
		{
			if (Markup == null || Markup.Trim().Length == 0)
				return false;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Markup);
			XmlElement top = doc.DocumentElement;
			if (top.Name != "Credential" || top.GetAttribute("code").Length == 0)
				return false;
			code = top.GetAttribute("code");
			date_on = top.GetAttribute("date_on");
			date_off = top.GetAttribute("date_off");
			if (top.GetAttribute("guid").Length > 0)
				guid = top.GetAttribute("guid");
			data.Clear();
			foreach (XmlElement e in top.GetElementsByTagName("Data"))
				if (fields.Count == 0 || fields.Contains(e.GetAttribute("Name")))
					data[e.GetAttribute("Name")] = e.InnerText;
			return true;
		}

		/// <summary>The record as &lt;Credential code date_on date_off guid&gt; with one &lt;Data Name&gt; element a field.</summary>
		internal string MarkupOut()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement top = doc.CreateElement("Credential");
			top.SetAttribute("code", code);
			top.SetAttribute("date_on", date_on);
			top.SetAttribute("date_off", date_off);
			top.SetAttribute("guid", guid);
			foreach (DictionaryEntry d in data)
			{
				XmlElement e = doc.CreateElement("Data");
				e.SetAttribute("Name", d.Key.ToString());
				e.InnerText = d.Value.ToString();
				top.AppendChild(e);
			}
			doc.AppendChild(top);
			return doc.OuterXml;
		}
	}
}
