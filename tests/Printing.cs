using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The Print job on a printer: needs the CUPS PDF printer that .ci/printer sets up, which writes each job as a
	/// PDF to /var/spool/cups-pdf/(user)/.
	/// </summary>
	public partial class Forms
	{
		[Fact]
		public void TaxPrintsOnThePrinter()
		{
			string spool = Path.Combine("/var/spool/cups-pdf", Environment.UserName);
			List<string> before = new List<string>(Directory.Exists(spool) ? Directory.GetFiles(spool) : new string[0]);
			Run("Tax1040Form", delegate
			{
				Assert.True(((Button)Get("PushPrint")).Enabled && ((Button)Get("PushPDF")).Enabled);
				Assert.True(((ComboBox)Get("DropPrinter")).Items.Contains("PDF"));
				EnterTaxCase();
				Tab("PagePreview");
				((CheckBox)Get("CheckPrintCover")).Checked = true;
				((CheckBox)Get("CheckPrintWorksheet")).Checked = true;
				Click("PushPrint_Click");
			});
			// The printer writes the job a moment later.
			string pdf = "", file = "";
			for (int i = 0; i < 100 && !pdf.TrimEnd().EndsWith("%%EOF"); i++)
			{
				Thread.Sleep(200);
				foreach (string f in Directory.Exists(spool) ? Directory.GetFiles(spool) : new string[0])
					if (!before.Contains(f))
						pdf = File.ReadAllText(file = f);
			}
			Assert.StartsWith("%PDF", pdf);
			Assert.Equal(2, Regex.Matches(pdf, "/Type\\s*/Page(?!s)").Count);
			File.Delete(file);
			Assert.Empty(messages);
		}
	}
}
