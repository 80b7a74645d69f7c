/*
 * Fills an RTF paycheck-analysis template with client, agent, broker, input and calculated values,
 * then draws the result onto a shared Canvas. DoPrint pulls the template and optional logo and
 * watermark images out of resources into temp files. It registers token substitutions on a
 * Template, picks optional pages from DataOption, and renders graph bitmaps through a graph
 * plug-in. After DoLogic and DoSub, the layout is drawn on pages added after the canvas's existing
 * ones, and footers are stamped on the body pages. Temp files recorded in a list are deleted in a
 * finally block whether or not drawing succeeds.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Library;

namespace PaycheckPrint
{
	public class PaycheckPrint : BasePrint
	{
		/// <summary>
		/// Set once at the start of DoPrint and reused in the footer, so the date token and the
		/// footer agree.
		/// </summary>
		private string PropDate;
		/// <summary>
		/// Either the dotted version chain built in DoPrint or the whole StampOutput value; shown
		/// in the footer and the $ProposalVersion token.
		/// </summary>
		private string PropVersion;

		/// <summary>
		/// PageFrom is the first canvas page this print draws on, one past the page count before
		/// drawing. PageTo is the page count after drawing.
		/// </summary>
		private int PageFrom;
		private int PageTo;
		/// <summary>
		/// Leading and trailing pages that get no footer. PagePre counts the cover and disclosure
		/// pages; PagePost is reset to zero and is not raised in this class.
		/// </summary>
		private int PagePre;
		private int PagePost;

		// Constructor...
		public PaycheckPrint()
		{
			// VNum, Comment and RPath come from the assembly info, but the last assignment
			// replaces VNum with the literal "2".
			AssemblyInfo info=new AssemblyInfo();
			VNum=info.Version.ToString();
			Comment=info.Description;
			RPath=info.RPath;
			VNum="2";
		}

		/// <summary>
		/// Adds pages to C rather than clearing it. Throws when no optional page is enabled. Any
		/// exception still runs the finally block, so temp files are removed.
		/// </summary>
		public override void DoPrint(Packet DataPerson,Packet DataIn,Packet DataOut,Packet DataOption,Canvas C)
		{
			int loop;
			int rows;
			ArrayList tempfile=new ArrayList();

			// Setup what goes on the output file...
			PropDate=DateTime.Today.ToString("MMMM d, yyyy");

			// Get the Template...
			Template layout=new Template();
			// Markers the template text uses for conditional blocks, tables and entries; they must
			// match the syntax inside Paycheck.RTF.
			layout.LogicIf="$#if";
			layout.LogicElse="$#else";
			layout.LogicEnd="$#endif";
			layout.TableStart="$#table";
			layout.TableStop="$#endtable";
			layout.EntryStart="$#entry";
			layout.EntryStop="$#endentry";
		
			// Get the RTF Template...
			ResLoad loader=new ResLoad();
			// The path goes into tempfile so the finally block deletes the extracted template.
			string sname=System.IO.Path.GetTempFileName();
			loader.Extract(RPath+"PaycheckPrint.NETRes|Paycheck.RTF",sname);
			tempfile.Add(sname);
			try {
			TemplateInfo tinfo=layout.FileRead(sname);

			// Setup some stuff from loaded template...
			string r_vnum="";
			if (tinfo.Comments.TestValue("VNum")) {
				r_vnum="."+tinfo.Comments.GetString("VNum");
			}
			PropVersion=DataIn.GetString("Version")+"."+DataOut.GetString("Version")+"."+VNum+r_vnum;

			if (DataIn.TestValue("StampOutput")) {
				PropVersion=DataIn.GetString("StampOutput");
			}
			
			// Embedded logo...
			string gstring="";
			string fname=System.IO.Path.GetTempFileName();
			tempfile.Add(fname);
			// ExtractImage returns false instead of throwing, so the jpg is tried first, then the
			// gif, into the same file. If neither exists, gstring stays empty and $Logo is
			// replaced by nothing.
			if (ExtractImage(loader,"PaycheckPrint.NETRes|Logo.jpg",fname) || ExtractImage(loader,"PaycheckPrint.NETRes|Logo.gif",fname)) {
				Bitmap bm=new Bitmap(fname);
				int xis=bm.Size.Width;
				int yis=bm.Size.Height;
				// Width-to-height ratio, compared below with the 3 by 1 inch box (4320 by 1440
				// twips, 1440 twips per inch).
				float img_ratio=(float)xis/(float)yis;
				bm.Dispose();

				// Convert to twips and resize...
				int xo=4320;
				int yo=1440;
				float ratio=(float)xo/(float)yo;
				int xosize=0;
				int yosize=0;
				// Fits the image inside the box while keeping its shape. A 600x100 image (ratio 6
				// > 3) becomes 4320 wide and 4320*100/600 = 720 high. A 300x300 image (ratio 1)
				// becomes 1440 by 1440. Multiplying before dividing keeps integer precision.
				if (img_ratio>ratio) {
					xosize=xo;
					yosize=xo*yis/xis;
				} else {
					xosize=yo*xis/yis;
					yosize=yo;
				}

				// Canvas image directive. The braces are escaped, and backslashes in the escaped
				// path are doubled so they survive template substitution.
				gstring="\\{Image,0,0,"+xosize.ToString()+","+yosize.ToString()+","+CanvasEscape.Out(fname).Replace(@"\",@"\\")+",True\\}";
			}
			layout.SubToken("$Logo",gstring);

			// Embedded watermark...
			string w_gstring="";
			string w_fname=System.IO.Path.GetTempFileName();
			tempfile.Add(w_fname);
			if (ExtractImage(loader,"PaycheckPrint.NETRes|Watermark.jpg",w_fname) || ExtractImage(loader,"PaycheckPrint.NETRes|Watermark.gif",w_fname)) {
				Bitmap w_bm=new Bitmap(w_fname);
				int w_xis=w_bm.Size.Width;
				int w_yis=w_bm.Size.Height;
				float w_img_ratio=(float)w_xis/(float)w_yis;
				w_bm.Dispose();

				// Convert to twips and resize...
				int w_xo=Convert.ToInt32(6.5*1440);
				int w_yo=9*1440;
				float w_ratio=(float)w_xo/(float)w_yo;
				int w_xosize=0;
				int w_yosize=0;
				// Same fitting rule as the logo. An 800x600 image (ratio 1.33 > 0.72) becomes 9360
				// wide and 9360*600/800 = 7020 high.
				if (w_img_ratio>w_ratio) {
					w_xosize=w_xo;
					w_yosize=w_xo*w_yis/w_xis;
				} else {
					w_xosize=w_yo*w_xis/w_yis;
					w_yosize=w_yo;
				}

				w_gstring="\\{Image,0,0,"+w_xosize.ToString()+","+w_yosize.ToString()+","+CanvasEscape.Out(w_fname).Replace(@"\",@"\\")+",True\\}";
			}
			layout.SubToken("$Watermark",w_gstring);

			// Proposal information...
			layout.SubToken("$ProposalDate",PropDate);
			layout.SubToken("$ProposalVersion",PropVersion);

			// Client name...
			layout.SubToken("$CNameFirst",DataPerson.GetString("ClientNameFirst"));
			layout.SubToken("$CNameMiddle",DataPerson.GetString("ClientNameMiddle"));
			layout.SubToken("$CNameLast",DataPerson.GetString("ClientNameLast"));
			layout.SubToken("$ClientName",DataPerson.GetString("ClientName"));

			// Client address...
			Conditional(layout,"$CAddress",DataPerson.GetString("ClientAddress"));
			Conditional(layout,"$CCity",DataPerson.GetString("ClientCity"));
			layout.SubToken("$CStateCode",DataPerson.GetString("ClientStateCode"));
			layout.SubToken("$CStateName",DataPerson.GetString("ClientStateName"));
			Conditional(layout,"$CZip",DataPerson.GetString("ClientZip"));
			// The locale string is built from the raw city, state and zip, e.g. "Austin", "TX",
			// "78701" gives "Austin, TX  78701".
			Conditional(layout,"$CLocale",GetLocale(
				DataPerson.GetString("ClientCity"),
				DataPerson.GetString("ClientStateCode"),
				DataPerson.GetString("ClientZip")));

			// Client Personal...
			layout.SubToken("$CDOB",DataPerson.GetDateTime("ClientDOB").ToString("MMMM d, yyyy"));
			layout.SubToken("$CAge",DataPerson.GetInt32("ClientAge").ToString());
			// Only 0 maps to "Male"; every other value, including unexpected codes, prints
			// "Female".
			if (DataPerson.GetInt32("ClientSex")==0) {
				layout.SubToken("$CSex","Male");
			} else {
				layout.SubToken("$CSex","Female");
			}

			// Agent name...
			layout.SubToken("$ANameFirst",DataPerson.GetString("AgentNameFirst"));
			layout.SubToken("$ANameMiddle",DataPerson.GetString("AgentNameMiddle"));
			layout.SubToken("$ANameLast",DataPerson.GetString("AgentNameLast"));
			layout.SubToken("$AName",DataPerson.GetString("AgentName"));

			// Agent address...
			Conditional(layout,"$AAgency",DataPerson.GetString("AgentAgency"));
			Conditional(layout,"$AAddress",DataPerson.GetString("AgentAddress"));
			Conditional(layout,"$ACity",DataPerson.GetString("AgentCity"));
			layout.SubToken("$AStateCode",DataPerson.GetString("AgentStateCode"));
			layout.SubToken("$AStateName",DataPerson.GetString("AgentStateName"));
			Conditional(layout,"$AZip",DataPerson.GetString("AgentZip"));
			Conditional(layout,"$ALocale",GetLocale(
				DataPerson.GetString("AgentCity"),
				DataPerson.GetString("AgentStateCode"),
				DataPerson.GetString("AgentZip")));
			Conditional(layout,"$APhone",DataPerson.GetString("AgentPhone"));
			Conditional(layout,"$AEMail",DataPerson.GetString("AgentEmail"));
			string ALicense=DataPerson.GetString("AgentLicense");
			// The "License: " prefix is added only when the license has non-blank text; otherwise
			// $ALicense is left untouched.
			if (ALicense.Trim().Length>0) {
				layout.SubToken("$ALicense","License: "+ALicense);
			}

			// Broker address...
			layout.SubToken("$BName",DataPerson.GetString("BrokerName"));
			layout.SubToken("$BAddress",DataPerson.GetString("BrokerAddress"));
			layout.SubToken("$BCity",DataPerson.GetString("BrokerCity"));
			layout.SubToken("$BStateCode",DataPerson.GetString("BrokerStateCode"));
			layout.SubToken("$BStateName",DataPerson.GetString("BrokerStateName"));
			layout.SubToken("$BZip",DataPerson.GetString("BrokerZip"));
			layout.SubToken("$BLocale",
				GetLocale(DataPerson.GetString("BrokerCity"),
				DataPerson.GetString("BrokerStateCode"),
				DataPerson.GetString("BrokerZip")));
			layout.SubToken("$BAddressLine",
				GetAddressLine(DataPerson.GetString("BrokerAddress"),
				GetLocale(DataPerson.GetString("BrokerCity"),
				DataPerson.GetString("BrokerStateCode"),
				DataPerson.GetString("BrokerZip"))));
			layout.SubToken("$BPhone",DataPerson.GetString("BrokerPhone"));

			// Calculations for input...
			layout.SubToken("$GrossPaycheck",TextForm.SetDollar(DataIn.GetDecimal("GrossPaycheck"),2));
			layout.SubToken("$PaychecksPerYear",TextForm.SetInteger(DataIn.GetInt32("PaychecksPerYear")));
			layout.SubToken("$PreEmployeeAmt",TextForm.SetDollar(DataIn.GetDecimal("PreEmployeeAmt"),2));
			layout.SubToken("$PreDBPlan",TextForm.SetDollar(DataIn.GetDecimal("PreDBPlan"),2));
			layout.SubToken("$PreLife",TextForm.SetDollar(DataIn.GetDecimal("PreLife"),2));
			layout.SubToken("$PreHealth",TextForm.SetDollar(DataIn.GetDecimal("PreHealth"),2));
			layout.SubToken("$PreOther",TextForm.SetDollar(DataIn.GetDecimal("PreOther"),2));
			layout.SubToken("$PreEmployerAmt",TextForm.SetDollar(DataIn.GetDecimal("PreEmployerAmt"),2));
			layout.SubToken("$AfterSavings",TextForm.SetDollar(DataIn.GetDecimal("AfterSavings"),2));
			layout.SubToken("$AfterUnion",TextForm.SetDollar(DataIn.GetDecimal("AfterUnion"),2));
			layout.SubToken("$AfterDBPlan",TextForm.SetDollar(DataIn.GetDecimal("AfterDBPlan"),2));
			layout.SubToken("$AfterLife",TextForm.SetDollar(DataIn.GetDecimal("AfterLife"),2));
			layout.SubToken("$AfterHealth",TextForm.SetDollar(DataIn.GetDecimal("AfterHealth"),2));
			layout.SubToken("$AfterOther",TextForm.SetDollar(DataIn.GetDecimal("AfterOther"),2));
			layout.SubToken("$FederalStatus",DataIn.GetString("FederalStatus"));
			layout.SubToken("$FederalExempt",TextForm.SetInteger(DataIn.GetInt32("FederalExempt")));
			layout.SubToken("$FederalAdd",TextForm.SetDollar(DataIn.GetDecimal("FederalAdd"),2));
			layout.SubToken("$StateStatus",DataIn.GetString("StateStatus"));
			layout.SubToken("$StateExempt",TextForm.SetInteger(DataIn.GetInt32("StateExempt")));
			layout.SubToken("$StateAdd",TextForm.SetDollar(DataIn.GetDecimal("StateAdd"),2));
			layout.SubToken("$WithFederal",TextForm.SetDollar(DataIn.GetDecimal("WithFederal"),2));
			layout.SubToken("$WithState",TextForm.SetDollar(DataIn.GetDecimal("WithState"),2));
			layout.SubToken("$FICASS",TextForm.SetDollar(DataIn.GetDecimal("FICASS"),2));
			layout.SubToken("$FICAMedicare",TextForm.SetDollar(DataIn.GetDecimal("FICAMedicare"),2));
			layout.SubToken("$NewEmployeeAmt",TextForm.SetDollar(DataIn.GetDecimal("NewEmployeeAmt"),2));
			layout.SubToken("$NewEmployerAmt",TextForm.SetDollar(DataIn.GetDecimal("NewEmployerAmt"),2));
			layout.SubToken("$NewSavings",TextForm.SetDollar(DataIn.GetDecimal("NewSavings"),2));
			layout.SubToken("$RetFundValue",TextForm.SetDollar(DataIn.GetDecimal("RetFundValue"),2));
			layout.SubToken("$RetFundRoR",TextForm.SetPercent(DataIn.GetDecimal("RetFundRoR"),2));
			layout.SubToken("$YearAccumulate",TextForm.SetInteger(DataIn.GetInt32("YearAccumulate")));
			layout.SubToken("$YearWait",TextForm.SetInteger(DataIn.GetInt32("YearWait")));

			// Calculations for output...
			layout.SubToken("$AnnDepositTSA",TextForm.SetDollar(DataOut.GetDecimal("AnnDepositTSA"),0));
			layout.SubToken("$AnnDepositTaxed",TextForm.SetDollar(DataOut.GetDecimal("AnnDepositTaxed"),0));
			layout.SubToken("$AnnDepositDiff",TextForm.SetDollar(DataOut.GetDecimal("AnnDepositDiff"),0));
			layout.SubToken("$AccumTSA",TextForm.SetDollar(DataOut.GetDecimal("AccumTSA"),0));
			layout.SubToken("$AccumTaxed",TextForm.SetDollar(DataOut.GetDecimal("AccumTaxed"),0));
			layout.SubToken("$AccumDiff",TextForm.SetDollar(DataOut.GetDecimal("AccumDiff"),0));
			// TaxBracket is scaled by 100 before percent formatting, so 0.25 prints as 25 with no
			// decimals. The token name here has no "$" prefix.
			layout.SubToken("TB",TextForm.SetPercent(DataOut.GetDecimal("TaxBracket")*100,0));
			layout.SubToken("$Cost2Wait1",TextForm.SetDollar(DataOut.GetDecimal("Cost2Wait1"),0));
			layout.SubToken("$Cost2Wait5",TextForm.SetDollar(DataOut.GetDecimal("Cost2Wait5"),0));
			layout.SubToken("$PreTaxBefore",TextForm.SetDollar(DataOut.GetDecimal("CurrentPreTax"),2));
			layout.SubToken("$PreTaxAfter",TextForm.SetDollar(DataOut.GetDecimal("NewPreTax"),2));
			layout.SubToken("$WithBefore",TextForm.SetDollar(DataOut.GetDecimal("CurrentWithholding"),2));
			layout.SubToken("$WithAfter",TextForm.SetDollar(DataOut.GetDecimal("NewWithholding"),2));
			layout.SubToken("$AfterBefore",TextForm.SetDollar(DataOut.GetDecimal("CurrentAfterTax"),2));
			layout.SubToken("$AfterAfter",TextForm.SetDollar(DataOut.GetDecimal("NewAfterTax"),2));
			layout.SubToken("$DeltaEmployeeAmt",TextForm.SetDollar(DataOut.GetDecimal("DeltaEmployeeAmt"),2));
			layout.SubToken("$DeltaEmployerAmt",TextForm.SetDollar(DataOut.GetDecimal("DeltaEmployerAmt"),2));
			layout.SubToken("$DeltaSavings",TextForm.SetDollar(DataOut.GetDecimal("DeltaSavings"),2));
			layout.SubToken("$CurrentPreTax",TextForm.SetDollar(DataOut.GetDecimal("CurrentPreTax"),2));
			layout.SubToken("$CurrentTaxablePay",TextForm.SetDollar(DataOut.GetDecimal("CurrentTaxablePay"),2));
			layout.SubToken("$CurrentWithholding",TextForm.SetDollar(DataOut.GetDecimal("CurrentWithholding"),2));
			layout.SubToken("$CurrentAfterTax",TextForm.SetDollar(DataOut.GetDecimal("CurrentAfterTax"),2));
			layout.SubToken("$CurrentNetPay",TextForm.SetDollar(DataOut.GetDecimal("CurrentNetPay"),2));
			layout.SubToken("$NewPreTax",TextForm.SetDollar(DataOut.GetDecimal("NewPreTax"),2));
			layout.SubToken("$NewTaxablePay",TextForm.SetDollar(DataOut.GetDecimal("NewTaxablePay"),2));
			layout.SubToken("$NewWithholding",TextForm.SetDollar(DataOut.GetDecimal("NewWithholding"),2));
			layout.SubToken("$NewAfterTax",TextForm.SetDollar(DataOut.GetDecimal("NewAfterTax"),2));
			layout.SubToken("$NewNetPay",TextForm.SetDollar(DataOut.GetDecimal("NewNetPay"),2));
			layout.SubToken("$DeltaTaxablePay",TextForm.SetDollar(DataOut.GetDecimal("DeltaTaxablePay"),2));
			layout.SubToken("$DeltaNetPay",TextForm.SetDollar(DataOut.GetDecimal("DeltaNetPay"),2));
			layout.SubToken("$NewFederal",TextForm.SetDollar(DataOut.GetDecimal("NewFederal"),2));
			layout.SubToken("$NewState",TextForm.SetDollar(DataOut.GetDecimal("NewState"),2));
			layout.SubToken("$DeltaFederal",TextForm.SetDollar(DataOut.GetDecimal("DeltaFederal"),2));
			layout.SubToken("$DeltaState",TextForm.SetDollar(DataOut.GetDecimal("DeltaState"),2));
			layout.SubToken("$CurrentDeposit",TextForm.SetDollar(DataOut.GetDecimal("CurrentDeposit"),2));
			layout.SubToken("$NewDeposit",TextForm.SetDollar(DataOut.GetDecimal("NewDeposit"),2));
			layout.SubToken("$DeltaDeposit",TextForm.SetDollar(DataOut.GetDecimal("DeltaDeposit"),2));

			// The retirement-fund series are read at index YN-1, the last year of accumulation;
			// YearAccumulate 10 reads element 9.
			int YN=DataIn.GetInt32("YearAccumulate");
			layout.SubToken("YN",YN.ToString());
			layout.SubToken("$RetFundCurrent",TextForm.SetDollar(DataOut.GetDecimal("RetFundCurrent",YN-1),2));
			layout.SubToken("$RetFundNew",TextForm.SetDollar(DataOut.GetDecimal("RetFundNew",YN-1),2));
			layout.SubToken("$CostOfNoChange",TextForm.SetDollar(DataOut.GetDecimal("CostOfNoChange"),0));
			layout.SubToken("$CostOfWait1",TextForm.SetDollar(DataOut.GetDecimal("CostOfWait1"),0));
			layout.SubToken("$CostOfWait5",TextForm.SetDollar(DataOut.GetDecimal("CostOfWait5"),0));

			// Optional Pages...
			bool has_page=false;
			// Reset on every call because these fields live on the instance and feed the footer
			// range below.
			PagePre=0;
			PagePost=0;

			// PageCover...
			if (DataOption.GetInt32("PageCover")==1) {
				has_page=true;
				layout.SubToken("$PageCover","");
				PagePre++;
			}

			// PageDisclosure...
			if (DataOption.GetInt32("PageDisclosure")==1) {
				has_page=true;
				layout.SubToken("$PageDisclosure","");
				// The disclosure variant depends on whether a broker name is present. An empty
				// name selects the default disclosure.
				if (DataPerson.GetString("BrokerName").Length>0) {
					layout.SubToken("$DiscloseBroker","");
				} else {
					layout.SubToken("$DiscloseDefault","");
				}
				PagePre++;
			}

			// PageOverview...
			if (DataOption.GetInt32("PageOverview")==1) {
				has_page=true;
				layout.SubToken("$PageOverview","");
			}

			// PageComparison...
			if (DataOption.GetInt32("PageComparison")==1) {
				has_page=true;
				layout.SubToken("$PageComparison","");
			}

			// PageGraph...
			if (DataOption.GetInt32("PageGraph")==1) {
				int graph_loop;
				int graph_rows;

				// GraphList is comma separated; "A,B" yields two graphs, each filling
				// $GraphFileA/$GraphTextA and $GraphFileB/$GraphTextB. An empty list adds no graph
				// page even when the option is on.
				string glist=DataOut.GetString("GraphList");
				if (glist.Length>0) {
					string[] row=glist.Split(new Char[]{','});
					graph_rows=row.Length;
					for (graph_loop=0;graph_loop<graph_rows;graph_loop++) {
						Graph graph=new Graph();
						Packet option=new Packet();
						option["Graph"]=row[graph_loop];
						// Each graph can take its own layout from DataOption under "Layout" plus
						// the graph name; the theme is always 1.
						if (DataOption.TestValue("Layout"+row[graph_loop])) {
							option["Layout"]=DataOption.GetString("Layout"+row[graph_loop]);
						}
						option["Theme"]=1;
						BaseGraphLoad.Invoke(RPath,"PaycheckGraph",DataPerson,DataIn,DataOut,option,graph);
	
						string grfname=System.IO.Path.GetTempFileName();
						tempfile.Add(grfname);
						// Each graph is drawn at 480x360 pixels and saved as a BMP temp file,
						// which is recorded for deletion.
						Bitmap ngraph=graph.Draw(480,360);
						ngraph.Save(grfname,ImageFormat.Bmp);
						ngraph.Dispose();
						layout.SubToken("$GraphFile"+row[graph_loop],CanvasEscape.Out(grfname).Replace(@"\",@"\\"));
						// CRLF line breaks in the description become RTF paragraph breaks.
						layout.SubToken("$GraphText"+row[graph_loop],graph.Description.Replace("\r\n","\\par "));
					}

					has_page=true;
					layout.SubToken("$PageGraph","");
				}
			}

			// Stops before any drawing if no page was enabled, or if the graph page was the only
			// option and GraphList was empty.
			if (!has_page) {
				throw(new Exception("Empty output (\"Page...\" indicators all off)"));
			}

			// Setup the canvas...
			layout.SubToken("$FilePath",CanvasEscape.Out(RPath).Replace(@"\",@"\\"));

			// Final preparation work...
			layout.DoLogic();
			layout.DoSub();

			// Put into the canvas and setup the cursors...
			PageFrom=C.PageTotal;
			// Output starts on the page after any existing canvas content, using the page size
			// read from the template.
			PageFrom++;
			C.PageNumber=PageFrom;
			C.SetPageSize(PageFrom,new Size(tinfo.PageXSize,tinfo.PageYSize));
			C.MarginTop=1*1440;
			C.MarginBottom=1*1440;
			C.MarginLeft=1*1440;
			C.MarginRight=1*1440;
			C.MarginIndent=0;

			// To canvas...
			layout.ToCanvas(C);
			// PageTo is the page count after drawing, so PageFrom..PageTo is exactly what this
			// print added.
			PageTo=C.PageTotal;

			// Fixed the footer for every page...
			C.MarginTop=0*1440;
			C.MarginBottom=0*1440;
			C.FontName="Arial";
			C.FontSize=8;
			// Counts the footered pages. With PageFrom 1, PageTo 6, PagePre 2 and PagePost 0:
			// 6-0-3+1 = 4 pages, numbered 3 to 6 and labelled "Page 1 of 4" through "Page 4 of 4".
			rows=PageTo-PagePost-(PageFrom+PagePre)+1;
			for (loop=0;loop<rows;loop++) {
				C.PageNumber=(PageFrom+PagePre)+loop;

				// Footer things...
				C.FontSize=6;
				C.FontBold=false;
				C.FontItalic=false;

				// First one...
				C.CursorY=Convert.ToInt32(10.25*1440);
				C.Justify=CanvasAlign.Left;
				C.PutText("Printed "+PropDate);
				C.NewParagraph();

				// Second one...
				C.CursorY=Convert.ToInt32(10.25*1440);
				C.Justify=CanvasAlign.Center;
				C.PutText("Page "+(loop+1).ToString()+" of "+rows.ToString());
				C.NewParagraph();

				// Third one...
				C.CursorY=Convert.ToInt32(10.25*1440);
				C.Justify=CanvasAlign.Right;
				C.PutText("Paycheck Analysis "+PropVersion);
				C.NewParagraph();
				C.PutText("Copyright "+DateTime.Today.Year.ToString()+", TelnoVio, Inc. All rights reserved.");
				C.NewParagraph();
			}

			} finally {
			// clean-ups...
			rows=tempfile.Count;
			for (loop=0;loop<rows;loop++) {
				File.Delete((string)tempfile[loop]);
			}
			}
		}

		/// <summary>
		/// Catches any extraction exception and reports it as false, so callers can try another
		/// file name.
		/// </summary>
		private bool ExtractImage(ResLoad loader,string sname,string tname)
		{
			bool hstat=false;
			try {
				loader.Extract(RPath+sname,tname);
				hstat=true;
			} catch {
			}
			return hstat;
		}

		/// <summary>
		/// Joins address and locale with ", " only when both are present. "12 Main St" and
		/// "Springfield, IL  62701" give "12 Main St, Springfield, IL  62701"; an empty address
		/// gives the locale alone.
		/// </summary>
		private string GetAddressLine(string d_address,string d_locale)
		{
			string line="";
			line+=d_address;
			if (d_locale.Length>0) {
				if (line.Length>0) {
					line+=", ";
				}
				line+=d_locale;
			}
			return line;
		}

		/// <summary>
		/// An empty city gives an empty result whatever the state and zip are. The zip is separated
		/// by two spaces, e.g. "Austin", "TX", "" gives "Austin, TX".
		/// </summary>
		private string GetLocale(string d_city,string d_state,string d_zip)
		{
			string locale="";
			if (d_city.Length>0) {
				locale=locale+d_city+", "+d_state;
				if (d_zip.Length>0) {
					locale=locale+"  "+d_zip;
				}
			}
			return locale;
		}

		/// <summary>
		/// Whitespace-only values count as blank, so the token stays in the template instead of
		/// being replaced.
		/// </summary>
		private void Conditional(Template layout,string tkey,string tdata)
		{
			if (tdata.Trim().Length!=0) {
				layout.SubToken(tkey,tdata);
			}
		}
	}
}
