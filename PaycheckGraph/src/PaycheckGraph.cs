/*
 * Fills a caller-supplied Graph with one of two paycheck charts, drawing settings from the option
 * packet and values from the input and output packets. The constructor sets plugin metadata from
 * assembly information. DoGraph resets the graph, places title and legend, then applies a theme.
 * It then builds either a two-column comparison of current and revised paycheck amounts or a
 * per-year chart of three retirement fund projections. Both paths finish by setting the title and
 * explanation text, and an unrecognised graph or theme value throws.
 */
namespace PaycheckGraph {
	using Library;
	using System;
	using System.Drawing;

	public class PaycheckGraph : BaseGraph {
		public PaycheckGraph() {
			AssemblyInfo ThisAssembly = new AssemblyInfo();
			VNum = ThisAssembly.Version.ToString();
			Comment = ThisAssembly.Description; // define plugin description
			RPath = ThisAssembly.RPath;
			VNum = "1";
		}
		public override void DoGraph(Packet DataPerson, Packet DataIn, Packet DataOut, Packet DataOption, Graph TheGraph) {
			string[] Title;
			string GraphType, Explanation;
			string Labl;
			TheGraph.Reset();
			TheGraph.TitleX = 0.5f;
			TheGraph.TitleY = 0.1f;
			TheGraph.LegendX = 0.85f;
			TheGraph.LegendY = 0.15f;

			// Trimming means a whitespace-only value fails this check just as an empty one does.
			GraphType = DataOption.GetString("Graph").Trim();
			if (GraphType.Length <= 0) {
				throw (new Exception("Invalid \"Graph\""));
			}
			if (DataOption.TestValue("Layout")) {
				TheGraph.Layout = DataOption.GetString("Layout");
			}
			// The theme is checked before the graph type, so a bad theme throws even when the
			// graph type is also unknown; 0 changes only the base colour.
			switch (DataOption.GetInt32("Theme")) {
				case 1: // BW
					TheGraph.ColorOfMask = Color.FromArgb(255, 0, 255);
					TheGraph.BackdropFade(Color.White, Color.FromArgb(232, 232, 232));
					TheGraph.ColorOfLabel = Color.Black;
					TheGraph.ColorOfLegend = Color.Black;
					TheGraph.ColorOfTitle = Color.Black;
					TheGraph.ColorOfBase = Color.FromArgb(96, 255, 255);
					break;
				case 0: // Color
					TheGraph.ColorOfBase = Color.FromArgb(96, 255, 255);
					break;
				default:
					throw (new Exception("Invalid \"Theme\""));
			}
			Title = new string[1];
			Explanation = String.Empty;
			// Upper-casing makes the match case-insensitive, so "retire" and "Retire" both select
			// the retirement chart.
			switch (GraphType.ToUpper()) {
				case "COMPARE":
					Title[0] = "Paycheck Comparison";
					Explanation += "This graph illustrates the difference between your current paycheck and the " +
						"revised paycheck\r\n";
					// Every series spans columns 0 and 1 (current, then revised); the last three
					// add Graph.OptionStack, while take-home pay is added without it.
					TheGraph.DataAdd("Take-Home Pay", 0, 1, Color.FromArgb(0, 255, 0), 2);
					TheGraph.DataAdd("After-Tax", 0, 1, Color.FromArgb(255, 255, 0), 2, Graph.OptionStack);
					TheGraph.DataAdd("Withholding", 0, 1, Color.FromArgb(255, 0, 0), 2, Graph.OptionStack);
					TheGraph.DataAdd("Pre-Tax", 0, 1, Color.FromArgb(0, 0, 255), 2, Graph.OptionStack);
					TheGraph.SetValue("Take-Home Pay", 0, DataOut.GetDouble("CurrentNetPay"));
					TheGraph.SetValue("Take-Home Pay", 1, DataOut.GetDouble("NewNetPay"));
					TheGraph.SetValue("After-Tax", 0, DataOut.GetDouble("CurrentAfterTax"));
					TheGraph.SetValue("After-Tax", 1, DataOut.GetDouble("NewAfterTax"));
					TheGraph.SetValue("Withholding", 0, DataOut.GetDouble("CurrentWithholding"));
					TheGraph.SetValue("Withholding", 1, DataOut.GetDouble("NewWithholding"));
					TheGraph.SetValue("Pre-Tax", 0, DataOut.GetDouble("CurrentPreTax"));
					TheGraph.SetValue("Pre-Tax", 1, DataOut.GetDouble("NewPreTax"));
					TheGraph.ColumnAdd(0, "Current Paycheck");
					TheGraph.ColumnAdd(1, "Revised Paycheck");
					TheGraph.AutoRow();
					break;
				case "RETIRE":
					Title[0] = "Hypothetical Retirement Fund *";
					// The wait period only shapes text: 1 gives "1 year" and "Wait 1 Year", 3
					// gives "3 years" and "Wait 3 Years".
					int YearWait = DataIn.GetInt32("YearWait");
					string TextWaitYear, YearWaitLabel;
					if (YearWait == 1) {
						TextWaitYear = "1 year";
						YearWaitLabel = "Wait 1 Year";
					} else {
						TextWaitYear = YearWait.ToString() + " years";
						YearWaitLabel = "Wait " + YearWait.ToString() + " Years";
					}
					int YearAccumulate = DataIn.GetInt32("YearAccumulate");
					// The difference uses the last element, index YearAccumulate - 1; for 10 years
					// both fund arrays are read at index 9.
					string TextDiff = TextForm.SetDollar(DataOut.GetDecimal("RetFundNew", YearAccumulate - 1) - DataOut.GetDecimal("RetFundWait", YearAccumulate - 1), 0);
					string TextAccumulateYear;
					if (YearAccumulate == 1) {
						TextAccumulateYear = "1 year";
					} else {
						TextAccumulateYear = YearAccumulate.ToString() + " years";
					}
					Explanation += "This graph illustrates the impact additional contributions may have on your " +
						"retirement fund. *\r\n\r\n" +
						"Note that waiting " + TextWaitYear + " results in a difference of " + TextDiff + " after " +
						TextAccumulateYear + " of accumulation.\r\n\r\n\r\n" +
						"* This hypothetical fund example illustrates values that are not guaranteed. Actual results " +
						"may be more or less favorable than those shown. This purely hypothetical fund does not " +
						"represent any particular financial product, but is for illustration purposes only.";
					// Series columns run from 1 to YearAccumulate, while output arrays are
					// zero-based, hence the Current + 1 below.
					TheGraph.DataAdd("Current Paycheck", 1, YearAccumulate, Color.FromArgb(255, 0, 0), 1);
					// The wait label doubles as the series name, so the SetValue calls must pass
					// the same string.
					TheGraph.DataAdd(YearWaitLabel, 1, YearAccumulate, Color.FromArgb(0, 0, 255), 1);
					TheGraph.DataAdd("Revised Paycheck", 1, YearAccumulate, Color.FromArgb(0, 255, 0), 1);
					for (int Current = 0; Current < YearAccumulate; Current++) {
						TheGraph.SetValue("Current Paycheck", Current + 1, DataOut.GetDouble("RetFundCurrent", Current));
						TheGraph.SetValue(YearWaitLabel, Current + 1, DataOut.GetDouble("RetFundWait", Current));
						TheGraph.SetValue("Revised Paycheck", Current + 1, DataOut.GetDouble("RetFundNew", Current));
						// Only the first and last columns get labels: for 5 years they are "1",
						// "", "", "", "5"; with 1 year both checks yield "1".
						Labl = string.Empty;
						if (Current == 0) {
							Labl ="1";
						}
						if (Current == YearAccumulate - 1) {
							Labl =YearAccumulate.ToString();
						}
						TheGraph.ColumnAdd(Current + 1, Labl);
					}
					TheGraph.AutoRow();
					break;
				default:
					throw (new Exception("Invalid \"Graph\""));
			}
			// The title is a single-element line array, filled in by whichever chart was built.
			TheGraph.TitleText(Title, 0.05f);
			TheGraph.Description = Explanation;
		}
	}
}
