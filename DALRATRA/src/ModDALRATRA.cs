/*
 * A module that keeps illustration records under a person: each record holds a description, the
 * case the MitaVex form plug-in reads and writes (DataIn, DataOut, DataOptPrint) and its rendered
 * page and graphs as base64 text. DoAdd builds a starting case from the person's employers and
 * class-1 assets through two dialogs, then OpenTheData runs the form and, on OK, writes every
 * field back. MakeTheDraw draws a summary box whose graph thumbnails link back to DoAction as
 * ViewGraph commands. OnEnter must run before an AddIllustration command, since it fills add_list,
 * whose indexes the menu commands carry.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.IO;
using Microsoft.Win32;
using Library;
using DataNetModule;

namespace DALRATRA
{
	public class ModDALRATRA:Module
	{
		/// <summary>
		/// One AddIllustration menu entry: the module table to add to and the starting packet that
		/// table offered for a Person.* parent.
		/// </summary>
		protected class add_item
		{
			public string Table;
			public Library.Packet DataNew;
			public add_item(string Table, Library.Packet DataNew)
			{
				this.Table = Table;
				this.DataNew = DataNew;
			}
		}
		/// <summary>
		/// Filled by OnEnter; the position of each entry is the number carried by its
		/// "AddIllustration n" menu command.
		/// </summary>
		private ArrayList add_list;

		public ModDALRATRA() : base()
		{
			// RPath is the folder of this assembly, where the form plug-in and DALRATRASetup.Init
			// are looked for.
			Library.AssemblyInfo AI = new Library.AssemblyInfo();
			RPath = AI.RPath;

			Info["FormType"] = "LibBaseForm";
			Info["FormName"] = "MitaVex";
			// Creates the form plug-in once, only to copy its product settings; the optional
			// _Comment and _Extension values below override the defaults.
			Info["Info"] = Library.BaseFormLoad.GetInfo(RPath,"MitaVex");
			VNum = "1";
			Comment = "Straight Talk Retirement System";
			if(Info.GetPacket("Info").TestValue("_Comment")) Comment = Info.GetPacket("Info").GetString("_Comment");
			Company = Info.GetPacket("Info").GetString("NameCompany");
			Code = 62000;
			Table = "DALRATRA";
			Extension = "TelnoVio";
			if(Info.GetPacket("Info").TestValue("_Extension")) Extension = Info.GetPacket("Info").GetString("_Extension");

			ListParent.Clear();
			// Records can be added only under a Person.* parent; the menu text joins a fixed label
			// and Comment with '|'.
			ListParent.Add(new MyParent("Person.*", new MyAdd("Concept Illustration|"+Comment)));

			// DataIn, DataOut and DataOptPrint hold Packet markup, TheCanvas one base64 image and
			// TheGraphs base64 graphs separated by tabs.
			ListData.Clear();
			ListData.Add(new DataString("Description",40));
			ListData.Add(new DataText("DataIn"));
			ListData.Add(new DataText("DataOut"));
			ListData.Add(new DataText("DataOptPrint"));
			ListData.Add(new DataText("TheCanvas"));
			ListData.Add(new DataText("TheGraphs"));

			SortBy = new string[]{"Description"};
			TreeNode = "Description";

			add_list = new ArrayList();
		}
		public object SubBaseFormAction(string Command)
		{
			// Passed to the form as its callback; GetUpdateLast in any case gets this module's
			// Type appended, so "getupdatelast" becomes "getupdatelast <Type>" before SystemAction
			// handles it.
			if(String.Compare(Command,"GetUpdateLast",true) == 0) Command = Command+" "+Type;
			return SystemAction.Invoke(Command);
		}

		public override void OnEnter()
		{
			// The menu is rebuilt on each entry, and add_list is cleared with it so indexes stay
			// aligned with the menu items.
			ListMenu.Clear();
			ListMenu.Add(new MyMenu("Preview","Preview"));

			bool Separated = false;
			add_list.Clear();
			string[] ConnType = WhatCanAddTo.Invoke("Person.*");
			for(int I=0; I<ConnType.Length; I++)
			{
				Library.Packet FI = (Library.Packet)MasterAction.Invoke(ConnType[I],"GetInfo");
				string FormType = FI.GetString("FormType");
				// Only product-form modules whose comma-separated ProductClass holds Annuity or
				// EIA (case ignored, entries not trimmed) contribute; "Life,Annuity" qualifies on
				// its second entry.
				if(String.Compare(FormType,"LibProdForm",true) == 0)
				{
					string Product = FI.GetPacket("Info").GetString("ProductClass");
					if(Product.Length > 0)
					{
						string[] Prod = Product.Split(new char[]{','});
						for(int j=0; j<Prod.Length; j++)
						{
							if(String.Compare(Prod[j],"Annuity",true) == 0
							|| String.Compare(Prod[j],"EIA",true) == 0)
							{
								// Every add entry that type offers for a Person.* parent becomes a
								// menu item; the break below keeps a type with both Annuity and
								// EIA from being listed twice.
								ArrayList a = (ArrayList)MasterAction.Invoke(ConnType[I],"GetListAdd Person.*");
								foreach(MyAdd add in a)
								{
									// The separator goes in once, before the first such item.
									if(!Separated)
									{
										ListMenu.Add(new MyMenu("-",String.Empty));
										Separated = true;
									}
									// The command number is add_list.Count before the Add, so it
									// equals the entry's index: the first item is AddIllustration
									// 0.
									ListMenu.Add(new MyMenu(add.Text,"AddIllustration "+add_list.Count));
									add_list.Add(new add_item(ConnType[I],add.DataNew));
								}
								break;
							}
						}
					}
				}
			}
		}
		public override void DoAdd(Library.Packet DataNew)
		{
			// The new record is the current one; its parent person supplies the defaults.
			ModuleData ModData = GetData(GetID());
			string PersonID = WhoIsParent(ModData.ID);
			Library.Packet Vals = (Library.Packet)ModuleAction(PersonID,"GetPacketFull");

			Library.Packet Data = new Library.Packet();
			bool _CancelAll = false;
			ArrayList aEmp = new ArrayList();
			// Employer children of the person, in the same order as sid, so a dialog index maps
			// back through sid[rSelected].
			string[] sid = WhoIsChild(PersonID,"Employer.TelnoVio");
			for(int i=0,scnt=sid.Length; i<scnt; i++)
			{
				ModuleData dd = GetData(sid[i]);
				string Organization = (string)dd.GetField("Organization");
				string Title = (string)dd.GetField("Title");
				aEmp.Add(new MyEmployer(Organization,Title));
			}
			// Loops only so that cancelling the asset dialog can return to the employer dialog;
			// Reset clears what the last pass put in Data.
			while(true)
			{
				Data.Reset();
				int rSelected = -1;
				if(aEmp.Count > 0)
				{
					FormEmployer F = new FormEmployer(((float)SystemAction.Invoke("GetFontFactor")),aEmp);
					F.Init.Parent = (InitFile)SystemAction.Invoke("GetInitParent");
					// OK picks an employer; Cancel drops the whole add; any other result goes on
					// with no employer chosen. Without employers, the person's own employer name
					// and salary are used.
					switch(F.ShowDialog(Form.ActiveForm))
					{
						default:
							break;
						case DialogResult.OK:
							rSelected = F.Selected;
							break;
						case DialogResult.Cancel:
							_CancelAll = true;
							break;
					}
				}
				else
				{
					Data["EmployerName"] = Vals.GetString("ClientEmpName");
					Data["SalaryAnnual"] = Vals.GetDecimal("ClientCashInSalary");
				}
				if(_CancelAll) return;

				// No employer chosen: service is taken from age 25 to 65, so a birth date of
				// 3/15/1970 gives 3/15/1995 and 3/15/2035.
				if(rSelected == -1)
				{
					DateTime dDOB = (DateTime)ModuleAction(PersonID,"DOB");
					Data["DateHire"] = dDOB.AddYears(25);
					Data["DateRetire"] = dDOB.AddYears(65);
				}
				else
				{
					ModuleData dd = GetData(sid[rSelected]);
					Data["EmployerName"] = (string)dd.GetField("Organization");
					Data["SalaryAnnual"] = (decimal)ModuleAction(sid[rSelected],"CashIn");
					// PayIncrease is a percent, so 4 becomes 0.04.
					Data["SalaryIncPct"] = (decimal)ModuleAction(sid[rSelected],"PayIncrease")*0.01M;
					Data["PaychecksDC"] = (int)ModuleAction(sid[rSelected],"PayPeriods");
					Data["DateHire"] = (DateTime)dd.GetField("DateHire");
					Data["DateRetire"] = (DateTime)dd.GetField("DateRetire");
					bool SSParticipant = false;
					// NoSS equal to 0 marks a Social Security participant; any other value clears
					// it.
					if(((long)dd.GetField("NoSS")) == 0) SSParticipant = true;
					Data["SSParticipant"] = SSParticipant;
				}
				// The income goal starts at the full salary, and inflation at 3%.
				Data["IncomeGoalAnnual"] = Data.GetDecimal("SalaryAnnual");
				Data["LifeExpAge"] = Vals.GetInt32("ClientLifeExpAge");
				Data["InflationPct"] = 0.0300M;

				ArrayList aAsset = new ArrayList();
				if(Vals.TestArray("ClientAsset"))
				{
					int cnt = Vals.SizeArray("ClientAsset");
					for(int i=0; i<cnt; i++)
					{
						Library.Packet pk = Vals.GetPacket("ClientAsset",i);
						// Only class-1 assets are offered.
						if(pk.GetInt32("Class") == 1)
						{
							string Type = pk.GetString("Type");
							string Desc = pk.GetString("Description");
							decimal Rate = pk.GetDecimal("Rate");
							decimal Balance = pk.GetDecimal("Balance");
							decimal Premium = pk.GetDecimal("Premium");
							aAsset.Add(new MyAsset(Type,Desc,Rate,Balance,Premium));
						}
					}
				}

				decimal tBalance = 0;
				decimal tPremium = 0;
				decimal mRate = 0;

				bool GoBack = false;
				if(aAsset.Count > 0)
				{
					FormAsset F = new FormAsset(((float)SystemAction.Invoke("GetFontFactor")),aAsset);
					F.Init.Parent = (InitFile)SystemAction.Invoke("GetInitParent");
					// OK totals balances and premiums of the checked assets and keeps the highest
					// rate among them; any other result leaves all three at 0. Cancel returns to
					// the employer dialog when there is one, otherwise cancels the add.
					switch(F.ShowDialog(Form.ActiveForm))
					{
						default:
							break;
						case DialogResult.OK:
							foreach(MyAsset a in aAsset)
							{
								if(a.check)
								{
									tBalance += a.balance;
									tPremium += a.premium;
									mRate = Math.Max(mRate,a.rate);
								}
							}
							break;
						case DialogResult.Cancel:
							if(aEmp.Count > 0) GoBack = true;
							else _CancelAll = true;
							break;
					}
				}
				if(GoBack) continue;
				Data["ValueDC"] = tBalance;
				Data["ContDC"] = tPremium;
				// Rates are percents: checked assets at 5 and 6.5 give RoRPctDC 0.065.
				Data["RoRPctDC"] = mRate*0.01M;

				// Markup is wrapped in a Packet element, the element name MarkupIn is given when
				// the field is read back.
				ModData.SetField("DataIn","<Packet>\r\n"+Data.MarkupOut(false)+"</Packet>\r\n");
				Library.Packet op = new Library.Packet();
				op["PageReport"] = 1;
				ModData.SetField("DataOptPrint","<Packet>\r\n"+op.MarkupOut(false)+"</Packet>\r\n");
				// After a cancel the fields are still set on ModData, but neither the form nor
				// SetData runs; SetData is called only when the form ends with OK.
				if(!_CancelAll && OpenTheData(ModData)) SetData(ModData);
				break;
			}
		}
		public override object DoAction(string Command)
		{
			object Ret = null;
			// An empty separator array splits on white space, so "ViewGraph 2" gives the command
			// and its argument; the command is matched without regard to case.
			string[] cmd = Command.Split(new char[]{});
			if(cmd.Length > 0) switch(cmd[0].Trim().ToUpper())
			{
				case "PREVIEW":
				{
					ModuleData ModData = GetData(GetID());

					// The printer stored in the print options goes to the preview form.
					Library.Packet DataOptPrint = new Library.Packet();
					DataOptPrint.MarkupIn((string)ModData.GetField("DataOptPrint"),"Packet");
					string Printer = DataOptPrint.GetString("Printer");

					string sCanvas = (string)ModData.GetField("TheCanvas");
					// The stored page is decoded into a temporary file for the preview form and
					// deleted after it closes.
					string TempFile = Path.GetTempFileName();
					FileWrite(TempFile,Convert.FromBase64String(sCanvas));
					FormOutput F = new FormOutput(Printer,TempFile);
					F.Text = "Preview "+Comment+" \""+((string)ModData.GetField("Description"))+"\"";
					F.Init.Parent = (InitFile)SystemAction.Invoke("GetInitParent");
					F.ShowDialog(Form.ActiveForm);
					File.Delete(TempFile);
					break;
				}
				case "VIEWGRAPH":
				{
					if(cmd.Length > 1)
					{
						int index;
						// A non-numeric or missing argument throws; an index at or past the graph
						// count does nothing.
						try { index = Convert.ToInt32(cmd[1].Trim()); }
						catch { throw new Exception("Action \"ViewGraph\" - parameter invalid"); }
						ModuleData ModData = GetData(GetID());
						string sGraphs = (string)ModData.GetField("TheGraphs");
						if(sGraphs.Length > 0)
						{
							// One base64 graph per tab-separated entry, in the order OpenTheData
							// wrote them, which is also the order of the thumbnails' ViewGraph
							// links.
							string[] graphs = sGraphs.Split(new char[]{'\t'});
							if(index < graphs.Length)
							{
								string TempFile = Path.GetTempFileName();
								FileWrite(TempFile,Convert.FromBase64String(graphs[index]));
								Library.Graph G = new Library.Graph();
								G.FileIn(TempFile);
								File.Delete(TempFile);
								Library.FormGraph F = new Library.FormGraph(G);
								F.Init.Parent = (InitFile)SystemAction.Invoke("GetInitParent");
								F.ShowDialog(Form.ActiveForm);
							}
						}
					}
					else throw new Exception("Action \"ViewGraph\" - parameter missing");
					break;
				}
				case "ADDILLUSTRATION":
				{
					if(cmd.Length > 1)
					{
						int index;
						try { index = Convert.ToInt32(cmd[1].Trim()); }
						catch { throw new Exception("Action \"AddIllustration\" - parameter invalid"); }
						int indexmin = 0;
						int indexmax = (add_list.Count)-1;
						// The index must name an entry OnEnter added: with three entries,
						// AddIllustration 5 throws with the range 0 to 2, and with none every
						// index throws.
						if(index < indexmin || index > indexmax) throw new Exception("Action \"AddIllustration\" - parameter invalid {must be from "+indexmin+" to "+indexmax+"}");
						add_item ai = (add_item)add_list[index];

						ModuleData ModData = GetData(GetID());
						Library.Packet data_in = new Library.Packet();
						data_in.MarkupIn((string)ModData.GetField("DataIn"),"Packet");
						Library.Packet data_out = new Library.Packet();
						data_out.MarkupIn((string)ModData.GetField("DataOut"),"Packet");

						string Table = ai.Table;
						Library.Packet DataNew = new Library.Packet();
						// The entry's template is copied into a fresh packet before DataIn is set
						// on it.
						DataNew.Import(ai.DataNew);
						// The new record's DataIn is built from this illustration's case and
						// results.
						DataNew["DataIn"] = AddAnnuity(data_in,data_out);

						string PersonID = WhoIsParent(ModData.ID);
						// The new record goes under the same person, in the table the menu entry
						// came from.
						ModuleAdd(PersonID,Table,DataNew);
					}
					else throw new Exception("Action \"AddIllustration\" - parameter missing");
					break;
				}
			}
			// Every command returns null.
			return Ret;
		}

		public override bool DoSetup()
		{
			bool T = false;
			// The setup file sits beside the assembly and holds the HideGraph flag MakeTheDraw
			// reads.
			string FName = RPath+"DALRATRASetup.Init";
			Library.InitFile IF = new Library.InitFile();
			IF.Parent = (InitFile)SystemAction.Invoke("GetInitParent");
			IF.FileLoad(FName);
			FormSetup F = new FormSetup(((float)SystemAction.Invoke("GetFontFactor")));
			F.Text = "Setup "+Comment;
			F.Init.Parent = (InitFile)SystemAction.Invoke("GetInitParent");
			// The dialog shows the inverse of the stored HideGraph; on OK the inverse of its
			// choice is saved and true returned, while Cancel leaves the file and returns false.
			F.ShowGraph = !IF.GetBoolean("HideGraph");
			if(F.ShowDialog(Form.ActiveForm) == DialogResult.OK)
			{
				IF.TokenSet("HideGraph",!F.ShowGraph);
				IF.FileSave(FName);
				T = true;
			}
			return T;
		}
		public override bool CanCut()
		{
			// Cut and paste are always refused, with a warning.
			MessageBox.Show("The illustration cannot be moved because it is matched to the person.","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			return false;
		}
		public override bool CanPaste()
		{
			MessageBox.Show("The illustration cannot be moved because it is matched to the person.","Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			return false;
		}
		public override string MakeTheTag(ModuleData MyData)
		{
			// The tag is the description alone.
			string Desc = (string)MyData.GetField("Description");

			return Desc;
		}
		public override void MakeTheDraw(ModuleData MyData,ModuleDraw MyDraw)
		{
			// HideGraph is read on each draw, so a DoSetup change shows on the next one.
			string FName = RPath+"DALRATRASetup.Init";
			Library.InitFile IF = new Library.InitFile();
			IF.Parent = (InitFile)SystemAction.Invoke("GetInitParent");
			IF.FileLoad(FName);
			bool ShowGraph = !IF.GetBoolean("HideGraph");

			Size size = Size.Empty;

			Library.Packet DataIn = new Library.Packet();
			DataIn.MarkupIn((string)MyData.GetField("DataIn"),"Packet");
			Library.Packet DataOut = new Library.Packet();
			DataOut.MarkupIn((string)MyData.GetField("DataOut"),"Packet");

			string sDesc = (string)MyData.GetField("Description");
			string sDate = DataIn.GetDateTime("DateIll").ToString("MM/dd/yyyy");
			string sEmp = DataIn.GetString("EmployerName");
			string sDates = DataIn.GetDateTime("DateHire").ToString("MM/dd/yyyy")+" to "+DataIn.GetDateTime("DateRetire").ToString("MM/dd/yyyy");
			string sIncome = Library.TextForm.SetDollar(DataIn.GetDecimal("IncomeGoalAnnual"),2);
			string Header = "DALRATRA";

			// Values start at x=124, so each width is 124 plus the text width plus a 4 px margin;
			// a 200 px description gives 328. Height 106 covers the header and five 16 px rows
			// from y=22, ending at 102, plus 4.
			size.Width = 124;
			size.Height = 106;
			size.Width = Math.Max(size.Width,4+MyDraw.GetSize(Header,MyDraw.FontHead,18,FontStyle.Bold).Width+4);
			size.Width = Math.Max(size.Width,124+MyDraw.GetSize(sDesc,MyDraw.FontText,16,FontStyle.Regular).Width+4);
			size.Width = Math.Max(size.Width,124+MyDraw.GetSize(sDate,MyDraw.FontText,16,FontStyle.Regular).Width+4);
			size.Width = Math.Max(size.Width,124+MyDraw.GetSize(sEmp,MyDraw.FontText,16,FontStyle.Regular).Width+4);
			size.Width = Math.Max(size.Width,124+MyDraw.GetSize(sDates,MyDraw.FontText,16,FontStyle.Regular).Width+4);
			size.Width = Math.Max(size.Width,124+MyDraw.GetSize(sIncome,MyDraw.FontText,16,FontStyle.Regular).Width+4);
			if(ShowGraph)
			{
				// Room for one 80 px thumbnail with margins, and a 60 px thumbnail row starting at
				// y=106.
				size.Width = Math.Max(size.Width,92);
				size.Height += 68;
			}

			MyDraw.Reset(size);

			Point pt = Point.Empty;
			pt.X = 4;
			pt.Y = 4;
			MyDraw.PutHead(Header,pt,DrawTextXAlign.Left,DrawTextYAlign.Top,18,FontStyle.Bold);

			pt.X = 4;
			pt.Y = 22;
			MyDraw.PutText("Description:",pt,DrawTextXAlign.Left,DrawTextYAlign.Top,16,FontStyle.Bold);
			pt.Y += 16;
			MyDraw.PutText("Date:",pt,DrawTextXAlign.Left,DrawTextYAlign.Top,16,FontStyle.Bold);
			pt.Y += 16;
			MyDraw.PutText("Employer:",pt,DrawTextXAlign.Left,DrawTextYAlign.Top,16,FontStyle.Bold);
			pt.Y += 16;
			MyDraw.PutText("Service:",pt,DrawTextXAlign.Left,DrawTextYAlign.Top,16,FontStyle.Bold);
			pt.Y += 16;
			MyDraw.PutText("Goal:",pt,DrawTextXAlign.Left,DrawTextYAlign.Top,16,FontStyle.Bold);
			pt.Y += 16;

			pt.X = 124;
			pt.Y = 22;
			MyDraw.PutText(sDesc,pt,DrawTextXAlign.Left,DrawTextYAlign.Top,16,FontStyle.Regular);
			pt.Y += 16;
			MyDraw.PutText(sDate,pt,DrawTextXAlign.Left,DrawTextYAlign.Top,16,FontStyle.Regular);
			pt.Y += 16;
			MyDraw.PutText(sEmp,pt,DrawTextXAlign.Left,DrawTextYAlign.Top,16,FontStyle.Regular);
			pt.Y += 16;
			MyDraw.PutText(sDates,pt,DrawTextXAlign.Left,DrawTextYAlign.Top,16,FontStyle.Regular);
			pt.Y += 16;
			MyDraw.PutText(sIncome,pt,DrawTextXAlign.Left,DrawTextYAlign.Top,16,FontStyle.Regular);
			pt.Y += 16;

			// Where the five rows end: 22 + 5*16.
			int base_net = 102;
			if(ShowGraph)
			{
				string sGraphs = (string)MyData.GetField("TheGraphs");
				if(sGraphs.Length > 0)
				{
					string[] graphs = sGraphs.Split(new char[]{'\t'});
					string TempFile = Path.GetTempFileName();
					// Each graph is drawn at 128x96 and placed in an 80x60 cell; cells sit 88 px
					// apart from x=4, so graph 2 starts at x=180.
					int sx = 128;
					int sy = 96;
					int sw = 80;
					int sh = 60;
					int gcnt = graphs.Length;
					for(int g=0; g<gcnt; g++)
					{
						// The one temporary path is reused: FileWrite recreates the file the
						// previous pass deleted.
						FileWrite(TempFile,Convert.FromBase64String(graphs[g]));
						Library.Graph G = new Library.Graph();
						G.FileIn(TempFile);
						File.Delete(TempFile);
						G.ModeLabel = 0;
						G.ModeTitle = 0;
						G.ModeLegend = 0;
						Rectangle r = new Rectangle(4+(88*g),base_net+4,sw,sh);
						MyDraw.PutImage(G.Draw(sx,sy),true,true,r);
						// Clicking a thumbnail sends ViewGraph with its index to DoAction.
						MyDraw.LinkAdd(r,"Click to view","ViewGraph "+g);
					}
				}
			}
		}
		public override bool OpenTheData(ModuleData MyData)
		{
			bool ret = false;

			Library.Packet Data = new Library.Packet();

			Data["Description"] = MyData.GetField("Description");

			// The form gets the parent person's packet and the stored case; DataOut starts empty,
			// and whatever the form leaves in it replaces the stored results on OK.
			Library.Packet p_person = (Library.Packet)ModuleAction(WhoIsParent(MyData.ID),"GetPacket");
			Library.Packet DataIn = new Library.Packet();
			DataIn.MarkupIn((string)MyData.GetField("DataIn"),"Packet");
			Library.Packet DataOut = new Library.Packet();
			Library.Packet DataOptPrint = new Library.Packet();
			DataOptPrint.MarkupIn((string)MyData.GetField("DataOptPrint"),"Packet");
			Library.Canvas Images = new Library.Canvas();
			ArrayList Graphs = new ArrayList();

			Library.InitFile Init = (Library.InitFile)SystemAction.Invoke("GetInitParent");
			Library.ProxySetup ProxyNET = (Library.ProxySetup)SystemAction.Invoke("GetProxySetup");
			Library.StateList States = (Library.StateList)SystemAction.Invoke("GetStateList");
			try
			{
				// Runs the MitaVex form in Pro mode; SubBaseFormAction is its way back to the
				// host.
				if(Library.BaseFormLoad.Invoke(RPath,"MitaVex",Form.ActiveForm,Library.BaseFormMode.Pro,Data,p_person,DataIn,DataOut,DataOptPrint,
				Images,Graphs,Init,ProxyNET,States,new Library.CallbackBaseFormAction(SubBaseFormAction)) == DialogResult.OK)
				{
					MyData.SetField("Description",Data.GetString("Description"));
					MyData.SetField("DataIn","<Packet>\r\n"+DataIn.MarkupOut(false)+"</Packet>\r\n");
					MyData.SetField("DataOut","<Packet>\r\n"+DataOut.MarkupOut(false)+"</Packet>\r\n");
					MyData.SetField("DataOptPrint","<Packet>\r\n"+DataOptPrint.MarkupOut(false)+"</Packet>\r\n");

					string TempFile = Path.GetTempFileName();
					string Encoded = String.Empty;
					// The page is saved as JPEG, read back and stored as base64, the format
					// PREVIEW decodes.
					Images.ImageType = "JPEG";
					Images.FileOut(TempFile);
					Encoded = Convert.ToBase64String(FileRead(TempFile));
					File.Delete(TempFile);
					MyData.SetField("TheCanvas",Encoded);

					Encoded = String.Empty;
					int gcnt = Graphs.Count;
					// Each graph is written to the temporary path, encoded and joined with tabs,
					// the format ViewGraph and MakeTheDraw split.
					for(int g=0; g<gcnt; g++)
					{
						((Library.Graph)Graphs[g]).FileOut(TempFile);
						if(Encoded.Length > 0) Encoded = Encoded+'\t';
						Encoded = Encoded+Convert.ToBase64String(FileRead(TempFile));
						File.Delete(TempFile);
					}
					MyData.SetField("TheGraphs",Encoded);
					ret = true;
				}
			}
			catch(Exception err)
			{
				// Any error from the form or the encoding is shown and the result stays false, so
				// DoAdd does not call SetData.
				MessageBox.Show(err.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return ret;
		}

		/// <summary>
		/// Pads t with spaces or cuts it to exactly s characters, marking a cut with "...":
		/// "Retirement" at 6 gives "Ret...", at 12 "Retirement  ". When t is longer, s must be at
		/// least 3.
		/// </summary>
		private string FixSize(string t, int s)
		{
			string l = String.Empty;
			int d = s-t.Length;
			if(d < 0)
			{
				string trail = "...";
				l = t.Substring(0,s-(trail.Length))+trail;
			}
			else if(d > 0) l = t+(new String(' ',d));
			else l = t;
			return l;
		}
		private byte[] FileRead(string fname)
		{
			// A missing file gives an empty array.
			byte[] ret = new byte[0];
			if(File.Exists(fname))
			{
				FileStream F = new FileStream(fname,FileMode.Open,FileAccess.Read);
				int flen = (int)F.Length;
				ret = new byte[flen];
				F.Read(ret,0,flen);
				F.Close();
			}
			return ret;
		}
		private void FileWrite(string fname, byte[] data)
		{
			// FileMode.Create overwrites any existing file.
			FileStream F = new FileStream(fname,FileMode.Create,FileAccess.Write);
			int flen = data.Length;
			F.Write(data,0,flen);
			F.Close();
		}

		/// <summary>
		/// Builds the input of an annuity record from this illustration: the premium from the DC
		/// balance and monthly payments by age.
		/// </summary>
		private Library.Packet AddAnnuity(Library.Packet data_in, Library.Packet data_out)
		{
			Library.Packet DataNew = new Library.Packet();
			DataNew["Type"] = 1;
			DataNew["IsIRA"] = true;
			DataNew["Premium"] = data_in.GetDecimal("ValueDC");
			// All 100 MP slots start at 0; each AccumAge entry then sets its age's slot to
			// AccumPMT over 12, rounded to cents, so 1000 at age 50 gives MP[50] = 83.33.
			for(int i=0; i<100; i++) DataNew["MP",i] = 0;
			int cnt = data_out.SizeArray("AccumAge");
			for(int i=0; i<cnt; i++)
			{
				int age = data_out.GetInt32("AccumAge",i);
				decimal amt = data_out.GetDecimal("AccumPMT",i);
				DataNew["MP",age] = Math.Round((amt/12),2);
			}
			DataNew["ModePrem"] = 3;
			DataNew["WithType"] = "Amount";
			// Withdrawals are zeroed the same way.
			for(int i=0; i<100; i++) DataNew["MW",i] = 0;
			DataNew["ModeWith"] = 0;
			return DataNew;
		}
	}
}
