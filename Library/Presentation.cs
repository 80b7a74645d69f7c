using System;
using System.Collections.Generic;
using System.Xml;

namespace Library
{
	/// <summary>
	/// A presentation read from a .NETPresent file, plain XML:
	/// <code>
	/// &lt;Present Title="..."&gt;
	///   &lt;Page Title="..." Enter="Module Action" Exit="Module Action"&gt;
	///     &lt;Text If="Key"&gt;Text with {Key} from the DataBank&lt;/Text&gt;
	///     &lt;Image Key="Key" /&gt;
	///   &lt;/Page&gt;
	/// &lt;/Present&gt;
	/// </code>
	/// Enter runs as the page opens and Exit as it closes: each names an External module in RPath and the
	/// action it gets (several are separated by ';'). A Text or Image with If shows only when that DataBank
	/// value is true. An Image's DataBank value is the bytes of a graph file or a picture file's path.
	/// </summary>
	public class Presentation
	{
		public string Title = "";
		internal List<XmlElement> Pages = new List<XmlElement>();

		public void FileIn(string FileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(FileName);
			Title = doc.DocumentElement.GetAttribute("Title");
			Pages.Clear();
			foreach (XmlNode n in doc.DocumentElement.ChildNodes)
				if (n is XmlElement && n.Name == "Page")
					Pages.Add((XmlElement)n);
		}
	}
}
