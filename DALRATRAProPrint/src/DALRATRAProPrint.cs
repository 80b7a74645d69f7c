/*
 * Builds a printed retirement report by filling an RTF template taken from embedded resources with
 * person data, inputs and computed outputs, then rendering it onto a Canvas with footers on each
 * body page. DoPrint runs the whole path. It extracts the template, logo and watermark to temp
 * files and substitutes text tokens and visibility flags. It can also draw a graph, then resolves
 * the template logic, builds the yearly ledger table and stamps footers. The private helpers
 * handle image extraction that may fail, the date-of-birth fallback and joining address parts.
 * Every temp file is recorded in one list and deleted in a finally block, whether or not printing
 * succeeds.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Library;

namespace DALRATRAProPrint
{
	/// <summary>
	/// Library for generating retirement report from retirement system and TSA program.
	/// </summary>

	public class DALRATRAProPrint : Library.BasePrint
	{
		/// <summary>
		/// Today's date as long text, set at the start of each DoPrint and reused in every footer.
		/// </summary>
		private string PropDate;
		/// <summary>
		/// Version text printed in the footer: VNum, unless DataIn supplies StampOutput.
		/// </summary>
		private string PropVersion;
		/// <summary>
		/// First ledger age, taken from the first "Age" output entry; AgeStop is exclusive.
		/// </summary>
		private int		AgeStart;
		private int		AgeStop;
		/// <summary>
		/// First and last canvas page written by this report, used to work out footer pagination.
		/// </summary>
		private int		PageFrom;
		private int		PageTo;
		/// <summary>
		/// Pages at the front and back that get no footer. PagePre counts the cover and disclosure
		/// pages; PagePost is reset to 0 and not raised here.
		/// </summary>
		private int		PagePre;
		private int		PagePost;

		/// <summary>
		/// Reads version, description and resource path from AssemblyInfo; RPath is prefixed to
		/// every resource name extracted later.
		/// </summary>
		public DALRATRAProPrint() : base()
		{
			Library.AssemblyInfo asmbfo = new Library.AssemblyInfo();
			//// VNum.
			this.VNum = asmbfo.Version.ToString();
			//// Comment
			this.Comment = asmbfo.Description;
			//// Path.
			this.RPath = asmbfo.RPath;

			// This fixed string replaces the assembly version read above, so footers show it
			// unless StampOutput overrides it.
			VNum = "2007.1.0";
		}

      /// <summary>
      /// Printer engine.
      /// </summary>
      /// <param name="DataPerson">     Counterparty informatation</param>
      /// <param name="DataIn">        Person's input</param>
      /// <param name="DataOut">       Person's output</param>
      /// <param name="DataOption">    Optional Options to use in print-out</param>
      /// <param name="C">              Canvas for print-out</param>
		public override void DoPrint(Library.Packet DataPerson, Library.Packet DataIn, Library.Packet DataOut, Library.Packet DataOption, Library.Canvas C)
		{
			// Each temp file path is added here as soon as it is created, so the finally block can
			// delete it even if a later step throws.
			ArrayList ArrayTemp = new ArrayList();
			try
			{

			// Reset on every call because the fields outlive a single DoPrint on the same
			// instance.
			PagePre = 0;
			PagePost	= 0;

			PropDate = System.DateTime.Today.ToString("MMMM d, yyyy");

			// Number formats.
			NumberFormatInfo d0		= new NumberFormatInfo();	//  0.
			// A new NumberFormatInfo carries invariant defaults, so "n" output uses comma grouping
			// and a period whatever the machine culture; with d0, 1234567.891 prints as
			// "1,234,568".
			d0.NumberDecimalDigits	= 0;
			NumberFormatInfo d1		= new NumberFormatInfo();	//  1.
			d1.NumberDecimalDigits	= 1;
			NumberFormatInfo d2		= new NumberFormatInfo();	//  2.
			d2.NumberDecimalDigits	= 2;
			NumberFormatInfo d3		= new NumberFormatInfo();	//  3.
			d3.NumberDecimalDigits	= 3;
			NumberFormatInfo d4		= new NumberFormatInfo();	//  4.
			d4.NumberDecimalDigits	= 4;


			// The template.
			Template layout = new Library.Template();	// The Template.
			// Directive markers that the template text uses for conditionals, tables and table
			// entries.
			layout.LogicIf			= "$#if";			// Statement If.
			layout.LogicElse		= "$#else";			// Statement Else.
			layout.LogicEnd			= "$#endif";		// Statement Endif.
			layout.TableStart		= "$#table";		// Table Start.
			layout.TableStop		= "$#endtable";	// Table Stop.
			layout.EntryStart		= "$#entry";		// Entry Start.
			layout.EntryStop		= "$#endentry";	// Entry Stop.

			// Resource helper.
			Library.ResLoad loader = new Library.ResLoad();

			// Control Template.
			string ftemp = Path.GetTempFileName();							// The Template.
			// Unlike the images, this extraction is not wrapped in ExtractImage, so any exception
			// it raises ends DoPrint after the temp cleanup.
			loader.Extract(RPath + "DALRATRAProPrint.NETRes|DALRATRA.RTF", ftemp);	// Found in co-compiled resource.
			ArrayTemp.Add(ftemp);
			// The returned info supplies the page size used when the canvas page is set up, plus
			// the template's comment values.
			TemplateInfo info = layout.FileRead(ftemp);						// Read the template file into a buffer.

			// Attach the version number to the template indentifier.
			string RevNum = string.Empty;
			if (info.Comments.TestValue("VNum")) RevNum = "." + info.Comments.GetString("VNum");
			PropVersion = VNum;

			// Any input/replacement version stamp.
			if (DataIn.TestValue("StampOutput"))
			{
				// A caller-supplied stamp replaces the version text in the footer.
				PropVersion = DataIn.GetString("StampOutput");
			}


			// Insert the Logo.
			string s_logo = string.Empty;
			// The temp file is registered before extraction so it is deleted even if no logo
			// resource exists.
			string fl	= Path.GetTempFileName();
			ArrayTemp.Add(fl);
			// JPG is tried first, and GIF only if that extraction throws. If both fail, s_logo
			// stays empty and $Logo is substituted with nothing.
			if(ExtractImage(loader,"DALRATRAProPrint.NETRes|Logo.jpg",fl) || ExtractImage(loader,"DALRATRAProPrint.NETRes|Logo.gif",fl))
			{

				Bitmap img = new Bitmap(fl);
				int x_diml = img.Size.Width;
				int y_diml = img.Size.Height;
				// The image aspect ratio is compared with the box's ratio to pick which side
				// limits the scaled size.
				float AspectL = (float)x_diml / (float)y_diml;
				img.Dispose();

				// Limits are in twips (1440 per inch), giving a 3 by 1 inch box with an aspect of
				// 3.0.
				int LimitLW = (3 * 1440);
				int LimitLH = (1 * 1440);
				float AspectLL = (float)LimitLW / (float)LimitLH;

				int LW = 0;
				int LH = 0;

				// A wider-than-box image is pinned to the width limit; otherwise the height limit
				// applies. For example, a 600x300 image (aspect 2.0) gets LH 1440 and LW
				// 1440*600/300 = 2880.
				if (AspectL > AspectLL)
				{
					LW = LimitLW;
					LH = LimitLW * y_diml / x_diml;
				}
				else
				{
					LW = LimitLH * x_diml / y_diml;
					LH = LimitLH;
				}

				// Canvas image escape with position, size and path; backslashes in the escaped
				// path are doubled so they survive token substitution.
				s_logo = "\\{Image,0,0," + LW + "," + LH + "," + Library.CanvasEscape.Out(fl).Replace("\\","\\\\") + ",True\\}";
			}
			layout.SubToken("$Logo", s_logo);


			// Insert the watermark.
			string s_watermark = string.Empty;
			string fw	= Path.GetTempFileName();
			ArrayTemp.Add(fw);
			if(ExtractImage(loader,"DALRATRAProPrint.NETRes|Watermark.jpg",fw) || ExtractImage(loader,"DALRATRAProPrint.NETRes|Watermark.gif",fw))
			{

				Bitmap img = new Bitmap(fw);
				int x_diml = img.Size.Width;
				int y_diml = img.Size.Height;
				float AspectL = (float)x_diml / (float)y_diml;
				img.Dispose();

				// The watermark fits a 6.5 by 9 inch box. An 800x1000 image (aspect 0.8 against
				// 0.722) is width-limited: LW 9360, LH 9360*1000/800 = 11700.
				int LimitLW = (int)(6.5 * 1440);
				int LimitLH = (int)(9.0 * 1440);
				float AspectLL = (float)LimitLW / (float)LimitLH;

				int LW = 0;
				int LH = 0;

				if (AspectL > AspectLL)
				{
					LW = LimitLW;
					LH = LimitLW * y_diml / x_diml;
				}
				else
				{
					LW = LimitLH * x_diml / y_diml;
					LH = LimitLH;
				}

				s_watermark = "\\{Image,0,0," + LW + "," + LH + "," + Library.CanvasEscape.Out(fw).Replace("\\","\\\\") + ",True\\}";
			}
			layout.SubToken("$Watermark", s_watermark);


			// Create Report

			// TEXT TOKENS
			layout.SubToken("$ProposalDate", PropDate);
			layout.SubToken("$ProposalVersion", PropVersion);

			// Both an upper-case and an as-entered state name are offered to the template.
			layout.SubToken("$STATELONG", DataPerson.GetString("ClientStateName").ToUpper());
			layout.SubToken("$StateLong", DataPerson.GetString("ClientStateName"));			

			layout.SubToken("$CNameFirst",   DataPerson.GetString("ClientNameFirst"));
			layout.SubToken("$CNameMiddle",  DataPerson.GetString("ClientNameMiddle"));
			layout.SubToken("$CNameLast",    DataPerson.GetString("ClientNameLast"));
			layout.SubToken("$ClientName",   DataPerson.GetString("ClientName"));

			DateTime d_dob = new DateTime();
			// ValidateDOB throws for out-of-range years, so a bad birth date aborts the report
			// here.
			d_dob = this.ValidateDOB(DataPerson);
			// Conditional substitutes only non-blank values, so blank address parts leave their
			// tokens untouched.
			Conditional(layout, "$CAddress",    DataPerson.GetString("ClientAddress"));
			Conditional(layout, "$CCity",       DataPerson.GetString("ClientCity"));
			layout.SubToken("$CStateCode", DataPerson.GetString("ClientStateCode"));
			layout.SubToken("$CStateName", DataPerson.GetString("ClientStateName"));			
			Conditional(layout, "$CZip",        DataPerson.GetString("ClientZip"));
			Conditional(layout, "$CLocale",     GetLocale(DataPerson.GetString("ClientCity"), DataPerson.GetString("ClientStateCode"), DataPerson.GetString("ClientZip")));
			layout.SubToken("$ClientDOB",   		d_dob.ToString("MMMM d, yyyy"));

			layout.SubToken("$EmployerName",   DataIn.GetString("EmployerName"));
			layout.SubToken("$CompanyName",   DataIn.GetString("CompanyName"));


			layout.SubToken("$LifeExpAge",   DataIn.GetInt32("LifeExpAge").ToString());

			// ClientSex 0 prints "Male"; any other value prints "Female".
			if (DataPerson.GetInt32("ClientSex") == 0)
			{
			layout.SubToken("$CSex",   "Male");
			}
			else
			{
			layout.SubToken("$CSex",   "Female");
			}


			layout.SubToken("$ANameFirst",   DataPerson.GetString("AgentNameFirst"));
			layout.SubToken("$ANameMiddle",  DataPerson.GetString("AgentNameMiddle"));
			layout.SubToken("$ANameLast",    DataPerson.GetString("AgentNameLast"));
			layout.SubToken("$AName",   DataPerson.GetString("AgentName"));
			Conditional(layout, "$AAgency",     DataPerson.GetString("AgentAgency"));
			Conditional(layout, "$AAddress",    DataPerson.GetString("AgentAddress"));
			Conditional(layout, "$ACity",       DataPerson.GetString("AgentCity"));
			layout.SubToken("$AStateCode",  DataPerson.GetString("AgentStateCode"));
			layout.SubToken("$AStateName",  DataPerson.GetString("AgentStateName"));			
			Conditional(layout, "$AZip",        DataPerson.GetString("AgentZip"));
			Conditional(layout, "$ALocale",     GetLocale(DataPerson.GetString("AgentCity"), DataPerson.GetString("AgentStateCode"), DataPerson.GetString("AgentZip")));
			Conditional(layout, "$APhone",      DataPerson.GetString("AgentPhone"));
			Conditional(layout, "$AEmail",      DataPerson.GetString("AgentEmail"));
			// The license line is substituted with its "License: " prefix only when the value is
			// not blank.
			string alicense = DataPerson.GetString("AgentLicense");
			if ( alicense.Trim().Length > 0 )
				layout.SubToken("$ALicense",      "License: " + alicense);

			// Broker tokens are substituted even when empty, unlike the client and agent tokens
			// that go through Conditional.
			layout.SubToken("$BName",   DataPerson.GetString("BrokerName"));
			layout.SubToken("$BAddress",    DataPerson.GetString("BrokerAddress"));
			layout.SubToken("$BCity",       DataPerson.GetString("BrokerCity"));
			layout.SubToken("$BStateCode",  DataPerson.GetString("BrokerStateCode"));
			layout.SubToken("$BStateName",  DataPerson.GetString("BrokerStateName"));			
			layout.SubToken("$BZip",        DataPerson.GetString("BrokerZip"));
			layout.SubToken("$BLocale",     GetLocale(DataPerson.GetString("BrokerCity"), DataPerson.GetString("BrokerStateCode"), DataPerson.GetString("BrokerZip")));
			layout.SubToken("$BAddressLine", GetAddressLine(DataPerson.GetString("BrokerAddress"), GetLocale(DataPerson.GetString("BrokerCity"), DataPerson.GetString("BrokerStateCode"), DataPerson.GetString("BrokerZip"))));
			layout.SubToken("$BPhone",      DataPerson.GetString("BrokerPhone"));

			// Illustration, retirement and hire dates come from DataIn and share the long date
			// format.
			layout.SubToken("$ProposalDate", DataIn.GetDateTime("DateIll").ToString("MMMM d, yyyy"));
			layout.SubToken("$RetDate", DataIn.GetDateTime("DateRetire").ToString("MMMM d, yyyy"));
			layout.SubToken("$EmployDate", DataIn.GetDateTime("DateHire").ToString("MMMM d, yyyy"));

			// Inputs
			layout.SubToken("$SYC",         DataIn.GetDecimal("YrsSvcCreditAdj").ToString("n", d2));
			layout.SubToken("$SalaryAnnual", DataIn.GetDecimal("SalaryAnnual").ToString("n", d0));
			// Rates are stored as fractions and shown as percentages: 0.035 becomes "3.50".
			layout.SubToken("$Infx",         (DataIn.GetDecimal("InflationPct") * 100).ToString("n", d2));
			layout.SubToken("$GoalToday",    DataIn.GetDecimal("IncomeGoalAnnual").ToString("n", d0));

			layout.SubToken("$ContDC",       DataIn.GetDecimal("ContDC").ToString("n", d0));
			layout.SubToken("$NewCont",       DataIn.GetDecimal("ContDCAdd").ToString("n", d0));
			layout.SubToken("$ValueDC",      DataIn.GetDecimal("ValueDC").ToString("n", d0));

			layout.SubToken("$RoRPctDC",     (DataIn.GetDecimal("RoRPctDC") * 100).ToString("n", d2));
			layout.SubToken("$PaychecksDC",  DataIn.GetDecimal("PaychecksDC").ToString("n", d0));

			// Computation Summaries
			layout.SubToken("$DCPlanFV",     DataOut.GetDecimal("DC_Future_Value").ToString("n", d0));
			layout.SubToken("$DCPlanIncome", DataOut.GetDecimal("DCPlanIncome").ToString("n", d0));
			layout.SubToken("$DCPerPayReq",  DataOut.GetDecimal("DCPerPayReq").ToString("n", d0));
			layout.SubToken("$Yrs2Ret",      DataOut.GetDecimal("Yrs2Ret").ToString("n", d0));
			layout.SubToken("$GoalInflation",DataOut.GetDecimal("GoalInflation").ToString("n", d0));
			layout.SubToken("$GoalActual",   DataOut.GetDecimal("GoalActual").ToString("n", d0));
			layout.SubToken("$GoalSS",       DataOut.GetDecimal("GoalSS").ToString("n", d0));
			layout.SubToken("$GoalDALRATRA",     DataOut.GetDecimal("GoalDALRATRA").ToString("n", d0));
			layout.SubToken("$GoalDC",       DataOut.GetDecimal("GoalDC").ToString("n", d0));
			layout.SubToken("$GoalReq",      DataOut.GetDecimal("GoalReq").ToString("n", d0));
			layout.SubToken("$GoalOther",    DataOut.GetDecimal("GoalOther").ToString("n", d0));
			layout.SubToken("$GoalLifeExp",  DataOut.GetDecimal("GoalLifeExp").ToString("n", d0));

			// Monthly figures divide annual outputs by 12 before rounding with d0, so 30,000 a
			// year shows as "2,500".
			layout.SubToken("$GoalMonthly",  (DataOut.GetDecimal("GoalInflation") / 12).ToString("n", d0));
			layout.SubToken("$DCIncomeMonthly",  (DataOut.GetDecimal("DCPlanIncome") / 12).ToString("n", d0));
			layout.SubToken("$DALRATRAIncomeMonthly",  (DataOut.GetDecimal("DALRATRAIncomeTotal") / 12).ToString("n", d0));
			layout.SubToken("$IncomeGapMonthly",  (DataOut.GetDecimal("IncomeShortage") / 12).ToString("n", d0));

			// Kept in locals because the visibility flags below test them as well.
			decimal total_gap = DataOut.GetDecimal("TotalGap");
			int dcDryAge = DataOut.GetInt32("DCDry");
			int	retAge = DataOut.GetInt32("DALRATRARetAge");

			layout.SubToken("$PName",                DataOut.GetString("DALRATRAPlanName"));
			layout.SubToken("$DALRATRASource",           DataOut.GetString("DALRATRASource"));
			layout.SubToken("$DALRATRAPlanDescription",  DataOut.GetString("DALRATRADescription"));
			layout.SubToken("XY",                  DataOut.GetInt32("DALRATRAYrsAverage").ToString());
			layout.SubToken("$YOS",                  DataOut.GetDecimal("YOS").ToString("n", d2));
			layout.SubToken("$RetFactor",            DataOut.GetDecimal("DALRATRARetFactor").ToString("n", d4));
			layout.SubToken("$SalaryAverage",        DataOut.GetDecimal("DALRATRASalaryBasis").ToString("n", d0));
			layout.SubToken("$AgeNow",               DataOut.GetInt32("AgeNow").ToString());
			layout.SubToken("$RetAge", retAge.ToString());
			layout.SubToken("$DCTotalGap",     	   total_gap.ToString("n", d0));
			layout.SubToken("$DCYrs",                DataOut.GetInt32("DCYrs").ToString());
			layout.SubToken("$DCDry",                dcDryAge.ToString());
			layout.SubToken("$DALRATRAIncomeBonus",      DataOut.GetDecimal("DALRATRAIncomeBonus").ToString("n", d0));
			layout.SubToken("$DALRATRAIncomeTotal",      DataOut.GetDecimal("DALRATRAIncomeTotal").ToString("n", d0));
			layout.SubToken("$DALRATRAIncomeAnnual",     DataOut.GetDecimal("DALRATRAIncomeAnnual").ToString("n", d0));
			layout.SubToken("$SPct",                 (DataOut.GetDecimal("DALRATRASalaryIncPct") * 100).ToString("n", d2));
			layout.SubToken("$DALRATRA_DRY",               DataOut.GetInt32("DALRATRA_DC_Dry").ToString());
			layout.SubToken("$RoRPctERDC",           (DataIn.GetDecimal("ERDC_pct") * 100).ToString("n", d2));
			layout.SubToken("$ValueERDC",            DataIn.GetDecimal("ERDC_Balance").ToString("n", d0));
			layout.SubToken("ERDC_ERPct",           (DataOut.GetDecimal("DALRATRAMatch_Pct") * 100).ToString("n", d2));
			layout.SubToken("ERDC_EEPct",           (DataOut.GetDecimal("STRSEE_Cont_Pct") * 100).ToString("n", d2));
			
			decimal gap = DataOut.GetDecimal("IncomeShortage");

			int	ssRetAge = DataOut.GetInt32("SSRetAge");
			layout.SubToken("$SSRetAge",             ssRetAge.ToString());
			decimal ssAnnual = DataOut.GetDecimal("SSIncomeAnnual");
			layout.SubToken("$SSIncomeAnnual",       ssAnnual.ToString("n", d0));
			layout.SubToken("$IncomeTotal",          DataOut.GetDecimal("DALRATRAIncomeTotal").ToString("n", d0));
			layout.SubToken("$IncomeShortage",  gap.ToString("n", d0));


			// Control Visibility
			if (ssAnnual > 0) layout.SubToken("isSS", "");
			// The TSA section is shown only when the DC money runs out at an age later than the
			// retirement age.
			if (dcDryAge > retAge) layout.SubToken("isTSA", "");
			if (DataOut.GetInt32("DALRATRAYrsAverage") == 1) layout.SubToken("isFinal", "");
			if (DataOut.GetDecimal("DALRATRA_DC_FV") > 1000) layout.SubToken("isDCPlan", "");
			if (DataOut.GetInt32("DALRATRACombo") == 1) layout.SubToken("isCombo", "");
			if (DataOut.GetDecimal("DALRATRAIncomeBonus") > 0) layout.SubToken("RetBonus", "");
			// Funded only when the total gap is exactly zero; any shortfall, however small, keeps
			// the flag off.
			if (total_gap == 0.0M) layout.SubToken("isFunded", "");


			// Create report
			bool	blnPages	= false;

			// Each page option enables its template section, and blnPages records whether any page
			// was chosen. Cover and disclosure pages also raise PagePre so that footers skip them.
			if (DataOption.GetInt32("PageCover")==1)
			{
				blnPages=true;

				layout.SubToken("$PageCover", ""); // Turn on the cover page.
				++PagePre;
			}
			if (DataOption.GetInt32("PageDisclosure")==1)
			{
				blnPages=true;

				// The broker disclosure is chosen when BrokerName has any characters, whitespace
				// included, because Length is tested without trimming.
				layout.SubToken("$PageDisclosure", "");
				// There are new disclosures driven by the Agent's Broker data.
				if (DataPerson.GetString("BrokerName").Length > 0)
					layout.SubToken("$DiscloseBroker", "");
				else
					layout.SubToken("$DiscloseDefault", "");
				++PagePre;
			}
			if (DataOption.GetInt32("PageReport")==1)
			{
				blnPages=true;

				layout.SubToken("$PageReport", "");
			}
			if (DataOption.GetInt32("PageLedger")==1)
			{
				blnPages=true;

				layout.SubToken("$PageLedger", "");
			}
			if (DataOption.GetInt32("PageGraph") == 1)	
			{
				// The graph loop runs once per model name; only "RetIncome" is listed, so one
				// graph is drawn.
				string[]	ModelSubT = {"RetIncome"};
				int				ModelCount	= ModelSubT.Length;							// model count.
				int				ModelIndex		= 0;											// loop index.

				while(ModelIndex < ModelCount)
				{
					Library.Graph G = new Library.Graph();
					// Configure the model.
					Library.Packet Pkt = new Library.Packet();
					Pkt["Graph"] = ModelSubT[ModelIndex];
					// A per-model layout can be supplied through an option key formed as "Layout"
					// plus the model name.
					if (DataOption.TestValue("Layout" +  ModelSubT[ModelIndex])) Pkt["Layout"] = DataOption.GetString("Layout" +  ModelSubT[ModelIndex]);
					Pkt["Theme"] = 1; // Around the edge.
					// Invoke the model.
					Library.BaseGraphLoad.Invoke(RPath, "SybeVex", DataPerson, DataIn, DataOut, Pkt, G);

					string 			GTemp 	= Path.GetTempFileName();	// Graph.
					ArrayTemp.Add(GTemp);
					// The graph is rendered at 480x360 pixels and saved as a BMP temp file whose
					// escaped path goes into the template.
					Image 	GImage 	= G.Draw(480*1, 360*1);
					GImage.Save(GTemp, System.Drawing.Imaging.ImageFormat.Bmp);
					GImage.Dispose();

					layout.SubToken("$GraphFile" + ModelSubT[ModelIndex], Library.CanvasEscape.Out(GTemp).Replace("\\","\\\\"));
					// Windows line breaks in the graph description become RTF paragraph breaks.
					layout.SubToken("$GraphText" + ModelSubT[ModelIndex], G.Description.Replace("\r\n", "\\par "));
					ModelIndex++;
				}
				blnPages=true;
			 
				layout.SubToken("$PageGraph", "");
			}
			
			// Insert the pertinent path to the background watermarks, as an example.
			if (!blnPages)	throw new Exception("Empty output (\"Page...\" indicators all off)");

			// The resource path is escaped and backslash-doubled the same way as the image paths.
			layout.SubToken("$FilePath", Library.CanvasEscape.Out(RPath).Replace("\\","\\\\"));


			// Logic/Substitution.
			layout.DoLogic();
			// Logic runs before substitution. Every token and flag must be set before these two
			// calls, because later SubToken calls come too late for them.
			layout.DoSub();

			// Tables.
			layout.TableClear();
			// One ledger row is built per "Age" output entry, starting at the first recorded age.
			AgeStart = DataOut.GetInt32("Age",0);
			AgeStop	= AgeStart + DataOut.SizeArray("Age");
			// Different feed to template, for annual.
			int	lo	= 0;
			for (int li = AgeStart; li < AgeStop; li++)
			{
				string T = string.Empty;
				// Each row is a tilde-separated record: year number, age (printed as li+1), then
				// whole-dollar need, income sources, gap and combined plan value.
				T += (lo + 1).ToString();				// Year
				T += "~" + (li + 1).ToString();				// Age
				T += "~" + TextForm.SetReal(DataOut.GetDecimal("Need", lo),0);		// Real Need in $
				T += "~" + TextForm.SetReal(DataOut.GetDecimal("DALRATRA", lo),0);			// DALRATRA income on $
				T += "~" + TextForm.SetReal(DataOut.GetDecimal("SS", lo),0);			// SS income in $
				T += "~" + TextForm.SetReal(DataOut.GetDecimal("Other", lo),0);		// Other income in $
				T += "~" + TextForm.SetReal(DataOut.GetDecimal("DC", lo),0);		// DC income						in $
				T += "~" + TextForm.SetReal(DataOut.GetDecimal("Gap", lo),0);			// Income gap						in $
				// Regular and DALRATRA plan values for the year are summed into one column.
				T += "~" + TextForm.SetReal(DataOut.GetDecimal("Value", lo) + DataOut.GetDecimal("DALRATRA_Value", lo),0);	// Combined plan value	in $ 
			
				// A blank entry is inserted before the 11th, 21st and later rows, grouping the
				// ledger in blocks of ten.
				if ((lo > 0) && ((lo % 10) == 0)) layout.TableEntry(string.Empty);
				layout.TableEntry(T);
				lo++;
			}
			// Fills the template table named LEDGER with the queued entries.
			layout.DoTable("LEDGER");

			// generate the oldschool canvas data.
			PageFrom = C.PageTotal;
			// The report starts on the page after any existing canvas pages, so it can append to
			// earlier output.
			PageFrom++;
			C.PageNumber = PageFrom;
			C.SetPageSize(PageFrom, new System.Drawing.Size(info.PageXSize,info.PageYSize));
            // One-inch margins on all sides while the template body is rendered.
            C.MarginTop	= 1440;
            C.MarginBottom = 1440;
            C.MarginLeft = 1440;
            C.MarginRight = 1440;
            C.MarginIndent	=   0;
			layout.ToCanvas(C);	// Notice this is in direct order.
			// PageTo is the last page after rendering, used with PageFrom to count body pages.
			PageTo = C.PageTotal;

			// Insert the global legal verbage.
			C.MarginTop	= 0;
			C.MarginBottom=	0;
			C.FontName	= "Arial";
			C.FontSize	= 8;
			// For example, PageFrom 1, cover and disclosure giving PagePre 2, and PageTo 6 yield
			// (6-0)-(1+2)+1 = 4 footers on pages 3 to 6, numbered 1 to 4.
			int	Paginations	= (PageTo - PagePost) - (PageFrom + PagePre) + 1;
			int	Pager			= 0;
			while (Pager < Paginations)
			{
				// Footers start after the PagePre front pages.
				C.PageNumber = PageFrom + PagePre + Pager;
				C.CursorY	= 360;
				C.FontSize	= 6;
				C.FontBold	= false;
				C.FontItalic= false;
				// 10.25 inches down is 14760 twips, which fits Int16. The date, page count and
				// version lines share this height with left, centre and right justification.
				C.CursorY	= Convert.ToInt16(1440 * 10.25);
				C.Justify	= CanvasAlign.Left;
				C.PutText("Printed " + PropDate);
				C.NewParagraph();
                C.CursorY = Convert.ToInt16(1440 * 10.25);
				C.Justify = CanvasAlign.Center;
				C.PutText("Page " + (Pager + 1).ToString() + " of " + Paginations.ToString());
				C.NewParagraph();
				C.CursorY	= Convert.ToInt16(1440 * 10.25);
				C.Justify	= CanvasAlign.Right;
				// Shows PropVersion, so a StampOutput value appears here too.
				C.PutText("DALRATRA Retirement Calculator " + PropVersion);
				C.NewParagraph();
				C.PutText("Copyright " + System.DateTime.Today.Year.ToString() + ", TelnoVio, Inc. All rights reserved.");
				C.NewParagraph();
				Pager++;
			}

			}
			finally
			{
			// Kill temporary files.
			int	TCount = ArrayTemp.Count;
			int	TIndex = 0;
			while (TIndex < TCount)
			{
				// Runs on success and failure alike; every file registered in ArrayTemp is
				// removed.
				File.Delete((string)ArrayTemp[TIndex]);
				TIndex++;
			}
			}
		}

      //////// Helpers.

		// Safe image extraction.
		private bool ExtractImage(Library.ResLoad loader, string sname, string tname)
		{
			// Any exception from the loader is swallowed and reported as false, letting the caller
			// try another format or fall back to an empty image.
			bool	blnGood = false;

			try
			{
				loader.Extract(RPath + sname, tname);
				blnGood = true;
			}	catch {}
			return blnGood;
		}


		// If the birthdate was not supplied, generate an arbitrary one.
		private DateTime ValidateDOB(Library.Packet DataPerson)
		{
			DateTime	dob;

			// A supplied birth date wins; otherwise ClientAge is subtracted from today, so age 40
			// gives today's date 40 years back.
			if (DataPerson.TestValue("ClientDOB"))
				dob = DataPerson.GetDateTime("ClientDOB");
			else
				dob = System.DateTime.Today.AddYears(DataPerson.GetInt32("ClientAge") * -1);

			// The range check applies to both supplied and derived dates: years before 1925 or
			// after the current year throw.
			if ((dob.Year < 1925) || (dob.Year > System.DateTime.Today.Year)) throw new Exception("Invalid Date of Birth.");
			return dob;
		}
      /// <summary>
      /// Joins address and locale with ", ", omitting the separator when either part is empty; "12
      /// Main St" and "Springfield, IL  62701" become "12 Main St, Springfield, IL  62701".
      /// </summary>
      private string GetAddressLine(string d_address, string d_locale)
      {
         string   line   = string.Empty;
         line += d_address;
         if (d_locale.Length>0)
         {
            if (line.Length > 0)  line += ", ";
            line += d_locale;
         }
         return   line;
      }
      /// <summary>
      /// Returns an empty string whenever the city is empty, even if state or zip are given; the
      /// zip follows after two spaces.
      /// </summary>
      private string GetLocale(string d_city, string d_state, string d_zip)
      {
         string   locale   = string.Empty;
         if (d_city.Length>0)
         {
            locale += d_city + ", " + d_state;
            if (d_zip.Length > 0)   {locale += "  " + d_zip;}
         }
         return   locale;
      }
      /// <summary>
      /// Substitutes only when the value has non-whitespace text, leaving the token alone
      /// otherwise.
      /// </summary>
      private void Conditional(Library.Template layout, string tkey, string tdata)
		{
			if (tdata.Trim().Length > 0)  layout.SubToken(tkey, tdata);
		}
   }
}
