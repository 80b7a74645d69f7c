using System;
using System.Drawing;
using Library;

namespace Tax1040Graph
  {
  public class Tax1040Graph : BaseGraph
    {
    public Tax1040Graph()
      {
      // Copies the version, description and path from the assembly's info into the base graph's
      // fields.
      AssemblyInfo A = new AssemblyInfo();
      VNum = A.Version.ToString();
      Comment = A.Description;
      RPath = A.RPath;
      VNum = "1";
      }
    /// <summary>
    /// Resets the graph, applies layout and theme from DataOption, then builds the chart and its
    /// text for the graph named by the "Graph" option.
    /// </summary>
    public override void DoGraph( Packet DataPerson , Packet DataIn , Packet DataOut , Packet DataOption , Graph TheGraph )
      {
      TheGraph.Reset();
      TheGraph.TitleX = 0.50F;
      TheGraph.TitleY = 0.10F;
      TheGraph.LegendX = 0.85F;
      TheGraph.LegendY = 0.15F;

      string GraphName = DataOption.GetString("Graph").Trim();
      if ( GraphName.Length <= 0 )
        throw new Exception("Invalid \"Graph\"");

      if ( DataOption.TestValue("Layout") )
        TheGraph.Layout = DataOption.GetString("Layout");
      int Theme = DataOption.GetInt32("Theme");
      // Theme 1 sets a white-to-grey backdrop and black text, then jumps to case 0 for the shared
      // base colour; any value other than 0 or 1 throws.
      switch ( Theme )
        {
      case 1:
        TheGraph.ColorOfMask = Color.White;
        TheGraph.BackdropFade(Color.White,Color.FromArgb(232,232,232));
        TheGraph.ColorOfLabel = Color.Black;
        TheGraph.ColorOfLegend = Color.Black;
        TheGraph.ColorOfTitle = Color.Black;
        goto case 0;
      default:
        throw new Exception("Invalid \"Theme\"");
      case 0:
        TheGraph.ColorOfBase = Color.FromArgb(96,255,255);
        break;
        }
      string[] Title = new string[1] { String.Empty };
      string TheText = String.Empty;
      // Upper-casing makes the name match regardless of case, so "TaxBracket" is accepted.
      switch ( GraphName.ToUpper() )
        {
      case "TAXBRACKET":
        Title[0] = "Tax Bracket";
        TheText += "This graph illustrates how your federal income tax liability might be calculated based on an adjusted gross income of " + TextForm.SetDollar(DataIn.GetDecimal("AdjustedGross"),0) + ":\r\n";
        // Without a "Pct" array the chart gets only its column and the opening sentence.
        if ( DataOut.TestArray("Pct") )
          {
          // Tiers pick colours by index modulo six, so a seventh tier reuses green.
          Color[] C0 = new Color[] {
            Color.FromArgb(0,255,0) ,
            Color.FromArgb(0,0,255) ,
            Color.FromArgb(255,0,255) ,
            Color.FromArgb(255,0,0) ,
            Color.FromArgb(255,168,000) ,
            Color.FromArgb(255,255,0) ,
            };
          decimal TierAmount = 0M;
          int i1 = DataOut.SizeArray("Pct");
          for ( int x = 0 ; x < i1 ; x++ )
            {
            decimal T2 = DataOut.GetDecimal("Tier",x);
            decimal T3 = DataOut.GetDecimal("Pct",x);
            decimal Tax = DataOut.GetDecimal("Tax",x);
            string Pct = TextForm.SetPercent(T3,1);
            int Stk = 0;
            // The first tier is added plainly and every later tier with Graph.OptionStack, so each
            // tier's Tier amount sits on the one before it.
            if ( x > 0 )
              Stk = Graph.OptionStack;
            TheGraph.DataAdd(Pct,0,0,C0[x % C0.Length],2,Stk);
            TheGraph.SetValue(Pct,0,(Double)T2);
            // The running total labels the rows: tiers of 10000 and 30000 give rows at 10000 and
            // 40000.
            TierAmount += T2;
            TheGraph.RowAdd(Convert.ToDouble(TierAmount),TextForm.SetDollar(TierAmount,0));
            string T4 = "first";
            if ( x > 0 )
              T4 = "next";
            TheText += "\r\n" + TextForm.SetPercent(T3,1) + " of the " + T4 + " " + TextForm.SetDollar(T2,0) + " is " + TextForm.SetDollar(Tax,0) + ",";
            }
          // The closing total comes from "TaxBefore", not from adding up the tier Tax values.
          TheText += "\r\n\r\nfor a total of " + TextForm.SetDollar(DataOut.GetDecimal("TaxBefore"),0) + ".";
          }
        TheGraph.ColumnAdd(0,"Adjusted Gross Income");
        break;
      default:
        throw new Exception("Invalid \"Graph\"");
        }
      TheGraph.TitleText(Title,0.05F);
      TheGraph.Description = TheText;
      }
    }
  }
