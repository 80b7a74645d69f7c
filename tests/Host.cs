using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DataNetHost;
using DataNetModule;
using Library;
using Xunit;

namespace Tests
{
	public class Host
	{
		static readonly Assembly Part = Assembly.LoadFrom(new AssemblyInfo().RPath + "DALRATRA.dll");

		static object Make(string Type, params object[] Args)
		{
			return Activator.CreateInstance(Part.GetType("DALRATRA." + Type), Args);
		}

		// A click in the ledger on body row n (0 first), at x; rows are sized as the dialogs' DrawData sizes them.
		static void Click(Form F, int X, int Row)
		{
			CtrlLedger g = (CtrlLedger)F.Controls.Find("GridData", true)[0];
			int head = (int)(g.Font.Size * 1.25F) * 125 / 100;
			int body = (int)g.Font.Size * 125 / 100;
			MethodInfo m = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
			m.Invoke(g, new object[] { new MouseEventArgs(MouseButtons.Left, 1, X, head + body * Row + body / 2, 0) });
		}

		// Acts on the windows a job opens: each step, in turn, on the first shown form of its class.
		class Driver : IDisposable
		{
			Queue<KeyValuePair<string, Action<Form>>> steps = new Queue<KeyValuePair<string, Action<Form>>>();
			public List<string> Seen = new List<string>();

			public Driver()
			{
				Application.Idle += OnIdle;
			}

			public Driver On(string FormClass, Action<Form> Act)
			{
				steps.Enqueue(new KeyValuePair<string, Action<Form>>(FormClass, Act));
				return this;
			}

			void OnIdle(object sender, EventArgs e)
			{
				if (steps.Count == 0)
					return;
				foreach (Form f in new ArrayList(Application.OpenForms))
				{
					if (f.Visible && f.GetType().Name == steps.Peek().Key)
					{
						Seen.Add(f.GetType().Name + ": " + f.Text);
						steps.Dequeue().Value(f);
						return;
					}
				}
			}

			public void Dispose()
			{
				Application.Idle -= OnIdle;
				Assert.Empty(steps);
			}
		}

		static Control Field(Form F, string Name)
		{
			return F.Controls.Find(Name, true)[0];
		}

		static void Answer(Form F, DialogResult R)
		{
			F.DialogResult = R;
		}

		[Fact]
		public void AddKeepsTheChosenEmployerAndTickedAssets()
		{
			DataNet net = new DataNetForm(Program.Shell(new string[] { "DALRATRA" }), new string[0]).Net;
			string person = ((ModuleData)net.Records[0]).ID;
			string id;
			using (Driver d = new Driver())
			{
				d.On("FormEmployer", f => { Click(f, 10, 1); Answer(f, DialogResult.OK); });
				d.On("FormAsset", f => { Click(f, 4, 0); Answer(f, DialogResult.OK); });
				d.On("MitaVex", f => { Field(f, "TextDescription").Text = "Valley plan"; Field(f, "TextTaxBracket").Text = "25"; Answer(f, DialogResult.OK); });
				id = net.Add(person, "DALRATRA.TelnoVio", new Packet());
			}
			Assert.NotNull(id);
			ModuleData r = net.GetData(id);
			Packet p = new Packet();
			p.MarkupIn((string)r.GetField("DataIn"), "Packet");
			Assert.Equal("Valley Adult School", p.GetString("EmployerName"));
			Assert.Equal(48000m, p.GetDecimal("ValueDC"));
			Assert.Equal(250m, p.GetDecimal("ContDC"));
			Assert.Equal(0.065m, p.GetDecimal("RoRPctDC"));
			Assert.Equal("Valley plan", net.Tag(id));
			Assert.NotEqual("", r.GetField("DataOut"));
			Assert.NotEqual("", r.GetField("TheCanvas"));
			Assert.NotEqual("", r.GetField("TheGraphs"));
		}

		[Fact]
		public void EmployerChosenRowIsTheEmployer()
		{
			ArrayList list = new ArrayList();
			list.Add(Make("MyEmployer", "Fresno Unified School District", "Teacher"));
			list.Add(Make("MyEmployer", "Valley Adult School", "Evening Instructor"));
			using (Form f = (Form)Make("FormEmployer", 1.0F, list))
			{
				PropertyInfo selected = f.GetType().GetProperty("Selected");
				f.Show();
				Assert.Equal(0, selected.GetValue(f));
				Click(f, 10, 1);
				Assert.Equal(1, selected.GetValue(f));
			}
		}

		[Fact]
		public void AssetTickLandsInTheCallersAsset()
		{
			ArrayList list = new ArrayList();
			list.Add(Make("MyAsset", "403(b)", "District TSA", 6.5m, 48000m, 250m));
			list.Add(Make("MyAsset", "IRA", "Rollover IRA", 5m, 31000m, 100m));
			FieldInfo check = list[0].GetType().GetField("check");
			using (Form f = (Form)Make("FormAsset", 1.0F, list))
			{
				f.Show();
				Click(f, 4, 1);
				Assert.False((bool)check.GetValue(list[0]));
				Assert.True((bool)check.GetValue(list[1]));
				Click(f, 4, 1);
				Assert.False((bool)check.GetValue(list[1]));
			}
		}
	}
}
