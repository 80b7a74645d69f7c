/*
 * Builds a retirement income chart into a supplied Graph. The constructor fills version,
 * description and path from assembly info. DoGraph resets the graph, applies the colour theme
 * named by the "Theme" option, then checks the "Graph" option. For "RetIncome" it adds stacked
 * series by age, fills them from per-age arrays in DataOut, and sets the title, axes and help
 * text. Any other Graph or Theme value throws.
 */
using System;
using System.Drawing;
using Library;


namespace SybeVex {
	public class SybeVex:BaseGraph {

		/// <summary>
		/// Half-open age range set by DoGraph from DataOut's "Age" array.
		/// </summary>
		private int AgeStart;
		private int AgeStop;

		public SybeVex() {

			AssemblyInfo Assembly=new AssemblyInfo();
			VNum=Assembly.Version.ToString();
			Comment=Assembly.Description;
			RPath=Assembly.RPath;

			// VNum ends up as "1", replacing the assembly version assigned above.
			VNum="1";

		}

		public override void DoGraph(Packet DataPerson,Packet DataIn,Packet DataOut,Packet DataOption,Graph TheGraph) {

			int i;
			string[] Title;
			string HelpText;

			TheGraph.Reset();

			TheGraph.TitleX=0.50F;
			TheGraph.TitleY=0.10F;
			TheGraph.LegendX=0.85F;
			TheGraph.LegendY=0.15F;

			string Graph=DataOption.GetString("Graph").Trim();
			// A missing or whitespace-only option trims to empty and throws here.
			if(Graph.Length<=0)throw new Exception("Invalid \"Graph\"");
			if(DataOption.TestValue("Layout"))TheGraph.Layout=DataOption.GetString("Layout");

			// Theme 0 sets only the base colour; 1 also sets mask, backdrop and text colours; any
			// other value throws.
			int Theme=DataOption.GetInt32("Theme");

			switch(Theme) {

				case 1 :
					TheGraph.ColorOfMask=Color.FromArgb(255,0,255);
					TheGraph.BackdropFade(Color.White,Color.FromArgb(232,232,232));
					TheGraph.ColorOfLabel=Color.Black;
					TheGraph.ColorOfLegend=Color.Black;
					TheGraph.ColorOfTitle=Color.Black;
					TheGraph.ColorOfBase=Color.FromArgb(96,255,255);
					break;
				case 0 :
					TheGraph.ColorOfBase=Color.FromArgb(96,255,255);
					break;
				default :
					throw new Exception("Invalid \"Theme\"");
			}


			Title=new string[1];

			HelpText=string.Empty;

			switch(Graph.ToUpper()) {

			/*------------------------------------------------------------------------	
			 * Graph=RetIncome
			 * 
			 * Age
			 * 
			 * SS
			 * Other
			 * DALRATRA
			 * DC
			 * GAP
			 */
				case "RETINCOME" :

					Title[0]="Retirement Income Detail";

					AgeStart=DataOut.GetInt32("Age",0);
					// With Age[0]=65 and 30 entries, AgeStart=65 and AgeStop=95, and i-AgeStart
					// maps each age to array index 0..29.
					AgeStop=AgeStart+DataOut.SizeArray("Age");

					// Social Security and Other series are added only if some year is positive, so
					// all-zero sources get no legend entry.
					bool SS=false;
					for(i=AgeStart;i<AgeStop;i++) {
						if(DataOut.GetDouble("SS",i-AgeStart)>0) {
							SS=true;
							break;
						}
					}
					bool OTHER=false;
					for(i=AgeStart;i<AgeStop;i++) {
						if(DataOut.GetDouble("Other",i-AgeStart)>0) {
							OTHER=true;
							break;
						}
					}
					
					// Points span AgeStart+1 to AgeStop, so each value is plotted one age later:
					// index 0 (age 65) fills point 66.
					TheGraph.DataAdd("Retirement Plan",AgeStart+1,AgeStop,Color.FromArgb(96,255,96),1);
					if(SS)
						TheGraph.DataAdd("Social Security",AgeStart+1,AgeStop,Color.FromArgb(255,255,96),1,Library.Graph.OptionStack);
					if(OTHER)
						TheGraph.DataAdd("Other Assets",AgeStart+1,AgeStop,Color.FromArgb(136,0,136),1,Library.Graph.OptionStack);
					TheGraph.DataAdd("TSA Plan",AgeStart+1,AgeStop,Color.FromArgb(96,96,255),1,Library.Graph.OptionStack);
					TheGraph.DataAdd("Total Shortage",AgeStart+1,AgeStop,Color.FromArgb(255,96,96),1,Library.Graph.OptionStack);

					for(i=AgeStart;i<AgeStop;i++) {
						TheGraph.SetValue("Retirement Plan",i+1,DataOut.GetDouble("DALRATRA",i-AgeStart));
						if(SS)TheGraph.SetValue("Social Security",i+1,DataOut.GetDouble("SS",i-AgeStart));
						if(OTHER)TheGraph.SetValue("Other Assets",i+1,DataOut.GetDouble("Other",i-AgeStart));
						TheGraph.SetValue("TSA Plan",i+1,DataOut.GetDouble("DC",i-AgeStart));
						TheGraph.SetValue("Total Shortage",i+1,DataOut.GetDouble("GAP",i-AgeStart));
					}
					
					HelpText+="This graph illustrates a summary of your retirement income "+
							  "sources and any shortages that may occur.";

					break;

				default :
					throw new Exception("Invalid \"Graph\"");
			}

			TheGraph.TitleText(Title,0.050f);
			TheGraph.AutoColumn();
			TheGraph.AutoRow();
			TheGraph.Description=HelpText;

			return;

		}

	}

}
