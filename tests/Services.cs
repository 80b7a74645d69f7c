using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Library;
using Xunit;

namespace Tests
{
	// The service paths against the stand-in service (stubs/ServiceStub), and the local update rules.
	public class Services : IClassFixture<Services.Stand>
	{
		static readonly string RPath = new AssemblyInfo().RPath;
		// The address a form names: never called, the ProxySetup's ServiceURL replaces it.
		const string Named = "http://service.example/Service/Service.asmx";
		readonly Stand stand;

		public Services(Stand s)
		{
			stand = s;
		}

		// Starts the stand-in on a free loopback port (waiting at most 30 s) and stops it after the tests.
		public class Stand : IDisposable
		{
			public ProxySetup Setup = new ProxySetup();
			Process proc;

			public Stand()
			{
				TcpListener l = new TcpListener(IPAddress.Loopback, 0);
				l.Start();
				int port = ((IPEndPoint)l.LocalEndpoint).Port;
				l.Stop();
				string exe = RPath + "ServiceStub.exe";
				bool mono = Type.GetType("Mono.Runtime") != null;
				ProcessStartInfo si = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + port);
				si.UseShellExecute = false;
				si.RedirectStandardOutput = true;
				proc = Process.Start(si);
				Task<string> ready = proc.StandardOutput.ReadLineAsync();
				if (!ready.Wait(30000) || ready.Result == null || !ready.Result.StartsWith("Ready"))
					throw new Exception("The stand-in service did not start.");
				Setup.ServiceURL = "http://127.0.0.1:" + port + "/";
			}

			public void Dispose()
			{
				if (!proc.HasExited)
					proc.Kill();
				proc.WaitForExit(5000);
				proc.Dispose();
			}
		}

		static Packet Person()
		{
			Packet p = new Packet();
			p["ClientName"] = "Alice Smith";
			p["ClientAge"] = 52;
			p["ClientDOB"] = new DateTime(1960, 5, 1);
			p["ClientSex"] = 1;
			p["AgentName"] = "Bob Agent";
			return p;
		}

		static Packet In()
		{
			Packet p = new Packet();
			p["DateIll"] = new DateTime(2012, 6, 1);
			p["DateHire"] = new DateTime(1995, 8, 15);
			p["SalaryAnnual"] = 60000m;
			p["DCAmount"] = 2000m;
			p["ThisContrib"] = 5000m;
			p["PriorDCContrib"] = 20000m;
			p["Organization"] = true;
			return p;
		}

		// The file a canvas or a graph saves.
		static XmlDocument Saved(Action<string> FileOut)
		{
			string f = Path.GetTempFileName();
			FileOut(f);
			XmlDocument d = new XmlDocument();
			d.Load(f);
			File.Delete(f);
			return d;
		}

		// The text of a canvas's pages.
		static string Text(Canvas C)
		{
			string t = "";
			foreach (XmlNode n in Saved(C.FileOut).DocumentElement.SelectNodes("Page/Text"))
				t += n.InnerText;
			return t;
		}

		[Fact]
		public void ModulesRunThroughTheService()
		{
			// Calculator: the figures match a local run.
			Packet person = Person(), din = In(), dout = new Packet(), local = new Packet();
			BaseCalcLoad.Service(null, stand.Setup, Named, 60000, "SSL", "SSL", "MAC403bCalc", person, din, dout, "Values");
			BaseCalcLoad.Invoke(RPath, "MAC403bCalc", Person(), In(), local, "Values");
			Assert.NotEqual("", dout.GetString("XMAC"));
			Assert.Equal(local.GetString("XMAC"), dout.GetString("XMAC"));
			Assert.Equal(local.GetString("Worksheet4"), dout.GetString("Worksheet4"));
			// A value of spaces comes back as the module left it (DOB without a birth date).
			Packet undated = Person(), spaced = new Packet();
			undated.DropValue("ClientDOB");
			BaseCalcLoad.Service(null, stand.Setup, Named, 60000, "SSL", "SSL", "MAC403bCalc", undated, In(), spaced, "Values");
			Assert.Equal(" ", spaced.GetString("DOB"));

			// Print: the pages come back with the same text.
			Packet opt = new Packet();
			opt["PageCover"] = 1;
			opt["PageReport"] = 1;
			Canvas remote = new Canvas(), here = new Canvas();
			BasePrintLoad.Service(null, stand.Setup, Named, 60000, "SSL", "SSL", "MAC403bPrint", "TIFF", person, din, dout, opt, remote);
			BasePrintLoad.Invoke(RPath, "MAC403bPrint", person, din, dout, opt, here);
			Assert.Equal(2, remote.PageTotal);
			Assert.Contains("Alice Smith", Text(remote));
			Assert.Equal(Text(here), Text(remote));

			// Graph: the same graph comes back.
			Packet gout = new Packet(), gopt = new Packet();
			gout["CurrentNetPay"] = 900m;
			gout["NewNetPay"] = 800m;
			gopt["Graph"] = "Compare";
			Graph rg = new Graph(), lg = new Graph();
			BaseGraphLoad.Service(null, stand.Setup, Named, 60000, "SSL", "SSL", "PaycheckGraph", new Packet(), new Packet(), gout, gopt, rg);
			BaseGraphLoad.Invoke(RPath, "PaycheckGraph", new Packet(), new Packet(), gout, gopt, lg);
			Assert.NotEqual("", rg.Description);
			Assert.Equal(Saved(lg.FileOut).OuterXml, Saved(rg.FileOut).OuterXml);

			// A module's error comes back as the caller's exception.
			Exception e = Assert.ThrowsAny<Exception>(() => BaseCalcLoad.Service(null, stand.Setup, Named, 60000, "SSL", "SSL", "MAC403bCalc", Person(), In(), new Packet(), "Nothing"));
			Assert.Contains("Unknown action", e.Message);
		}

		[Fact]
		public void LicenceIsRefusedAndNoUpdateOffered()
		{
			// MAC403bForm's own credential check, its resource file replaced by a temporary one holding a Credential.Init
			// supplied by this test only; the refusal's message box is read and closed by a timer.
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
			string gate = "Test" + Guid.NewGuid().ToString("N"), build = "Test_MAC403b";
			Directory.CreateDirectory(dir);
			try
			{
				using (ZipArchive zip = ZipFile.Open(dir + "MAC403bForm.NETRes", ZipArchiveMode.Create))
				using (StreamWriter w = new StreamWriter(zip.CreateEntry("Credential.Init").Open()))
					w.Write("NameDatabase=Agents\r\nNameTable=Licence\r\nNameField=NameFirst,NameLast\r\nTrial=30\r\nValidate=true\r\n");
				Form form = (Form)Activator.CreateInstance(Assembly.LoadFrom(RPath + "MAC403bForm.dll").GetType("MAC403bForm.MAC403bForm"));
				Action<string, object> set = (name, v) => form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, v);
				set("RName", dir + "MAC403bForm.NETRes");
				set("ServiceGate", gate);
				set("UpdateBuild", build);
				set("p_setup", stand.Setup);
				string shown = "";
				Timer t = new Timer();
				t.Interval = 200;
				t.Tick += delegate
				{
					foreach (Form f in Application.OpenForms)
						if (f.Text == "Registration")
						{
							foreach (Control c in f.Controls)
								shown += c.Text + "|";
							f.Close();
							t.Stop();
							return;
						}
				};
				t.Start();
				object result = form.GetType().GetMethod("DoCredential", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null });
				t.Stop();
				Assert.Equal(DialogResult.Cancel, result);
				Assert.Contains("request refused", shown);
				CredRecord rec = (CredRecord)form.GetType().GetField("CRecord", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				Assert.Empty(rec.data);
				Assert.False(File.Exists(WorkPath.FolderBuild(WorkPathType.User, gate, build) + "Activate.xml"));
				form.Dispose();

				// Without a service address nothing is called, the address the form names included.
				ProxySetup none = new ProxySetup();
				none.ServiceURL = "";
				Exception e = Assert.ThrowsAny<Exception>(() => Credential.Register(Named, 15000, gate, "SSL", build, "Agents", "Licence", true,
					dir, "", null, rec, 30, new InitFile(), none, new StateList(), null));
				Assert.Contains("ServiceURL", e.Message);

				// The update service answers that none is available: no renewed record.
				Assert.Equal("", AppUpdate.Invoke(null, stand.Setup, Named, 15000, gate, "SSL", build, dir, rec.guid));
			}
			finally
			{
				Directory.Delete(dir, true);
				string store = Path.GetDirectoryName(Path.GetDirectoryName(WorkPath.FolderBuild(WorkPathType.User, gate, build)));
				if (Directory.Exists(store))
					Directory.Delete(store, true);
			}
		}

		[Fact]
		public void UpdateIsAskedOnlyWhenDue()
		{
			string gate = "Test" + Guid.NewGuid().ToString("N");
			string next;
			try
			{
				// A fresh install: the count starts now, also when the first run forces 0.
				InitFile init = new InitFile();
				AppUpdate.LastMove(gate, "A", init);
				long last = AppUpdate.LastGet(gate, "A");
				Assert.Equal(UpdateAction.Wait, AppUpdate.UpdateTest("DayCount=30", last, out next, 0));
				Assert.Equal(DateTime.Now.AddDays(30).ToString("MM/dd/yyyy"), next);
				Assert.Equal(UpdateAction.Wait, AppUpdate.UpdateTest("DayCount=30", 0, out next, 0));

				// A lapsed delay asks; so does a licence that ends before the delay; a beta build has no update.
				long old = DateTime.Now.AddDays(-31).Ticks;
				Assert.Equal(UpdateAction.ASK, AppUpdate.UpdateTest("DayCount=30", old, out next, 0));
				Assert.Equal(UpdateAction.ASK, AppUpdate.UpdateTest("DayCount=30", last, out next, DateTime.Now.AddDays(-1).Ticks));
				Assert.Equal(UpdateAction.Error, AppUpdate.UpdateTest("DayCount=30", -1, out next, 0));
				Assert.Equal("", next);

				// The time is kept; 0, stored before asking, restarts the count.
				AppUpdate.LastSet(gate, "A", old);
				Assert.Equal(old, AppUpdate.LastGet(gate, "A"));
				AppUpdate.LastSet(gate, "A", 0);
				Assert.Equal(UpdateAction.Wait, AppUpdate.UpdateTest("DayCount=30", AppUpdate.LastGet(gate, "A"), out next, 0));

				// A time an older version kept in the settings moves to the store.
				init.TokenSet("UpdateLast", old);
				AppUpdate.LastMove(gate, "B", init);
				Assert.False(init.Exists("UpdateLast"));
				Assert.Equal(old, AppUpdate.LastGet(gate, "B"));
			}
			finally
			{
				string store = Path.GetDirectoryName(Path.GetDirectoryName(WorkPath.FolderBuild(WorkPathType.User, gate, "A")));
				if (Directory.Exists(store))
					Directory.Delete(store, true);
			}
		}
	}
}
