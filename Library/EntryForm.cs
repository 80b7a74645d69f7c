using System;
using System.Xml;

namespace Library
{
	/// <summary>
	/// The definition of a fill-in form, read from a .NETIForms file: &lt;IForms&gt; holds one or more
	/// &lt;Form Name Title&gt;, each with &lt;Page Title&gt; elements of &lt;Field Name Label [Type="Check"]
	/// [Source="packet key"] [When="values"]&gt;. Index names the form to use (else the first).
	/// </summary>
	public class EntryForm
	{
		public string Index = "";
		private XmlDocument doc;

		public EntryForm()
		{
		}

		public void FileIn(string FileName)
		{
			XmlDocument d = new XmlDocument();
			d.Load(FileName);
			if (d.DocumentElement.GetElementsByTagName("Form").Count == 0)
				throw new Exception("No form in " + FileName);
			doc = d;
		}

		/// <summary>The form chosen by Index.</summary>
		public XmlElement Definition
		{
			get
			{
				XmlNodeList forms = doc.DocumentElement.GetElementsByTagName("Form");
				foreach (XmlElement f in forms)
					if (string.Compare(f.GetAttribute("Name"), Index, true) == 0)
						return f;
				if (Index.Length > 0)
					throw new Exception("No form named " + Index);
				return (XmlElement)forms[0];
			}
		}
	}
}
