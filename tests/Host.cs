using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Library;
using Xunit;

namespace Tests
{
	public class Host
	{
		static readonly Assembly Module = Assembly.LoadFrom(new AssemblyInfo().RPath + "DALRATRA.dll");

		static object Make(string Type, params object[] Args)
		{
			return Activator.CreateInstance(Module.GetType("DALRATRA." + Type), Args);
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
