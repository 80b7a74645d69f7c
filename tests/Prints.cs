using System;
using System.IO;
using System.Xml;
using Library;
using Xunit;

namespace Tests
{
	public class Prints
	{
		static readonly string RPath = new AssemblyInfo().RPath;

		// The text of each page, as the canvas saves it.
		static string[] Pages(Canvas C)
		{
			string f = Path.GetTempFileName();
			C.FileOut(f);
			XmlDocument d = new XmlDocument();
			d.Load(f);
			File.Delete(f);
			XmlNodeList pages = d.DocumentElement.SelectNodes("Page");
			string[] t = new string[pages.Count];
			for (int i = 0; i < pages.Count; i++)
			{
				foreach (XmlNode n in pages[i].SelectNodes("Text"))
					t[i] += n.InnerText;
			}
			return t;
		}

		static Packet Person()
		{
			Packet p = new Packet();
			p["ClientName"] = "Alice Smith";
			p["ClientNameFirst"] = "Alice";
			p["ClientNameLast"] = "Smith";
			p["ClientAge"] = 52;
			p["ClientDOB"] = new DateTime(1960, 5, 1);
			p["ClientSex"] = 1;
			p["ClientStateCode"] = "OH";
			p["ClientStateName"] = "Ohio";
			p["AgentName"] = "Bob Agent";
			p["AgentPhone"] = "555-0100";
			return p;
		}

		// Runs the print module on the options; every option off must throw.
		static Canvas Print(string Module, Packet Person, Packet In, Packet Out, Packet Option)
		{
			Packet none = new Packet();
			Exception e = Assert.ThrowsAny<Exception>(() => BasePrintLoad.Invoke(RPath, Module, Person, In, Out, none, new Canvas()));
			Assert.Contains("Empty output", e.Message);
			Canvas C = new Canvas();
			BasePrintLoad.Invoke(RPath, Module, Person, In, Out, Option, C);
			foreach (string page in Pages(C))
				Assert.DoesNotMatch(@"\$[A-Za-z#]", page);
			return C;
		}

		[Fact]
		public void MAC403bReport()
		{
			Packet person = Person(), din = new Packet(), dout = new Packet(), opt = new Packet();
			din["DateIll"] = new DateTime(2012, 6, 1);
			din["DateHire"] = new DateTime(1995, 8, 15);
			din["SalaryAnnual"] = 60000m;
			din["DBPercent"] = 0m;
			din["DCAmount"] = 2000m;
			din["ThisContrib"] = 5000m;
			din["PriorDCContrib"] = 20000m;
			din["Organization"] = true;
			BaseCalcLoad.Invoke(RPath, "MAC403bCalc", person, din, dout, "VALUES");
			opt["PageCover"] = 1;
			opt["PageReport"] = 1;
			Canvas C = Print("MAC403bPrint", person, din, dout, opt);
			string[] pages = Pages(C);
			Assert.Equal(2, pages.Length);
			Assert.Contains("Alice Smith", pages[0]);
			Assert.Contains("Bob Agent", pages[0]);
			Assert.Contains("Alice Smith, Female, age 52", pages[1]);
			Assert.Contains("Maximum allowable contribution" + dout.GetString("XMAC"), pages[1]);
			Assert.Contains(dout.GetString("Worksheet4"), pages[1]);
			// The cover goes unnumbered unless NumberCover is set.
			Assert.Contains("Page 1 of 1", pages[1]);
			Assert.DoesNotContain("Page 1 of", pages[0]);
		}
	}
}
