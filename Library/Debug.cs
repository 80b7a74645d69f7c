using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Library
{
	/// <summary>
	/// A calculator's trace file. An empty path records nothing. The file is written anew by EndOfData.
	/// Exception records the message; EndOfData then throws it on to the caller.
	/// </summary>
	public class Debug
	{
		private string path;
		private StringBuilder text = new StringBuilder();
		private string error;

		public Debug(string Path)
		{
			path = Path == null ? "" : Path;
		}

		public bool IsRecording
		{
			get { return path.Length > 0; }
		}

		public void AppendText(string Text)
		{
			if (IsRecording)
				text.Append(Text);
		}

		public void EndOfLine()
		{
			if (IsRecording)
				text.Append("\r\n");
		}

		public void AppendNumber(int Width, decimal Value, int Decimals)
		{
			AppendText(Math.Round(Value, Decimals).ToString("N" + Decimals, CultureInfo.InvariantCulture).PadLeft(Width));
		}

		public void AppendNumber(int Width, int Value)
		{
			AppendText(Value.ToString(CultureInfo.InvariantCulture).PadLeft(Width));
		}

		/// <summary>Copies another trace file (a nested calculator's) into this one; a missing file adds nothing.</summary>
		public void AppendFile(string FileName)
		{
			if (IsRecording && File.Exists(FileName))
				text.Append(File.ReadAllText(FileName));
		}

		public void Exception(string Message)
		{
			error = Message;
			if (IsRecording)
			{
				EndOfLine();
				AppendText("EXCEPTION: " + Message);
				EndOfLine();
			}
		}

		public void EndOfData()
		{
			if (IsRecording)
			{
				try
				{
					File.WriteAllText(path, text.ToString());
				}
				catch (IOException)
				{
				}
				catch (UnauthorizedAccessException)
				{
				}
			}
			if (error != null)
			{
				string message = error;
				error = null;
				throw new System.Exception(message);
			}
		}
	}
}
