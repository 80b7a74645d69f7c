using System;
using System.IO;
using System.Text;

namespace Library
{
	/// <summary>Case file names.</summary>
	public class FileStore
	{
		/// <summary>The text without the characters a file name cannot hold.</summary>
		public static string Filter(string Name)
		{
			if (Name == null)
				return "";
			StringBuilder sb = new StringBuilder();
			char[] bad = Path.GetInvalidFileNameChars();
			foreach (char c in Name)
			{
				if (Array.IndexOf(bad, c) < 0 && c != '\\' && c != '/' && c != ':' && c != '*' && c != '?' && c != '"' && c != '<' && c != '>' && c != '|')
					sb.Append(c);
			}
			return sb.ToString().Trim().TrimEnd('.');
		}
	}
}
