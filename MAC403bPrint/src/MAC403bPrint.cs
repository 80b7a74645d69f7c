/*
 * Fills an RTF template, pulled from embedded resources, with client, agent and calculated values,
 * draws it onto a shared canvas and then stamps a footer on each drawn page. DoPrint extracts the
 * template and an optional logo and watermark to temporary files, and a finally block deletes
 * them. It scales each image to fit a fixed box and registers every token. It then runs DoLogic
 * and DoSub before ToCanvas draws the result. The page-count fields set during DoPrint decide
 * which pages get a footer and how they are numbered.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing;
using Library;

namespace MAC403bPrint
{
	// MAC403b calculator.
	public class MAC403bPrint : BasePrint
	{
		// The print date.
		private string PropDate;
		/// <summary>
		/// Version shown in the footer and in the $ProposalVersion token; it is VNum unless the
		/// input packet supplies StampOutput.
		/// </summary>
		private string PropVersion;

		/// <summary>
		/// First canvas page this report writes to: one past the pages already on the canvas when
		/// DoPrint starts.
		/// </summary>
		private int PageFrom;
		/// <summary>
		/// Canvas page total after the template is drawn, which is the last page of this report.
		/// </summary>
		private int PageTo;

		/// <summary>
		/// Leading pages skipped by footer numbering; an unnumbered cover adds one.
		/// </summary>
		private int PagePre;
		/// <summary>
		/// Trailing pages skipped by footer numbering; it is set to zero and not changed.
		/// </summary>
		private int PagePost;

		/// <summary>
		/// Fills the version, comment and resource path from the assembly information.
		/// </summary>
		public MAC403bPrint()
		{
			AssemblyInfo asm = new AssemblyInfo();
			this.VNum = asm.Version.ToString();
			this.Comment = asm.Description;
			this.RPath = asm.RPath;
			this.VNum = "2012.1.0";
		}

		/// <summary>
		/// Builds the report from four packets onto canvas C, appending after any pages already
		/// there, and throws if neither the cover nor the report page is selected.
		/// </summary>
		public override void DoPrint(Packet DataPerson, Packet DataIn, Packet DataOut, Packet DataOption,
		                             Canvas C)
		{
			ArrayList W = new ArrayList();

			// Get the date.
			this.PropDate = DateTime.Today.ToString("MMMM d, yyyy");
			

			// Create the template.
			Template layout = new Template();
			layout.LogicIf = "$#if";
			layout.LogicElse = "$#else";
			layout.LogicEnd = "$#endif";
			layout.TableStart = "$#table";
			layout.TableStop = "$#endtable";
			layout.EntryStart = "$#entry";
			layout.EntryStop = "$#endentry";
			
			// Open the resource loader.
			ResLoad loader = new ResLoad();

			// Extract the virtual RTF file.
			string dbuf = Path.GetTempFileName();
			loader.Extract(this.RPath + "MAC403bPrint.NETRes|MAC403b.RTF", dbuf);
			// Each temporary path is recorded in W so the finally block can delete it.
			W.Add(dbuf);
			try
			{
			
			// Read the virtual document.
			TemplateInfo rinfo = layout.FileRead(dbuf);
			string rcopy = string.Empty;
			
			if (rinfo.Comments.TestValue("VNum"))
			{
				rcopy += "." + rinfo.Comments.GetString("VNum");
			}

			this.PropVersion = this.VNum;
			if (DataIn.TestValue("StampOutput"))
			{
				// A StampOutput value replaces the version text wherever PropVersion is used.
				this.PropVersion = DataIn.GetString("StampOutput");
			}

			// Try to extract the logo JPEG then GIF.
			string dLogo = string.Empty;
			string tLogo = Path.GetTempFileName();
			W.Add(tLogo);
			// The short-circuit means the GIF is tried only when the JPEG extraction fails; both
			// write to the same temporary file.
			if(this.ExtractImage(loader, "MAC403bPrint.NETRes|Logo.jpg", tLogo) || this.ExtractImage(loader, "MAC403bPrint.NETRes|Logo.gif", tLogo))
			{
				Bitmap ind = new Bitmap(tLogo);
				int logo_pixw = ind.Size.Width;
				int logo_pixh = ind.Size.Height;
				float logo_aspect = (float)logo_pixw / (float)logo_pixh;
				// The bitmap is disposed right after reading its size, which releases its hold on
				// the temporary file before it is referenced and later deleted.
				ind.Dispose();
				
				int logo_w3 = 6 * 720;
				int logo_h3 = 2 * 720;
				float logo_box_aspect = (float)logo_w3 / (float)logo_h3;
				int out_x = 0;
				int out_y = 0;
				
				// The image is scaled to fill the box along its limiting side while keeping its
				// aspect ratio. The box is 4320 by 1440, an aspect of 3. A 600 by 100 logo (aspect
				// 6) gives 4320 by 720, and a 200 by 200 logo gives 1440 by 1440.
				if (logo_aspect > logo_box_aspect)
				{
					out_x = logo_w3;
					out_y = logo_w3 * logo_pixh / logo_pixw;
				}
				else
				{
					out_x = logo_h3 * logo_pixw / logo_pixh;
					out_y = logo_h3;
				}
				// The escaped path has its backslashes doubled before it is embedded in the Image
				// directive string.
				dLogo = "\\{Image,0,0," + out_x.ToString() + "," + out_y.ToString() + "," + CanvasEscape.Out(tLogo).Replace("\\", "\\\\") + ",True\\}";
			}
			// With no logo, the token is replaced by an empty string so the placeholder does not
			// appear.
			layout.SubToken("$Logo", dLogo);

			
			// Try to extract the watermark JPEG or GIF.
			string dWatermark = string.Empty;
			string tWatermark = Path.GetTempFileName();
			W.Add(tWatermark);
			if(this.ExtractImage(loader, "MAC403bPrint.NETRes|Watermark.jpg", tWatermark) || this.ExtractImage(loader, "MAC403bPrint.NETRes|Watermark.gif", tWatermark))
			{
				Bitmap ind = new Bitmap(tWatermark);
				int image_pixw = ind.Size.Width;
				int image_pixh = ind.Size.Height;
				float image_aspect = (float)image_pixw / (float)image_pixh;
				ind.Dispose();
				
				// The watermark box is 9360 by 12960, an aspect of about 0.72, so a square image
				// is bounded by the height and comes out 12960 by 12960.
				int image_w3 = 13 * 720;
				int image_h3 = 18 * 720;
				float image_box_aspect = (float)image_w3 / (float)image_h3;
				int out_x = 0;
				int out_y = 0;
				
				if (image_aspect > image_box_aspect)
				{
					out_x = image_w3;
					out_y = image_w3 * image_pixh / image_pixw;
				}
				else
				{
					out_x = image_h3 * image_pixw / image_pixh;
					out_y = image_h3;
				}
				dWatermark = "\\{Image,0,0," + out_x.ToString() + "," + out_y.ToString() + "," + CanvasEscape.Out(tWatermark).Replace("\\", "\\\\") + ",True\\}";
				
			}
			layout.SubToken("$Watermark", dWatermark);
			

			// Client.
			layout.SubToken("$ProposalDate", this.PropDate);
			layout.SubToken("$ProposalVersion", this.PropVersion);
			layout.SubToken("$CNameFirst", DataPerson.GetString("ClientNameFirst"));
			layout.SubToken("$CNameMiddle", DataPerson.GetString("ClientNameMiddle"));
			layout.SubToken("$CNameLast", DataPerson.GetString("ClientNameLast"));
			
			layout.SubToken("$ClientName", DataPerson.GetString("ClientName"));
			
			this.Conditional(layout, "$CAddress", DataPerson.GetString("ClientAddress"));
			this.Conditional(layout, "$CCity", DataPerson.GetString("ClientCity"));
			layout.SubToken("$CStateCode", DataPerson.GetString("ClientStateCode"));
			layout.SubToken("$CStateName", DataPerson.GetString("ClientStateName"));
			this.Conditional(layout, "$CZip", DataPerson.GetString("ClientZip"));
			// The combined locale line is substituted only when GetLocale returns non-blank text,
			// which requires a city.
			this.Conditional(layout, "$CLocale", this.GetLocale(DataPerson.GetString("ClientCity"), DataPerson.GetString("ClientStateCode"), DataPerson.GetString("ClientZip")));
			layout.SubToken("$CDOB", DataPerson.GetDateTime("ClientDOB").ToString("MMMM d, yyyy"));
			layout.SubToken("$CAge", DataPerson.GetInt32("ClientAge").ToString());
			// A value of 0 means Male, and any other value gives Female.
			if(DataPerson.GetInt32("ClientSex") == 0)
			{
				// Male
				layout.SubToken("$CSex", "Male");
			}
			else
			{
				// Female
				layout.SubToken("$CSex", "Female");
			}

			// Agent.
			layout.SubToken("$ANameFirst", DataPerson.GetString("AgentNameFirst"));
			layout.SubToken("$ANameMiddle", DataPerson.GetString("AgentNameMiddle"));
			layout.SubToken("$ANameLast", DataPerson.GetString("AgentNameLast"));
			layout.SubToken("$AName", DataPerson.GetString("AgentName"));
			this.Conditional(layout, "$AAgency", DataPerson.GetString("AgentAgency"));
			this.Conditional(layout, "$AAddress", DataPerson.GetString("AgentAddress"));
			this.Conditional(layout, "$ACity", DataPerson.GetString("AgentCity"));
			layout.SubToken("$AStateCode", DataPerson.GetString("AgentStateCode"));
			layout.SubToken("$AStateName", DataPerson.GetString("AgentStateName"));
			this.Conditional(layout, "$AZip", DataPerson.GetString("AgentZip"));
			this.Conditional(layout, "$ALocale", this.GetLocale(DataPerson.GetString("AgentCity"), DataPerson.GetString("AgentStateCode"), DataPerson.GetString("AgentZip")));
			this.Conditional(layout, "$APhone", DataPerson.GetString("AgentPhone"));
			this.Conditional(layout, "$AEMail", DataPerson.GetString("AgentEmail"));

			String alicence = DataPerson.GetString("AgentLicense");
			// The license token is set, with a "License: " prefix, only when the value has
			// non-whitespace text.
			if (alicence.Trim().Length > 0)
			{
				layout.SubToken("$ALicense", "License: " + alicence);
			}
			
			
			layout.SubToken("Yeer", DataOut.GetString("Yeer"));
			layout.SubToken("Cap415", DataOut.GetString("Cap415"));
			layout.SubToken("XMAA", DataOut.GetString("XMAA"));
			layout.SubToken("AddThree", DataOut.GetString("AddThree"));
			layout.SubToken("XMAC", DataOut.GetString("XMAC"));
			
			layout.SubToken("AnnualSalary", DataOut.GetString("AnnualSalary"));
			layout.SubToken("PctDB", DataOut.GetString("PctDB"));
			layout.SubToken("DBCont", DataOut.GetString("DBCont"));
			layout.SubToken("DCCont", DataOut.GetString("DCCont"));
			layout.SubToken("PreTax", DataOut.GetString("PreTax"));
			layout.SubToken("Worksheet1", DataOut.GetString("Worksheet1"));
			
			layout.SubToken("PlanLimit", DataOut.GetString("PlanLimit"));
			layout.SubToken("ElectThis", DataOut.GetString("ElectThis"));
			layout.SubToken("ElectOther", DataOut.GetString("ElectOther"));
			layout.SubToken("PreRPC", DataOut.GetString("PreRPC"));
			layout.SubToken("Worksheet2", DataOut.GetString("Worksheet2"));
			
			layout.SubToken("Catchup50", DataOut.GetString("Catchup50"));
			layout.SubToken("XAge", DataOut.GetString("XAge"));
			layout.SubToken("DOB", DataOut.GetString("DOB"));
			layout.SubToken("Worksheet3", DataOut.GetString("Worksheet3"));
		
			layout.SubToken("YOS", DataOut.GetString("YOS"));
			layout.SubToken("XEEDate", DataOut.GetString("XEEDate"));
			layout.SubToken("X5KYOS", DataOut.GetString("X5KYOS"));
			layout.SubToken("PriorTSA", DataOut.GetString("PriorTSA"));
			layout.SubToken("PriorExcess", DataOut.GetString("PriorExcess"));
			layout.SubToken("XLimit1", DataOut.GetString("XLimit1"));
			layout.SubToken("XLimit2", DataOut.GetString("XLimit2"));
			layout.SubToken("XLimit3", DataOut.GetString("XLimit3"));
			layout.SubToken("Worksheet4", DataOut.GetString("Worksheet4"));
			// Set up to display nothing
			layout.SubToken("XNote", " ");
			
			
			// Output options.
			bool CheckIt = false;
			// Both counters are reset on each call, so a second DoPrint on the same instance does
			// not inherit the earlier cover offset.
			this.PagePre = 0;
			this.PagePost = 0;
			
			// A section is included only when its option equals exactly 1, and CheckIt records
			// whether any section was chosen.
			if(DataOption.GetInt32("PageCover") == 1)
			{
				CheckIt = true;
				layout.SubToken("$PageCover", "");
				if(DataOption.GetBoolean("NumberCover") == false)
				{
					this.PagePre++;
				}
			}
			
			if(DataOption.GetInt32("PageReport") == 1)
			{
				CheckIt = true;
				layout.SubToken("$PageReport", "");
			}
			
			if(CheckIt == false)
			{
				// Thrown before anything is drawn on the canvas; the finally block still removes
				// the temporary files.
				throw new Exception("Empty output (\"Page...\" indicators all off)");
			}
			
			
			// All tokens are registered before DoLogic and DoSub run, so every substitution set
			// above is in place when the template is processed.
			layout.SubToken("$FilePath", CanvasEscape.Out(this.RPath).Replace("\\", "\\\\"));
			layout.DoLogic();
			layout.DoSub();

			
			// Add a new page.
			this.PageFrom = C.PageTotal;
			// Output starts on the page after those already on the canvas, so this report can
			// follow earlier ones.
			this.PageFrom++;
			C.PageNumber = this.PageFrom;
			
			// Set the page size.
			C.SetPageSize(this.PageFrom, new Size(rinfo.PageXSize, rinfo.PageYSize));
			C.MarginTop = 1 * 1440;
			C.MarginBottom = 1 * 1440;
			C.MarginLeft = 1 * 1440;
			C.MarginRight = 1 * 1440;
			C.MarginIndent = 0;
			
			// Do it.
			layout.ToCanvas(C);
			
			// Get the final page.
			this.PageTo = C.PageTotal;
			// The margins are cleared once the body is drawn, before the footer is written at a
			// fixed cursor position.
			C.MarginTop = 0;
			C.MarginBottom = 0;

			C.FontName = "Arial";
			C.FontSize = 8;

			// Counts the footered pages. With 3 pages already on the canvas, PageFrom is 4. If
			// drawing ends at page 8 with an unnumbered cover, scount = 8 - 0 - (4 + 1) + 1 = 4,
			// so pages 5 to 8 are numbered 1 to 4.
			int scount = PageTo - this.PagePost - (this.PageFrom + this.PagePre) + 1;
			for(int i = 0; i < scount; i++)
			{
				// Set the page and location.
				C.PageNumber = this.PageFrom + this.PagePre + i;
				C.CursorY = 1440 / 4;

				// Draw the footer.
				C.FontSize = 6;
				C.FontBold = false;
				C.FontItalic = false;
				C.CursorY = 14760;
				C.Justify = CanvasAlign.Left;
				C.PutText("Printed " + this.PropDate); C.NewParagraph();
				C.CursorY = 14760;
				C.Justify = CanvasAlign.Center;
				C.PutText("Page " + (i + 1).ToString() + " of " + scount.ToString()); C.NewParagraph();
				C.CursorY = 14760;
				C.Justify = CanvasAlign.Right;
				C.PutText("403(b) MAC Calculator " + this.PropVersion); C.NewParagraph();
				C.PutText("Copyright " + DateTime.Today.Year.ToString() + ", TelnoVio, Inc. All rights reserved."); 
				C.NewParagraph();
				
				
			}
			
			
			}
			finally
			{
			// Delete the work file.
			int jo = W.Count;
			// Deletes every registered temporary file, including image files that stayed empty
			// because no image was extracted.
			for(int ji=0;ji<jo;ji++)
			{
				File.Delete((string)W[ji]);
			}
			}
			
			return;
		}

		// Extract an image.
		private bool ExtractImage(ResLoad loader, string sname, string tname)
		{
			// Any exception from the loader is swallowed and reported as false, so a missing image
			// resource is not an error.
			bool mode = false;
			
			try
			{ 
				loader.Extract(this.RPath + sname, tname);
				mode = true;
			}
			catch
			{
			}
			
			return mode;
		}

		// Locale.
		private string GetLocale(string d_city, string d_state, string d_zip)
		{
			string dlocale = string.Empty;
			// Returns empty when the city is empty, whatever the state and zip hold. Otherwise it
			// gives "city, state", plus two spaces and the zip when a zip exists: "Springfield",
			// "IL", "12345" yields "Springfield, IL  12345".
			if (d_city.Length > 0)
			{
				dlocale += d_city + ", " + d_state;
				if (d_zip.Length > 0)
				{
					dlocale += "  " + d_zip;
				}
			}
			return dlocale;
		}

		// Substitute the token only when there is data.
		private void Conditional(Template layout, string tkey, string tdata)
		{
			// Whitespace-only data leaves the token unsubstituted, as does empty data.
			if (tdata.Trim().Length != 0)
			{
				layout.SubToken(tkey, tdata);
			}
		}

	}
}
