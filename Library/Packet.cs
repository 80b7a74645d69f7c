/*
 * Holds named values where each key can have a scalar and, apart from it, an indexed list, each
 * kept in order of first setting so output follows that order. The indexers store and fetch raw
 * objects, and the typed getters pass them through the static To* converters, which read a missing
 * value as an empty one and parse text in the invariant culture. Import deep-copies nested packets
 * and byte arrays. MarkupOut writes each value as an XML element with a Type attribute taken from
 * its runtime type, and MarkupIn reads them back through FromText, so the types FromText lists
 * keep their type and any other type comes back as text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Library
{
	/// <summary>
	/// A bag of named values passed between the forms, calculators, prints and graphs.
	/// Keys are case-insensitive. A key holds a scalar, an indexed array, or both, independently.
	/// Values are converted on read; a missing key reads as "", 0, false, DateTime.MinValue,
	/// an empty byte array or an empty packet.
	/// </summary>
	public class Packet
	{
		private Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		private Dictionary<string, List<object>> arrays = new Dictionary<string, List<object>>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// These two lists keep keys in first-set order, spelled as they were then; output, Import
		/// and DropPacket walk them rather than the dictionaries.
		/// </summary>
		private List<string> order = new List<string>();
		private List<string> orderArray = new List<string>();
		/// <summary>
		/// Not one of the values: WriteItem writes it only for nested packets, and MarkupIn reads
		/// it from the root element.
		/// </summary>
		public object Tag;

		public Packet()
		{
		}

		public object this[string key]
		{
			get
			{
				object v;
				return values.TryGetValue(key, out v) ? v : null;
			}
			set
			{
				// Setting null keeps the key, so TestValue still finds it and MarkupOut still
				// writes it.
				if (!values.ContainsKey(key))
					order.Add(key);
				values[key] = value;
			}
		}

		public object this[string key, int index]
		{
			get
			{
				List<object> list;
				// A missing key or an index out of range reads as null.
				if (!arrays.TryGetValue(key, out list) || index < 0 || index >= list.Count)
					return null;
				return list[index];
			}
			set
			{
				List<object> list;
				if (!arrays.TryGetValue(key, out list))
				{
					list = new List<object>();
					arrays[key] = list;
					orderArray.Add(key);
				}
				// Setting past the end pads with nulls: setting index 3 of a new key gives four
				// slots, the first three null.
				while (list.Count <= index)
					list.Add(null);
				list[index] = value;
			}
		}

		public void Reset()
		{
			values.Clear();
			arrays.Clear();
			order.Clear();
			orderArray.Clear();
		}

		/// <summary>Copies every value of another packet into this one.</summary>
		public void Import(Packet source)
		{
			Import(source, true);
		}

		/// <summary>Copies the values of another packet; with overwrite false, only where the source has a value.</summary>
		public void Import(Packet source, bool overwrite)
		{
			// Importing from itself or from null does nothing.
			if (source == null || source == this)
				return;
			foreach (string key in source.order)
			{
				object v = source.values[key];
				// With overwrite false, only a null or empty-string source value keeps the
				// target's value; 0 or false still overwrite.
				if (!overwrite && IsEmpty(v))
					continue;
				this[key] = Copy(v);
			}
			foreach (string key in source.orderArray)
			{
				List<object> list = source.arrays[key];
				if (!overwrite && list.Count == 0)
					continue;
				// An imported array replaces the whole target list, so a longer target list does
				// not keep its tail.
				DropArray(key);
				for (int i = 0; i < list.Count; i++)
					this[key, i] = Copy(list[i]);
			}
		}

		private static bool IsEmpty(object v)
		{
			return v == null || (v is string && ((string)v).Length == 0);
		}

		private static object Copy(object v)
		{
			// Nested packets are rebuilt with their Tag and byte arrays cloned, so the copy shares
			// neither with the source; other objects are shared.
			if (v is Packet)
			{
				Packet p = new Packet();
				p.Tag = ((Packet)v).Tag;
				p.Import((Packet)v);
				return p;
			}
			if (v is byte[])
				return ((byte[])v).Clone();
			return v;
		}

		public bool TestValue(string key)
		{
			return values.ContainsKey(key);
		}

		public bool TestArray(string key)
		{
			List<object> list;
			return arrays.TryGetValue(key, out list) && list.Count > 0;
		}

		public int SizeArray(string key)
		{
			List<object> list;
			return arrays.TryGetValue(key, out list) ? list.Count : 0;
		}

		public void DropValue(string key)
		{
			// Removal from the order list ignores case, since the key may be stored under a
			// different spelling.
			if (values.Remove(key))
				order.RemoveAll(delegate(string k) { return string.Compare(k, key, true) == 0; });
		}

		private void DropArray(string key)
		{
			if (arrays.Remove(key))
				orderArray.RemoveAll(delegate(string k) { return string.Compare(k, key, true) == 0; });
		}

		/// <summary>Removes every value (scalar or array) held under a key the other packet holds.</summary>
		public void DropPacket(Packet other)
		{
			// Only keys are compared: any value held under a key of other removes the entry here,
			// whatever its value.
			foreach (string key in other.order)
				DropValue(key);
			foreach (string key in other.orderArray)
				DropArray(key);
		}

		// ---- typed getters ----

		public string GetString(string key) { return ToText(this[key]); }
		public string GetString(string key, int index) { return ToText(this[key, index]); }
		public int GetInt32(string key) { return ToInt32(this[key]); }
		public int GetInt32(string key, int index) { return ToInt32(this[key, index]); }
		public decimal GetDecimal(string key) { return ToDecimal(this[key]); }
		public decimal GetDecimal(string key, int index) { return ToDecimal(this[key, index]); }
		public double GetDouble(string key) { return (double)ToDecimal(this[key]); }
		public double GetDouble(string key, int index) { return (double)ToDecimal(this[key, index]); }
		public bool GetBoolean(string key) { return ToBoolean(this[key]); }
		public DateTime GetDateTime(string key) { return ToDateTime(this[key]); }
		public DateTime GetDateTime(string key, int index) { return ToDateTime(this[key, index]); }
		public byte[] GetFile(string key) { return ToFile(this[key]); }
		public Packet GetPacket(string key) { return ToPacket(this[key]); }
		public Packet GetPacket(string key, int index) { return ToPacket(this[key, index]); }

		internal static string ToText(object v)
		{
			if (v == null)
				return "";
			if (v is DateTime)
				return ((DateTime)v).ToString("s", CultureInfo.InvariantCulture);
			if (v is byte[])
				return Encoding.UTF8.GetString((byte[])v);
			// Numbers use the invariant culture, so 1.5 is written "1.5" on every machine.
			if (v is IFormattable)
				return ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture);
			return v.ToString();
		}

		internal static decimal ToDecimal(object v)
		{
			if (v == null)
				return 0;
			if (v is bool)
				return (bool)v ? 1 : 0;
			if (v is string)
			{
				// Currency, percent and thousands marks are stripped and parentheses make a
				// negative: "($1,234.50)" gives -1234.50, and "12%" gives 12.
				string s = ((string)v).Trim().Replace("$", "").Replace("%", "").Replace(",", "");
				if (s.StartsWith("(") && s.EndsWith(")"))
					s = "-" + s.Substring(1, s.Length - 2);
				if (s.Length == 0)
					return 0;
				bool b;
				// Text "true" or "false" reads as 1 or 0.
				if (bool.TryParse(s, out b))
					return b ? 1 : 0;
				return decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
			}
			return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
		}

		internal static int ToInt32(object v)
		{
			if (v is int)
				return (int)v;
			// Convert.ToInt32 on a decimal rounds half to even: 2.5 gives 2, 3.5 gives 4.
			return Convert.ToInt32(ToDecimal(v));
		}

		internal static bool ToBoolean(object v)
		{
			if (v == null)
				return false;
			if (v is bool)
				return (bool)v;
			if (v is string)
			{
				bool b;
				string s = ((string)v).Trim();
				if (bool.TryParse(s, out b))
					return b;
				if (s.Length == 0)
					return false;
			}
			// Text other than true, false or blank falls through to ToDecimal, so "1" is true, "0"
			// false, and text that is not a number throws.
			return ToDecimal(v) != 0;
		}

		internal static DateTime ToDateTime(object v)
		{
			if (v == null)
				return DateTime.MinValue;
			if (v is DateTime)
				return (DateTime)v;
			if (v is string)
			{
				if (((string)v).Trim().Length == 0)
					return DateTime.MinValue;
				return DateTime.Parse((string)v, CultureInfo.InvariantCulture);
			}
			return Convert.ToDateTime(v, CultureInfo.InvariantCulture);
		}

		internal static byte[] ToFile(object v)
		{
			if (v == null)
				return new byte[0];
			if (v is byte[])
				return (byte[])v;
			if (v is string)
				return Encoding.UTF8.GetBytes((string)v);
			return Encoding.UTF8.GetBytes(ToText(v));
		}

		internal static Packet ToPacket(object v)
		{
			// A value that is not a packet gives a new empty one, so changes to it are not kept in
			// this packet.
			return v as Packet ?? new Packet();
		}

		// ---- markup ----

		/// <summary>
		/// The packet's values as XML elements, without a root element:
		/// &lt;Value Name="k" Type="Decimal"&gt;1.5&lt;/Value&gt;, arrays with an Index attribute,
		/// nested packets as &lt;Packet Name="k"&gt; and files in base64.
		/// </summary>
		public string MarkupOut(bool indent)
		{
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings set = new XmlWriterSettings();
			set.OmitXmlDeclaration = true;
			// Fragment conformance allows several top-level elements without a root; the caller
			// writes the enclosing element.
			set.ConformanceLevel = ConformanceLevel.Fragment;
			set.Indent = indent;
			set.NewLineChars = "\r\n";
			using (XmlWriter w = XmlWriter.Create(sb, set))
			{
				WriteItems(w);
			}
			if (sb.Length > 0)
				sb.Append("\r\n");
			return sb.ToString();
		}

		private void WriteItems(XmlWriter w)
		{
			// Scalars come first, then each array's items in index order.
			foreach (string key in order)
				WriteItem(w, key, -1, values[key]);
			foreach (string key in orderArray)
			{
				List<object> list = arrays[key];
				for (int i = 0; i < list.Count; i++)
					WriteItem(w, key, i, list[i]);
			}
		}

		private static void WriteItem(XmlWriter w, string key, int index, object v)
		{
			Packet p = v as Packet;
			w.WriteStartElement(p != null ? "Packet" : "Value");
			w.WriteAttributeString("Name", key);
			if (index >= 0)
				w.WriteAttributeString("Index", index.ToString(CultureInfo.InvariantCulture));
			if (p != null)
			{
				// The nested Tag is written as text, so MarkupIn gives it back as a string.
				if (p.Tag != null)
					w.WriteAttributeString("Tag", p.Tag.ToString());
				p.WriteItems(w);
			}
			else if (v is byte[])
			{
				w.WriteAttributeString("Type", "File");
				w.WriteString(Convert.ToBase64String((byte[])v));
			}
			else if (v != null)
			{
				// The runtime type's short name, e.g. Decimal or Int32, lets FromText rebuild the
				// value.
				w.WriteAttributeString("Type", v.GetType().Name);
				w.WriteString(ToText(v));
			}
			// A null value leaves an element with no Type and no text, which reads back as null.
			w.WriteEndElement();
		}

		/// <summary>Reads values written by MarkupOut from the children of the element named root.</summary>
		public bool MarkupIn(string xml, string root)
		{
			XmlDocument doc = new XmlDocument();
			doc.PreserveWhitespace = true;
			doc.LoadXml(xml);
			XmlElement top = doc.DocumentElement;
			// When the document root has another name, the first element named root anywhere in it
			// is used; with none, nothing is read and false is returned.
			if (string.Compare(top.Name, root, true) != 0)
			{
				XmlNodeList found = doc.GetElementsByTagName(root);
				if (found.Count == 0)
					return false;
				top = (XmlElement)found[0];
			}
			if (top.HasAttribute("Tag"))
				Tag = top.GetAttribute("Tag");
			ReadItems(top);
			return true;
		}

		private void ReadItems(XmlElement top)
		{
			foreach (XmlNode n in top.ChildNodes)
			{
				XmlElement e = n as XmlElement;
				// Text nodes and elements without a Name attribute are passed over.
				if (e == null || !e.HasAttribute("Name"))
					continue;
				object v;
				if (e.Name == "Packet")
				{
					Packet p = new Packet();
					if (e.HasAttribute("Tag"))
						p.Tag = e.GetAttribute("Tag");
					p.ReadItems(e);
					v = p;
				}
				else
					v = FromText(e.GetAttribute("Type"), e.InnerText);
				string key = e.GetAttribute("Name");
				// Items are set by their Index, so gaps come back as nulls.
				if (e.HasAttribute("Index"))
					this[key, int.Parse(e.GetAttribute("Index"), CultureInfo.InvariantCulture)] = v;
				else
					this[key] = v;
			}
		}

		private static object FromText(string type, string text)
		{
			switch (type)
			{
				case "": return null;
				case "File": return Convert.FromBase64String(text);
				case "Int32": return int.Parse(text, CultureInfo.InvariantCulture);
				case "Int64": return long.Parse(text, CultureInfo.InvariantCulture);
				case "Decimal": return decimal.Parse(text, CultureInfo.InvariantCulture);
				case "Double": return double.Parse(text, CultureInfo.InvariantCulture);
				case "Single": return float.Parse(text, CultureInfo.InvariantCulture);
				case "Boolean": return bool.Parse(text);
				case "DateTime": return DateTime.Parse(text, CultureInfo.InvariantCulture);
				// Any type not listed, String among them, comes back as the raw text.
				default: return text;
			}
		}
	}
}
