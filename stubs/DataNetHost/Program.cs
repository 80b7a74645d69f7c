// Example host, a stand-in for the client-database shell: it holds one person with employers and assets, loads the
// module plug-in DALRATRA beside its own record modules, and shows the records in DataNetForm.
//   mono bin/DataNetHost.exe [Add] [Open] [Preview] ["ViewGraph 0"] ...   runs those jobs in turn once the window shows.
using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataNetModule;
using Library;

namespace DataNetHost
{
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			// An error a module's or form's handler lets through is shown, and the windows go on, as .NET's default does.
			Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
			{
				MessageBox.Show(e.Exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			};
			// The dialogs of the modules keep their settings in files named without a folder: the shell's folder.
			Environment.CurrentDirectory = new AssemblyInfo().RPath;
			DataNetForm f = new DataNetForm(Shell(new string[] { "DALRATRA" }), args);
			Application.Run(f);
		}

		/// <summary>The shell's database with its own modules, the plug-ins that load, and the sample person.</summary>
		public static DataNet Shell(string[] PlugIns)
		{
			DataNet net = new DataNet();
			string rpath = new AssemblyInfo().RPath;
			foreach (string name in PlugIns)
			{
				try
				{
					net.Load(PlugIn(rpath, name));
				}
				catch (Exception e)
				{
					Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
					Console.Error.WriteLine("Module " + name + " not loaded: " + inner.Message);
				}
			}
			net.Load(new ModPerson());
			net.Load(new ModEmployer());
			net.Load(new ModAnnuity());
			Fill(net);
			return net;
		}

		/// <summary>A module plug-in: class Mod&lt;Name&gt; of namespace &lt;Name&gt; in &lt;Name&gt;.dll.</summary>
		public static DataNetModule.Module PlugIn(string RPath, string Name)
		{
			Assembly a = Assembly.LoadFrom(RPath + Name + ".dll");
			return (DataNetModule.Module)a.CreateInstance(Name + ".Mod" + Name, false, BindingFlags.Default, null, null, null, null);
		}

		// One person, two employers, three assets (two of them tax-sheltered: Class 1).
		private static void Fill(DataNet net)
		{
			Packet person = new Packet();
			person["ClientNameFirst"] = "Maria";
			person["ClientNameMiddle"] = "L";
			person["ClientNameLast"] = "Alvarez";
			person["ClientName"] = "Maria L Alvarez";
			person["ClientDOB"] = new DateTime(1968, 3, 14);
			person["ClientSex"] = 1;
			person["ClientAddress"] = "412 Cedar Street";
			person["ClientCity"] = "Fresno";
			person["ClientStateCode"] = "CA";
			person["ClientStateName"] = "California";
			person["ClientZip"] = "93721";
			person["ClientPhone"] = "(559) 555-0142";
			person["AgentNameFirst"] = "Tom";
			person["AgentNameLast"] = "Baker";
			person["AgentName"] = "Tom Baker";
			person["AgentStateCode"] = "CA";
			Packet full = new Packet();
			full["ClientEmpName"] = "Fresno Unified School District";
			full["ClientCashInSalary"] = 64000m;
			full["ClientLifeExpAge"] = 88;
			full["ClientAsset", 0] = Asset(1, "403(b)", "District TSA", 6.5m, 48000m, 250m);
			full["ClientAsset", 1] = Asset(0, "Savings", "Credit union savings", 1.5m, 12000m, 0m);
			full["ClientAsset", 2] = Asset(1, "IRA", "Rollover IRA", 5m, 31000m, 100m);
			Hashtable p = new Hashtable();
			p["Person"] = person;
			p["Full"] = full;
			string id = net.Put("", "Person.TelnoVio", p);
			net.Put(id, "Employer.TelnoVio", Employer("Fresno Unified School District", "Teacher", new DateTime(1994, 8, 15), new DateTime(2033, 6, 30), 1, 64000m, 3m, 12));
			net.Put(id, "Employer.TelnoVio", Employer("Valley Adult School", "Evening Instructor", new DateTime(2009, 1, 12), new DateTime(2031, 6, 30), 0, 9600m, 2m, 24));
		}

		private static Packet Asset(int Class, string Type, string Description, decimal Rate, decimal Balance, decimal Premium)
		{
			Packet a = new Packet();
			a["Class"] = Class;
			a["Type"] = Type;
			a["Description"] = Description;
			a["Rate"] = Rate;
			a["Balance"] = Balance;
			a["Premium"] = Premium;
			return a;
		}

		private static Hashtable Employer(string Organization, string Title, DateTime Hire, DateTime Retire, long NoSS, decimal CashIn, decimal PayIncrease, int PayPeriods)
		{
			Hashtable e = new Hashtable();
			e["Organization"] = Organization;
			e["Title"] = Title;
			e["DateHire"] = Hire;
			e["DateRetire"] = Retire;
			e["NoSS"] = NoSS;
			e["CashIn"] = CashIn;
			e["PayIncrease"] = PayIncrease;
			e["PayPeriods"] = PayPeriods;
			return e;
		}
	}
}
