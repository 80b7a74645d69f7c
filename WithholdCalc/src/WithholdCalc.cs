/*
 * Computes per-paycheck withholding tax from bracket tables in an XML resource, and can also list
 * the tables for one state. DoCalc extracts the XML to a temporary file, loads it, then branches
 * on the action. TABLELIST uses WithholdingList to find the state's element names and WithDetails
 * to read each table's display name. VALUES finds the table whose Name attribute equals the
 * requested name, then CalcWithholding applies allowances, the standard deduction, the brackets
 * and the tax credit to one paycheck. Each step of the calculation is written to the Debug object
 * as it runs.
 */
namespace WithholdCalc
{
	//*******************************************************
	// WithholdCalc - NETPacket Calculation Object to calculate witholding tax
	// 
	// Calculates witholding tax using withholding tables
	//
	//Input: DataPerson = Person
	//       DataIn = TaxStateCode, TableName, SalaryPerPaycheck, PaychecksPerYear, Exemptions
	//       
	//Output: Packet DataOut = WithholdingTax
	//        
	//*******************************************************

	using System;
	using System.Text;
	using Library;
	using System.Xml;
	using System.IO;

	public class WithholdCalc : Library.BaseCalc
	{
		public WithholdCalc()
		{
			Library.AssemblyInfo myVersionInfo = new Library.AssemblyInfo();	//Get version info
			VNum=myVersionInfo.Version.ToString();
			Comment=myVersionInfo.Description;
			RPath=myVersionInfo.RPath;

			// The literal replaces the assembly version read above, so callers get this value in
			// DataOut["Version"].
			VNum="2006.1";	//Forced value in the code overrides the version assemblyinfo
		}

		public override void DoCalc(Library.Packet DataPerson, Library.Packet DataIn, Library.Packet DataOut, string Action)
		{
			DataOut.Reset();							//Clear the Packet
			DataOut["Version"]=VNum;                    //Return the version of this calc

			//Debug
			string debugFileName=string.Empty;
			// The debug file path is built from RPath only when Debug is 1; otherwise the Debug
			// object is built with an empty name.
			if(DataIn.GetInt32("Debug") == 1)
			{
				debugFileName=RPath+@"WithholdCalc.txt";
				DataOut["Debug"]=debugFileName;
			}
			Debug MyDebug=new Library.Debug(debugFileName);

			//Load the XML Data
			XmlDocument d=new XmlDocument();
			// The resource is extracted to a temporary file because XmlDocument.Load is given a
			// path. Any failure becomes one generic exception that is thrown outside the later
			// try, so it reaches the caller instead of the debug log.
			try
			{
				Library.ResLoad Loader=new ResLoad();
				string temp=System.IO.Path.GetTempFileName();
				Loader.Extract(RPath+@"Withhold.NETRes|Withhold.xml",temp);
				d.Load(temp);
				File.Delete(temp);
			}
			catch
			{
				throw new Exception("Unable to load Withhold.xml.");
			}

			//Get the data and do the calculations
			try
			{
				// Trimming and upper-casing the action makes it case-insensitive, so " tablelist "
				// selects TABLELIST.
				switch(Action.Trim().ToUpper())
				{
					case "TABLELIST":
						string StateCode=DataIn.GetString("TaxStateCode").Trim().ToUpper();
						string WithholdingTables=WithholdingList(d,StateCode);
						string[] Tables=WithholdingTables.Split('\t');
						// WithholdingList puts a tab after every name, so the last split element
						// is empty, and that stops this loop. With no matching tables the split
						// gives one empty element and nothing is output.
						for (int i=0; Tables[i].Length>0; i++)
						{
							With myWith=new With();
							WithDetails(d,myWith,Tables[i]);
							DataOut["Table",i]=myWith.Name;
						}
						break;
					case "VALUES":
						string TaxStateCode=DataIn.GetString("TaxStateCode").Trim().ToUpper();
						string TableName=DataIn.GetString("TableName");
						decimal SalaryPerPaycheck=DataIn.GetDecimal("SalaryPerPaycheck");
						int PaychecksPerYear=DataIn.GetInt32("PaychecksPerYear");
						int Exemptions=DataIn.GetInt32("Exemptions");

						// This check keeps the divisions by PaychecksPerYear in CalcWithholding
						// from being zero or negative.
						if (PaychecksPerYear<1)
						{
							throw new Exception("PaycheckPerYear = "+PaychecksPerYear+". Must be greater than zero.");
						}

						DataOut["WithholdingTax"]=CalcWithholding(TaxStateCode,SalaryPerPaycheck,Exemptions,PaychecksPerYear,TableName,d,MyDebug);

						break;
					default:
						throw new Exception("Unknown action \""+Action+"\"");
				}
			}
			catch(Exception e)
			{
				// Errors from either action, including "table not found", are passed to the debug
				// object and not rethrown, so DataOut then lacks WithholdingTax or some Table
				// entries.
				MyDebug.Exception(e.Message);
			}

			MyDebug.EndOfData();
		}

		/// <summary>
		/// Copies the attributes of the root's child element named TableName into W. A missing
		/// attribute leaves the field at its default. Numbers are parsed with Convert using the
		/// current culture, and a bad value throws.
		/// </summary>
		private static void WithDetails(XmlDocument d, With W, string TableName)
		{
			if (d["Withholding"][TableName].HasAttribute("Name"))
			{
				W.Name=d["Withholding"][TableName].GetAttribute("Name");
			}
			if (d["Withholding"][TableName].HasAttribute("State_Code"))
			{
				W.State_Code=d["Withholding"][TableName].GetAttribute("State_Code");
			}
			if (d["Withholding"][TableName].HasAttribute("Year"))
			{
				W.Year=System.Convert.ToInt32(d["Withholding"][TableName].GetAttribute("Year"));
			}
			if (d["Withholding"][TableName].HasAttribute("Description"))
			{
				W.Description=d["Withholding"][TableName].GetAttribute("Description");
			}
			if (d["Withholding"][TableName].HasAttribute("Comment"))
			{
				W.Comment=d["Withholding"][TableName].GetAttribute("Comment");
			}
			if (d["Withholding"][TableName].HasAttribute("Source"))
			{
				W.Source=d["Withholding"][TableName].GetAttribute("Source");
			}
			if (d["Withholding"][TableName].HasAttribute("URL"))
			{
				W.URL=d["Withholding"][TableName].GetAttribute("URL");
			}
			if (d["Withholding"][TableName].HasAttribute("Entered_by"))
			{
				W.Entered_by=d["Withholding"][TableName].GetAttribute("Entered_by");
			}
			if (d["Withholding"][TableName].HasAttribute("Rev_Date"))
			{
				W.Rev_Date=d["Withholding"][TableName].GetAttribute("Rev_Date");
			}

			if (d["Withholding"][TableName].HasAttribute("Allowance"))
			{
				W.Allowance=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Allowance"));
			}
			if (d["Withholding"][TableName].HasAttribute("StdDeduction"))
			{
				W.StdDeduction=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("StdDeduction"));
			}
			if (d["Withholding"][TableName].HasAttribute("TaxCredit"))
			{
				W.TaxCredit=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("TaxCredit"));
			}
			if (d["Withholding"][TableName].HasAttribute("Tier_1"))
			{
				// Tier_n and Pct_n go to index n-1; only indexes 0 through 9 are ever set, and the
				// rest stay zero.
				W.Tier[0]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Tier_1"));
			}
			if (d["Withholding"][TableName].HasAttribute("Pct_1"))
			{
				W.Pct[0]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Pct_1"));
			}
			if (d["Withholding"][TableName].HasAttribute("Tier_2"))
			{
				W.Tier[1]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Tier_2"));
			}
			if (d["Withholding"][TableName].HasAttribute("Pct_2"))
			{
				W.Pct[1]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Pct_2"));
			}
			if (d["Withholding"][TableName].HasAttribute("Tier_3"))
			{
				W.Tier[2]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Tier_3"));
			}
			if (d["Withholding"][TableName].HasAttribute("Pct_3"))
			{
				W.Pct[2]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Pct_3"));
			}
			if (d["Withholding"][TableName].HasAttribute("Tier_4"))
			{
				W.Tier[3]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Tier_4"));
			}
			if (d["Withholding"][TableName].HasAttribute("Pct_4"))
			{
				W.Pct[3]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Pct_4"));
			}
			if (d["Withholding"][TableName].HasAttribute("Tier_5"))
			{
				W.Tier[4]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Tier_5"));
			}
			if (d["Withholding"][TableName].HasAttribute("Pct_5"))
			{
				W.Pct[4]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Pct_5"));
			}
			if (d["Withholding"][TableName].HasAttribute("Tier_6"))
			{
				W.Tier[5]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Tier_6"));
			}
			if (d["Withholding"][TableName].HasAttribute("Pct_6"))
			{
				W.Pct[5]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Pct_6"));
			}
			if (d["Withholding"][TableName].HasAttribute("Tier_7"))
			{
				W.Tier[6]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Tier_7"));
			}
			if (d["Withholding"][TableName].HasAttribute("Pct_7"))
			{
				W.Pct[6]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Pct_7"));
			}
			if (d["Withholding"][TableName].HasAttribute("Tier_8"))
			{
				W.Tier[7]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Tier_8"));
			}
			if (d["Withholding"][TableName].HasAttribute("Pct_8"))
			{
				W.Pct[7]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Pct_8"));
			}
			if (d["Withholding"][TableName].HasAttribute("Tier_9"))
			{
				W.Tier[8]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Tier_9"));
			}
			if (d["Withholding"][TableName].HasAttribute("Pct_9"))
			{
				W.Pct[8]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Pct_9"));
			}
			if (d["Withholding"][TableName].HasAttribute("Tier_10"))
			{
				W.Tier[9]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Tier_10"));
			}
			if (d["Withholding"][TableName].HasAttribute("Pct_10"))
			{
				W.Pct[9]=System.Convert.ToDecimal(d["Withholding"][TableName].GetAttribute("Pct_10"));
			}
		}

		/// <summary>
		/// Returns the tax for one paycheck, or throws if no table of StateCode has a Name
		/// attribute equal to TableName.
		/// </summary>
		private decimal CalcWithholding(string StateCode,decimal SalaryPerPaycheck,int Exemptions,int PaychecksPerYear,string TableName, XmlDocument d, Debug MyDebug)
		{
			// The -1 default marks that no table has matched yet; 1 marks a match before the value
			// is reused for the tax.
			decimal rtnVal=-1;
			With WRecord=new With();
			string WithholdingTables=WithholdingList(d,StateCode);
			string[] Tables=WithholdingTables.Split('\t');
			try
			{
				// The scan does not stop on a match, so if two tables share a Name the later one
				// is used. An exception from any table ends the scan silently, so only tables read
				// before it can match.
				for (int i=0; Tables[i].Length>0; i++)
				{
					With myWith=new With();
					WithDetails(d,myWith,Tables[i]);
					if (myWith.Name==TableName)
					{
						WRecord=myWith;
						rtnVal=1;
					}
				}
			}
			catch {}

			if (rtnVal==1)
			{
				string Tab=Convert.ToString('\x09');
				MyDebug.AppendText(WRecord.Year+" "+WRecord.Description); MyDebug.EndOfLine();
				MyDebug.AppendText(WRecord.Comment); MyDebug.EndOfLine();
				MyDebug.AppendText( WRecord.URL); MyDebug.EndOfLine();
				MyDebug.AppendText("Entered by "+WRecord.Entered_by+" on "+WRecord.Rev_Date); MyDebug.EndOfLine();
				MyDebug.AppendText("-----------------------------------------"); MyDebug.EndOfLine();
				// Only these payroll frequencies get a period label in the log; other counts print
				// none but still calculate.
				if (PaychecksPerYear==52) 
				{
					MyDebug.AppendText("Table 1 -- Weeky Payroll Period");
				}
				else if (PaychecksPerYear==26)
				{
					MyDebug.AppendText("Table 2 -- Biweeky Payroll Period");
				}
				else if (PaychecksPerYear==24)
				{
					MyDebug.AppendText("Table 3 -- Semimonthly Payroll Period");
				}
				else if (PaychecksPerYear==12)
				{
					MyDebug.AppendText("Table 4 -- Monthly Payroll Period");
				}
				else if (PaychecksPerYear==4)
				{
					MyDebug.AppendText("Table 5 -- Quarterly Payroll Period");
				}
				else if (PaychecksPerYear==2)
				{
					MyDebug.AppendText("Table 6 -- Semiannual Payroll Period");
				}
				else if (PaychecksPerYear==1)
				{
					MyDebug.AppendText("Table 7 -- Annual Payroll Period");
				}
				MyDebug.EndOfLine();
				MyDebug.AppendText("------------------------------------"); MyDebug.EndOfLine();
				decimal NetSalary=SalaryPerPaycheck;
				// Annual amounts are turned into per-paycheck amounts rounded to cents. For
				// example, a 3300 allowance over 26 paychecks is 126.92, so 2 exemptions take
				// 253.84 from 2000 wages, leaving 1746.16 net.
				decimal Allowance=Math.Round((WRecord.Allowance/PaychecksPerYear),2);
				decimal TaxCredit=Math.Round((WRecord.TaxCredit/PaychecksPerYear),2)*Exemptions;

				NetSalary=NetSalary-(Allowance*Exemptions);
				NetSalary=NetSalary-Math.Round((WRecord.StdDeduction/PaychecksPerYear),2);
				// Net pay is floored at zero, so the bracket loop below does not run and the tax
				// is zero.
				if (NetSalary<0) {NetSalary=0;}
				MyDebug.AppendText("Wages:"+Tab+Library.TextForm.SetDollar(SalaryPerPaycheck,2)); MyDebug.EndOfLine();
				MyDebug.AppendText("less"+Tab+Exemptions+" withholding allowances at $"+TextForm.SetReal(Allowance,0)+" each");
				if (WRecord.StdDeduction>0) 
				{
					MyDebug.EndOfLine();
					MyDebug.AppendText("less"+Tab+Math.Round((WRecord.StdDeduction/PaychecksPerYear),2).ToString()+" standard deduction");
				}
				MyDebug.EndOfLine();
				MyDebug.AppendText("Net:"+Tab+Library.TextForm.SetDollar(NetSalary,2)); MyDebug.EndOfLine();
				MyDebug.EndOfLine();
				MyDebug.AppendText("Over---"+Tab+"But not over--"+Tab+Tab+Tab+"of excess over---"+Tab+"tax"); MyDebug.EndOfLine();
				rtnVal=0;

				decimal Balance=NetSalary;
				decimal TaxAmt=0;
				decimal TaxBract=0;
				decimal TaxBalance=0;
				decimal Last=0;
				int j=0;
				// Tier values are annual upper bounds and Pct values are fractions (logged as
				// percent times 100). Each pass turns the tier into a per-paycheck bound rounded
				// to whole dollars, and taxes the slice between the previous bound and this one.
				// The last slice is cut to what remains of net pay. For example, with net 1746.16,
				// tiers 10000/26000/1000000 and rates 0.02/0.04/0.06 over 26 paychecks, the bounds
				// are 385, 1000 and 38462. The slices 385, 615 and 746.16 give 7.70 + 24.60 +
				// 44.77 = 77.07.
				while (Balance>0)
				{
					// The rounded per-period bound is written back into WRecord, which is a fresh
					// object for each call, so the annual figure is not reused.
					WRecord.Tier[j]=Math.Round((WRecord.Tier[j]/PaychecksPerYear),0);
					Last=TaxBalance;
					TaxBalance=WRecord.Tier[j];
					TaxBract=TaxBalance-Last;
					Balance=Balance-TaxBract;
					if (Balance<0) 
					{
						TaxBract=TaxBract+Balance; 
						Balance=0;
					}
					// Math.Round with no mode rounds halves to even. Each bracket's tax is rounded
					// before it is added to the total.
					decimal Amt=Math.Round((TaxBract*WRecord.Pct[j]),2);
					TaxAmt=TaxAmt+Amt;
					MyDebug.AppendText(Library.TextForm.SetDollar(Last,0)+Tab+Library.TextForm.SetDollar(TaxBalance,0)
						+Tab+Tab+Library.TextForm.SetDollar(TaxAmt,2)+Tab+"plus"+Tab+Library.TextForm.SetPercent((WRecord.Pct[j]*100),2)+Tab+Library.TextForm.SetDollar(TaxBract,2)+Tab+" = "+Tab+Library.TextForm.SetDollar(Amt,2));
					MyDebug.EndOfLine(); j=j+1;
				}
				// The credit is the per-paycheck credit times exemptions, and the tax cannot go
				// below zero after it is subtracted.
				if (TaxCredit>0)
				{
					MyDebug.EndOfLine();
					MyDebug.AppendText("less Tax Credit: "+Library.TextForm.SetDollar(TaxCredit,2));
					TaxAmt=TaxAmt-TaxCredit;
					if (TaxAmt<0) {TaxAmt=0;}
				}
				MyDebug.AppendText("Total withholding: "+Library.TextForm.SetDollar(TaxAmt,2));
				rtnVal=TaxAmt;
			}
			else 
			{
				throw new Exception(TableName+" table not found for this state: "+StateCode+".");
			}
			return rtnVal;
		}

		/// <summary>
		/// Returns the element names of the root's children whose State_Code attribute exactly
		/// equals StateCode, each followed by a tab. Because callers upper-case the code, the
		/// attribute must be upper-case in the XML to match. Element names identify tables here,
		/// while CalcWithholding matches the Name attribute.
		/// </summary>
		private string WithholdingList (XmlDocument d,string StateCode)
		{
			string rtnVal=string.Empty;

			XmlNodeList lis=d["Withholding"].ChildNodes;
			foreach (XmlNode Li in lis)
			{
				if (Li is XmlElement)
				{
					XmlElement El=(XmlElement)Li;
					if (El.GetAttribute("State_Code")==StateCode)
					{
						rtnVal=rtnVal+El.Name+'\t';
					}
				}
			}

			return rtnVal;
		}

		/// <summary>
		/// With Structure used by CalcWithholding method
		/// </summary>
		public class With
		{
			public string Name=string.Empty;
			public string State_Code=string.Empty;
			public int Year=0;
			public string Description=string.Empty;
			public string Comment=string.Empty;
			public string Source=string.Empty;
			public string URL=string.Empty;
			public string Entered_by=string.Empty;
			public string Rev_Date=string.Empty;

			public decimal Allowance=0;
			public decimal StdDeduction=0;
			public decimal TaxCredit=0;
			public decimal[] Tier=new decimal[15];
			public decimal[] Pct=new decimal[15];
		}

		public class WithFormula
		{
			public string Name=string.Empty;
			public string State_Code=string.Empty;
			public int Year=0;
			public string Description=string.Empty;
			public string Comment=string.Empty;
			public string Source=string.Empty;
			public string URL=string.Empty;
			public string Entered_by=string.Empty;
			public string Rev_Date=string.Empty;

			public decimal Allowance=0;
			public decimal StdDeduction=0;
			public decimal TaxCredit=0;
			public decimal[] Tier=new decimal[15];
			public decimal[] Pct=new decimal[15];
		}
	}
}
