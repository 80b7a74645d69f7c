using System;
using System.Collections.Generic;
using System.Text;

namespace Library
{
	/// <summary>
	/// Escape sequences inside Canvas text: {Image,dx,dy,width,height,file,overlay} places an image (twips)
	/// at the cursor; overlay True leaves the cursor where it is, False moves it below the image.
	/// Inside a sequence a backslash takes the next character as it stands.
	/// </summary>
	public class CanvasEscape
	{
		// Escapes a literal for use as one argument of an escape sequence.
		public static string Out(string Text)
		{
			StringBuilder b = new StringBuilder();
			foreach (char c in Text)
			{
				if (c == '\\' || c == '{' || c == '}' || c == ',')
					b.Append('\\');
				b.Append(c);
			}
			return b.ToString();
		}

		// Splits the inside of a sequence into its arguments, undoing Out.
		internal static string[] Split(string Text)
		{
			List<string> a = new List<string>();
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < Text.Length; i++)
			{
				char c = Text[i];
				if (c == '\\' && i + 1 < Text.Length)
				{
					b.Append(Text[++i]);
				}
				else if (c == ',')
				{
					a.Add(b.ToString());
					b.Length = 0;
				}
				else
				{
					b.Append(c);
				}
			}
			a.Add(b.ToString());
			return a.ToArray();
		}
	}
}
