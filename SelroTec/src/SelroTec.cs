/*
 * Reads savings inputs from a Packet, writes formatted dollar and percent strings back into it,
 * and chooses the work by the action string. "PreTax" compares one paycheck's taxes with and
 * without a contribution. "Graph1" grows a taxable plan and a tax-sheltered plan paycheck by
 * paycheck and charts both balances. "Graph2" repeats that growth on its own, then runs monthly
 * withdrawals from both balances and charts the running after-tax income. Each graph is written to
 * a temporary file, read back as bytes and stored in the packet, and debug text files are written
 * under RPath.
 */
using System;
using System.IO;
using System.Drawing;
using Library;

namespace SelroTec
{
	public class SelroTec : Library.External
	{
		public SelroTec()
		{
			// VNum is first taken from the assembly version, then replaced by the fixed string
			// assigned last.
			AssemblyInfo ai = new AssemblyInfo();
			VNum = ai.Version.ToString();
				this.Comment = ai.Description;
				// Debug file names are appended straight onto RPath, so RPath must end with its
				// own path separator.
				this.RPath = ai.RPath;
			VNum = "2005.1.0";
		}

			/// <summary>
			/// DataBank holds both the inputs and the outputs. Any Action other than the three
			/// cases throws.
			/// </summary>
			public override void DoModule(Packet DataBank, string Action)
			{
				// With this set, both graph cases always write their debug files. The Debug
				// objects are created whatever its value.
				bool DebugOn = true;
				switch(Action)
				{
					case "PreTax":
						decimal TaxBracket = DataBank.GetDecimal("TaxBracket");
						decimal RoRPctDC = DataBank.GetDecimal("RoRPctDC");
						decimal SalaryAnnual = DataBank.GetDecimal("SalaryAnnual");
						decimal PaychecksDC = DataBank.GetDecimal("PaychecksDC");
						decimal ContDCAdd = DataBank.GetDecimal("ContDCAdd");

						// Worked example: salary 52000, 26 paychecks, bracket 0.25 and
						// contribution 100 give a gross paycheck of 2000 and taxes of 500. A
						// PaychecksDC of zero makes decimal division throw.
						decimal TaxesPaid = (SalaryAnnual / PaychecksDC) * TaxBracket;
						// Taxes after an after-tax-cost contribution is deducted: (2000 - 100) *
						// 0.25 = 475.
						decimal TaxesWithCont = ((SalaryAnnual / PaychecksDC) - ContDCAdd) * TaxBracket;
						// The contribution is grossed up to the pre-tax amount with the same
						// take-home cost: 100 / 0.75 = 133.33, so taxes are (2000 - 133.33) * 0.25
						// = 466.67 and DiffInTax is 33.33. A bracket of exactly 1 divides by zero.
						decimal TaxesWithBeforeTax = ((SalaryAnnual / PaychecksDC) - (ContDCAdd / ((decimal)1.0 - TaxBracket))) * TaxBracket;
						decimal DiffInTax = TaxesPaid - TaxesWithBeforeTax;

						DataBank["strGrossPaycheck"] = TextForm.SetDollar(SalaryAnnual / PaychecksDC, 0);
						DataBank["strTaxBracket"] = TextForm.SetPercent(TaxBracket * (decimal)100.00, 0);
						DataBank["strContDCAdd"] = TextForm.SetDollar(ContDCAdd, 0);

						//Brief
						DataBank["strTaxesPaid"] = TextForm.SetDollar(TaxesPaid, 0);
						DataBank["strTakeHomeNone"] = TextForm.SetDollar((SalaryAnnual / PaychecksDC) * ((decimal)1.0 - TaxBracket) - ContDCAdd, 0);
						DataBank["strTaxSavings"] = TextForm.SetDollar(ContDCAdd * TaxBracket, 0);
						DataBank["strTaxesWith"] = TextForm.SetDollar(TaxesWithCont, 0);
						DataBank["strTakeHomeWith"] = TextForm.SetDollar((SalaryAnnual / PaychecksDC - ContDCAdd) * ((decimal)1.0 - TaxBracket), 0);
						DataBank["strContDCMore"] = TextForm.SetDollar(ContDCAdd / ((decimal)1.0 - TaxBracket), 0);
						DataBank["strTaxesMore"] = TextForm.SetDollar(TaxesWithBeforeTax, 0);
						DataBank["strDiffTaxMore"] = TextForm.SetDollar(DiffInTax, 0);

						// This one passes 2 to SetDollar where the neighbouring outputs pass 0.
						DataBank["strAfterTaxCost"] = TextForm.SetDollar(ContDCAdd * ((decimal)1.0 - TaxBracket), 2);
						// Per-paycheck figures scaled by PaychecksDC: 100 * 26 = 2600 a year, 650
						// saved at 0.25, 1950 after-tax cost.
						DataBank["strAnnualCont"] = TextForm.SetDollar(Convert.ToDecimal(ContDCAdd * PaychecksDC), 0);
						DataBank["strAnnualTaxSavings"] = TextForm.SetDollar(Convert.ToDecimal(ContDCAdd * PaychecksDC * TaxBracket), 0);
						DataBank["strAnnualAfterTaxCost"] = TextForm.SetDollar(Convert.ToDecimal(ContDCAdd * PaychecksDC * ((decimal)1.0 - TaxBracket)), 0);
						// Annual contributions are deducted from salary: 52000 - 2600 = 49400.
						DataBank["strTaxableIncome"] = TextForm.SetDollar(Convert.ToDecimal(SalaryAnnual - ContDCAdd * PaychecksDC), 0);
						// Same expression as strAnnualTaxSavings, so both keys hold the same
						// value.
						DataBank["strTakeHomeMore"] = TextForm.SetDollar(Convert.ToDecimal(ContDCAdd * PaychecksDC * TaxBracket),0);
						break;
					case "Graph1":
					{	
						//Calc Section
							int i = 0;
							decimal TaxBracket2 = DataBank.GetDecimal("TaxBracket");
							decimal RoRPctDC2 = DataBank.GetDecimal("RoRPctDC");
							decimal ContDCAdd2 = DataBank.GetDecimal("ContDCAdd");
							int Yrs2Ret2 = DataBank.GetInt32("Yrs2Ret");
							int Paychecks2Ret2 = DataBank.GetInt32("Paychecks2Ret");

							double AnnRateRetCalc = Convert.ToDouble(DataBank.GetDecimal("RoRPctDC"));
							// Exponent that turns an annual factor into one per paycheck.
							// PaychecksDC is read as an integer here but as a decimal in PreTax.
							double AnnRateRetPeriod = ((double)1.00 /  Convert.ToDouble(DataBank.GetInt32("PaychecksDC")));
							// The taxable plan earns the rate reduced by the bracket: 0.08 at 0.25
							// gives 0.06.
							double AnnPostTaxRate = AnnRateRetCalc * (1.0 - Convert.ToDouble(DataBank.GetDecimal("TaxBracket")));

							// The compounded per-period factor, rounded to 5 places: 1.08^(1/26)
							// is 1.00296 and 1.06^(1/26) is 1.00224.
							double RetCalcFactor = Math.Round(Math.Pow((1.0 + AnnRateRetCalc),AnnRateRetPeriod), 5);
							double PostTaxFactor = Math.Round(Math.Pow((1.0 + AnnPostTaxRate),AnnRateRetPeriod), 5);

							double Contribution = Math.Round(Convert.ToDouble(DataBank.GetDecimal("ContDCAdd")), 2);
							// The sheltered plan gets the grossed-up contribution, as in PreTax:
							// 100 / 0.75 = 133.33.
							double TaxDefContrib = Math.Round(Convert.ToDouble(DataBank.GetDecimal("ContDCAdd")) / ((double)1.0 - Convert.ToDouble(DataBank.GetDecimal("TaxBracket"))), 2);


						//Debug Data
							string s2 = RPath+"SelroTecGraph1.txt";
							Debug d = new Debug(s2);
							if(DebugOn)
							{	
								d.EndOfLine();
								d.AppendText("Graph 1: Tax Sheltered Annuity vs Taxable Plan");
								d.EndOfLine();
								d.EndOfLine();
								d.AppendText("Tax Bracket = " + TaxBracket2.ToString());
								d.EndOfLine();
								d.AppendText("Annual Rate of Return = " + RoRPctDC2.ToString());
								d.EndOfLine();
								d.AppendText("Number of Paychecks until Retirement = " + Paychecks2Ret2.ToString());
								d.EndOfLine();
								d.AppendText("TSA     Rate of Return Factor per Period = " + RetCalcFactor.ToString());
								d.EndOfLine();
								d.AppendText("Taxable Rate of Return Factor per Period = " + PostTaxFactor.ToString());
								d.EndOfLine();
                                
								d.AppendText("TSA     Contribution = " + TaxDefContrib.ToString());
								d.EndOfLine();
								d.AppendText("Taxable Contribution = " + Contribution.ToString());
								d.EndOfLine();
								d.EndOfLine();

								d.AppendText("Period       Taxable    TSA");
								d.EndOfLine();
								d.AppendText("-----------------------------");
								d.EndOfLine();
							}

						//Create Graph
							Graph Graph2 = new Graph();
							Graph2.Reset();
							Graph2.TitleX = (float) 0.50;
							Graph2.TitleY = (float) 0.10;
							Graph2.LegendX = (float) 0.85;
							Graph2.LegendY = (float) 0.18;
							Graph2.ColorOfBase = Color.FromArgb(0x60,0xFF,0xFF);
							string[] t2 = { "Tax Sheltered Annuity vs Taxable Plan" };
							Graph2.TitleText(t2, 0.05f);
							// Both series hold points 1 to Paychecks2Ret2, so the loop below
							// writes index i+1.
							Graph2.DataAdd("Taxable Plan", 1, Paychecks2Ret2, Color.FromArgb(0xFF,0x60,0x60), 2);
							Graph2.DataAdd("TSA Plan", 1, Paychecks2Ret2, Color.FromArgb(0x60,0x60,0xFF), 2);
							double fvTaxable = (double) 0;
							double fvTSA = (double) 0;

							// Each paycheck adds the contribution, then grows one period, rounding
							// to cents each step. The first step gives 100 * 1.00224 = 100.22 and
							// 133.33 * 1.00296 = 133.72. A count of zero or less leaves both
							// balances at 0.
							for(i=0;i<Paychecks2Ret2;i++)
							{
								fvTaxable = Math.Round((fvTaxable + Contribution) * PostTaxFactor, 2);
								fvTSA = Math.Round((fvTSA + TaxDefContrib) * RetCalcFactor, 2);
								if(DebugOn)
								{
									d.AppendText((i+1).ToString()+"        "+Library.TextForm.SetReal(fvTaxable, 2)+"      "+Library.TextForm.SetReal(fvTSA, 2));
									d.EndOfLine();
								}
								Graph2.SetValue("Taxable Plan",i+1,fvTaxable);
								Graph2.SetValue("TSA Plan",i+1,fvTSA);
							}
							if(DebugOn)
							{
								d.EndOfData();
							}
							DataBank["strTaxablePlan"] = TextForm.SetDollar(fvTaxable, 0);
							DataBank["strTaxDeferredPlan"] = TextForm.SetDollar(fvTSA, 0);
							DataBank["strTSAMoreGrowth"] = TextForm.SetDollar(fvTSA - fvTaxable, 0);

                            Graph2.ViewX = 0.0F;
                            Graph2.ViewY = 0.0F;
                            Graph2.AutoColumn();
							Graph2.AutoRow();
							// The chart is written to a fresh temporary file, read whole into
							// memory, then deleted. Only the bytes stay in the packet.
							string Path = System.IO.Path.GetTempFileName();
							Graph2.FileOut(Path);
							FileStream FS = new FileStream(Path, FileMode.Open, FileAccess.Read);
							int Size = (int) FS.Length;
							byte[] G = new byte[Size];
							FS.Read(G, 0, Size);
							FS.Close();
							File.Delete(Path);
							// This case stores the chart under "TheGraph", while Graph2 stores its
							// chart under "Graph2".
							DataBank["TheGraph"] = G;
							Graph2.Reset();
							break;
					}
					case "Graph2": //Graph 2
                    {
						//Calc Section
							int o = 0;
							decimal TaxBracket3 = DataBank.GetDecimal("TaxBracket");
							decimal RoRPctDC3 = DataBank.GetDecimal("RoRPctDC");
							decimal ContDCAdd3 = DataBank.GetDecimal("ContDCAdd");
							int Yrs2Ret3 = DataBank.GetInt32("Yrs2Ret");
							int Paychecks2Ret3 = DataBank.GetInt32("Paychecks2Ret");

							double AnnRateRetCalc2 = Convert.ToDouble(DataBank.GetDecimal("RoRPctDC"));
							double AnnRateRetPeriod2 = ((double)1.00 /  Convert.ToDouble(DataBank.GetInt32("PaychecksDC")));
							double AnnPostTaxRate2 = AnnRateRetCalc2 * (1.0 - Convert.ToDouble(DataBank.GetDecimal("TaxBracket")));

							double RetCalcFactor2 = Math.Round(Math.Pow((1.0 + AnnRateRetCalc2),AnnRateRetPeriod2), 5);
							double PostTaxFactor2 = Math.Round(Math.Pow((1.0 + AnnPostTaxRate2),AnnRateRetPeriod2), 5);

							double Contribution2 = Math.Round(Convert.ToDouble(DataBank.GetDecimal("ContDCAdd")), 2);
							double TaxDefContrib2 = Math.Round(Convert.ToDouble(DataBank.GetDecimal("ContDCAdd")) / ((double)1.0 - Convert.ToDouble(DataBank.GetDecimal("TaxBracket"))), 2);

							//Need calc from graph 1
							double fvTaxable2 = (double) 0;
							double fvTSA2 = (double) 0;
							for(o=0;o<Paychecks2Ret3;o++)
							{
								fvTaxable2 = Math.Round((fvTaxable2 + Contribution2) * PostTaxFactor2, 2);
								fvTSA2 = Math.Round((fvTSA2 + TaxDefContrib2) * RetCalcFactor2, 2);
							}
							DataBank["strTaxablePlan"] = TextForm.SetDollar(fvTaxable2, 0);
							DataBank["strTaxDeferredPlan"] = TextForm.SetDollar(fvTSA2, 0);
							
						//Create Graph
							Graph Graph2b = new Graph();
							Graph2b.Reset();
							Graph2b.TitleX = (float) 0.50;
							Graph2b.TitleY = (float) 0.10;
							Graph2b.LegendX = (float) 0.85;
							Graph2b.LegendY = (float) 0.18;
							Graph2b.ColorOfBase = Color.FromArgb(0x60,0xFF,0xFF);
							string[] t2b = { "Total After-Tax Income" };
							Graph2b.TitleText(t2b, 0.05f);

							// Payout months = (LifeExpAge - DALRATRARetAge) * 12, so 85 and 65
							// give 240. A negative result falls back to 120 months. Zero stays
							// zero and the loop below does not run.
							double MonthsForPayOut = ((Convert.ToDouble(DataBank.GetInt32("LifeExpAge")) - Convert.ToDouble(DataBank.GetInt32("DALRATRARetAge"))) * (double) 12);
							if(MonthsForPayOut < 0)
							{
								MonthsForPayOut = (double) 120;
							}
							Graph2b.DataAdd("Taxable Plan", 1, Convert.ToInt32(MonthsForPayOut), Color.FromArgb(0xFF,0x60,0x60), 2);
							Graph2b.DataAdd("TSA Plan", 1, Convert.ToInt32(MonthsForPayOut), Color.FromArgb(0x60,0x60,0xFF), 2);

							// The monthly rate is the annual rate divided by 12, not compounded
							// like the per-paycheck factors above.
							double AnnualRateRetMonth = (Convert.ToDouble(DataBank.GetDecimal("RoRPctDC")) / (double) 12);
							double TaxRate = DataBank.GetDouble("TaxBracket");
							// Each balance is negated and the period count is one more than
							// MonthsForPayOut. The rounded result is used as the fixed monthly
							// withdrawal in the loop below.
							double RetWithTax = Math.Round(Financial.PMT((double) 0,(fvTaxable2 * -1), AnnualRateRetMonth, (MonthsForPayOut + (double) 1), false), 2);
							double TSAWithTax = Math.Round(Financial.PMT((double) 0,(fvTSA2 * -1), AnnualRateRetMonth, (MonthsForPayOut + (double) 1), false), 2);

							double fvTaxableInt = (double) 0;
							double fvTaxableTax = (double) 0;
							double fvTaxableFree = (double) 0;

							double fvTSAInt = (double) 0;
							double fvTSATax = (double) 0;
							double fvTSAFree = (double) 0;
							
							string Path2 = RPath+"SelroTecGraph2.txt";
							Debug d2 = new Debug(Path2);
							if(DebugOn)
							{
								d2.EndOfLine();
								d2.AppendText("Graph 2: Total After-Tax Income");
								d2.EndOfLine();
								d2.EndOfLine();
								d2.AppendText("Tax Bracket = " + TaxBracket3.ToString());
								d2.EndOfLine();
								d2.AppendText("Annual Rate of Return = " + RoRPctDC3.ToString());
								d2.EndOfLine();
								d2.AppendText("Number of Months for Pay Out = " + MonthsForPayOut.ToString());
								d2.EndOfLine();
								d2.AppendText("TSA Starting Value =          " + fvTSA2.ToString());
								d2.EndOfLine();
								d2.AppendText("Taxable Plan Starting Value = " + fvTaxable2.ToString());
								d2.EndOfLine();
								d2.AppendText("Monthly Withdrawal from TSA Plan =     " + TSAWithTax.ToString());
								d2.EndOfLine();
								d2.AppendText("Monthly Withdrawal from Taxable Plan = " + RetWithTax.ToString());
								d2.EndOfLine();
								d2.EndOfLine();

								d2.AppendText("Period     Taxable  -   With  +  Interest  - Taxes  Total ATI           TSA     -  With  +  Interest  (Taxes)  Total ATI");
								d2.EndOfLine();
								d2.AppendText("------------------------------------------------------------------------------------------------------------------------");
								d2.EndOfLine();
							}
							// Each month subtracts the withdrawal first, then adds interest on
							// what is left. A balance under 1 zeroes both the balance and the
							// withdrawal, so that plan contributes nothing afterwards. The
							// withdrawal is then capped at the new balance, which limits only the
							// amount counted as income.
							for(o=0;o<MonthsForPayOut;o++)
							{
								fvTaxable2 = fvTaxable2 - RetWithTax;
								if(fvTaxable2 < 1)
								{
									fvTaxable2 = (double) 0;
									RetWithTax = (double) 0;
								}
								if(DebugOn)
								{
									// One debug row is built from several appends, and the line
									// ends only after the sheltered columns.
									d2.AppendText((o+1).ToString()+"        "+Library.TextForm.SetReal(fvTaxable2, 2));
								}
								fvTaxableInt = Math.Round(fvTaxable2 * AnnualRateRetMonth, 2);
								// The taxable plan pays tax on its interest. Example: 99200 *
								// 0.005 = 496 interest, 124 tax at 0.25, so 800 withdrawn adds
								// 676.
								fvTaxableTax = Math.Round(fvTaxableInt * TaxRate, 2);
								fvTaxable2 = Math.Round(fvTaxable2 + fvTaxableInt, 2);
								if(RetWithTax > fvTaxable2)
								{
									RetWithTax = fvTaxable2;
								}
								fvTaxableFree = Math.Round(fvTaxableFree + RetWithTax - fvTaxableTax, 2);

								fvTSA2 = fvTSA2 - TSAWithTax;
								if(fvTSA2 < 1)
								{
									fvTSA2 = (double) 0;
									TSAWithTax = (double) 0;
								}
								if(DebugOn)
								{
									d2.AppendText("     "+Library.TextForm.SetReal(RetWithTax, 2)+"    "+Library.TextForm.SetReal(fvTaxableInt, 2)+"    "+Library.TextForm.SetReal(fvTaxableTax, 2)+"    "+Library.TextForm.SetReal(fvTaxableFree, 2)+"        "+Library.TextForm.SetReal(fvTSA2, 2));
								}
								fvTSAInt = Math.Round(fvTSA2 * AnnualRateRetMonth, 2);
								// The sheltered plan pays tax on the withdrawal instead: 800 at
								// 0.25 is 200 tax, adding 600.
								fvTSATax = Math.Round(TSAWithTax * TaxRate, 2);
								fvTSA2 = Math.Round(fvTSA2 + fvTSAInt, 2);
								if(TSAWithTax > fvTSA2)
								{
									TSAWithTax = fvTSA2;
								}
								fvTSAFree = Math.Round(fvTSAFree + TSAWithTax - fvTSATax, 2);
								if(DebugOn)
								{
									d2.AppendText("     "+Library.TextForm.SetReal(TSAWithTax, 2)+"    "+Library.TextForm.SetReal(fvTSAInt, 2)+"    "+Library.TextForm.SetReal(fvTSATax, 2)+"    "+Library.TextForm.SetReal(fvTSAFree, 2));
									d2.EndOfLine();
								}

								// The first month's values become the per-month summary strings.
								if(o == 0)
								{
									DataBank["strTaxableIncome"] = TextForm.SetDollar(RetWithTax, 0);
									// Principal is the withdrawal less that month's interest.
									DataBank["strTaxablePrincipal"] = TextForm.SetDollar(RetWithTax - fvTaxableInt, 0);
									DataBank["strTaxableInterest"] = TextForm.SetDollar(fvTaxableInt, 0);
									DataBank["strTaxableTaxes"] = TextForm.SetDollar(fvTaxableTax, 0);
									DataBank["strTaxableFree"] = TextForm.SetDollar(fvTaxableFree, 0);
									DataBank["strTSAIncome"] = TextForm.SetDollar(TSAWithTax, 0);
									DataBank["strTSAInterest"] = TextForm.SetDollar(fvTSAInt, 0);
									DataBank["strTSATaxes"] = TextForm.SetDollar(fvTSATax, 0);
									DataBank["strTSAFree"] = TextForm.SetDollar(fvTSAFree, 0);
									DataBank["strAfterTaxDiff"] = TextForm.SetDollar(fvTSAFree - fvTaxableFree, 0);
								}
								Graph2b.SetValue("Taxable Plan", o+1, fvTaxableFree);
								Graph2b.SetValue("TSA Plan", o+1, fvTSAFree);
							}
							if(DebugOn)
							{
								d2.EndOfData();
							}
							// Totals are taken after the last payout month, or stay 0 when there
							// are no months.
							DataBank["strTaxableTI"] = TextForm.SetDollar(fvTaxableFree, 0);
							DataBank["strTSATI"] = TextForm.SetDollar(fvTSAFree, 0);
							DataBank["strTSAIncomeDiff"] = TextForm.SetDollar(fvTSAFree - fvTaxableFree, 0);

							Graph2b.ViewX = 0.0F;
							Graph2b.ViewY = 0.0F;
							Graph2b.AutoColumn();
							Graph2b.AutoRow();
							string Path3 = System.IO.Path.GetTempFileName();
							Graph2b.FileOut(Path3);
							FileStream FSb = new FileStream(Path3, FileMode.Open, FileAccess.Read);
							int Sizeb = (int) FSb.Length;
							byte[] Gb = new byte[Sizeb];
							FSb.Read(Gb, 0, Sizeb);
							FSb.Close();
							File.Delete(Path3);
							DataBank["Graph2"] = Gb;
							Graph2b.Reset();
							break;
					}
					default:
						// Unrecognised actions end the call with an exception that quotes the
						// action.
						throw new Exception("Unknown action \""+Action+"\"");
				}
			return;
		}
	}
}
