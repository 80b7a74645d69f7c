/*
 * Renders an income tax refund comparison report onto a Canvas from an RTF template stored as a
 * resource. DoPrint extracts the template and optional logo and watermark images to temporary
 * files, then registers token substitutions from the person, input and output packets. It then
 * turns on the page sections chosen in the option packet and renders any graphs to bitmaps.
 * Finally it runs the template's logic, substitution and ledger table steps and draws the result.
 * Page footers are added only to the pages between the leading and trailing sections. Every
 * temporary file is recorded in one list and deleted when DoPrint finishes, even after an
 * exception.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Collections;
using Library;

namespace Tax1040Print
{
    /// <summary>
    /// Report printer driven by the BasePrint framework, which calls DoPrint with the data packets
    /// and a target Canvas.
    /// </summary>
    public class Tax1040Print : BasePrint
    {
        /// <summary>
        /// Proposal date formatted as "MMMM d, yyyy"; used in the date token and in every footer.
        /// </summary>
        string PropDate;
        /// <summary>
        /// Version text shown in the version token and in the footer's right-hand label.
        /// </summary>
        string PropVersion;

        /// <summary>
        /// First canvas page this report draws, and the last page it draws.
        /// </summary>
        int PageFrom;
        int PageTo;
        /// <summary>
        /// Counts of leading pages (cover, disclosure, worksheet) and trailing pages (graph) that
        /// receive no footer.
        /// </summary>
        int PagePre;
        int PagePost;



        /// <summary>
        /// Reads the assembly's description and resource path; the second assignment sets VNum to
        /// "1", replacing the assembly version.
        /// </summary>
        public Tax1040Print()
        {
            AssemblyInfo ainfo = new AssemblyInfo();
            this.VNum = ainfo.Version.ToString();
            this.Comment = ainfo.Description;
            this.RPath = ainfo.RPath;

            this.VNum = "1";
        }

        /// <summary>
        /// Throws if no page option is on; the caller's Canvas gets the report appended after its
        /// existing pages.
        /// </summary>
        public override void DoPrint(Packet DataPerson,Packet DataIn,Packet DataOut,Packet DataOption,Canvas C)
        {int i,n;
         ArrayList A;
         Template T;
         ResLoad loader;
         string rlayout;
         TemplateInfo ti;
         string s,s1,s2;
         Bitmap imagec;
         int width,height;
         float aspectc;
         int MAXx,MAXy;
         float aspectp;
         int x,y;
         string si;
         string st;
         Bitmap imagew;
         float aspectw;

         //setup default info

         this.PropDate=DataIn.GetDateTime("DateOfProposal").ToString("MMMM d, yyyy");

         //setup template

         A=new ArrayList();

         T=new Template();

         T.LogicIf   ="$#if";
         T.LogicElse ="$#else";
         T.LogicEnd  ="$#endif";

         T.TableStart="$#table";
         T.TableStop ="$#endtable";
         T.EntryStart="$#entry";
         T.EntryStop ="$#endentry";

         //load template

         loader=new ResLoad();

         // The template path is added to A so that the finally block deletes it.
         rlayout=Path.GetTempFileName();
         loader.Extract(this.RPath+"Tax1040Print.NETRes|Tax1040Print.RTF",rlayout);
         A.Add(rlayout);
         try
          {

         ti=T.FileRead(rlayout);

         //create version string

         s="";

         if(ti.Comments.TestValue("VNum"))
          {s="."+ti.Comments.GetString("VNum");
          }

         this.PropVersion=DataIn.GetString("Version")+"."+DataOut.GetString("Version")+"."+this.VNum+s;

         // A StampOutput value replaces the whole computed version string.
         if(DataIn.TestValue("StampOutput")==true)
          {this.PropVersion=DataIn.GetString("StampOutput");
          }

         //create logo/product image string

         si="";

         s1=Path.GetTempFileName();
         A.Add(s1);

         // The short-circuit tries the GIF only when the JPG extraction fails; both write to the
         // same temp file. When both fail, $Logo is substituted with an empty string.
         if(ExtractImage(loader,"Tax1040Print.NETRes|Logo.jpg",s1)==true || ExtractImage(loader,"Tax1040Print.NETRes|Logo.gif",s1)==true)
          {

           imagec=new Bitmap(s1);
           width =imagec.Size.Width;
           height=imagec.Size.Height;
           aspectc=(float)width/(float)height;
           imagec.Dispose();

           // The logo is fitted into a box 4320 wide by 1440 high, which gives a box aspect of
           // 3.0.
           MAXx=6480-(1440+720);
           MAXy=2880-(1440+0);

           aspectp=(float)MAXx/(float)MAXy;

           x=0;
           y=0;

           // Wider images are fitted to the box width and taller ones to its height. For example,
           // a 600x100 logo has aspect 6 > 3, so x=4320 and y=4320*100/600=720.
           if(aspectc>aspectp)
            {x=MAXx;
             y=MAXx*height/width;
            }
           else
            {x=MAXy*width/height;
             y=MAXy;
            }

           // Builds an inline image tag with the temp path escaped for the canvas and then with
           // its backslashes doubled.
           si="\\{Image,0,0,"+x.ToString()+","+y.ToString()+","+CanvasEscape.Out(s1).Replace("\\","\\\\")+",True\\}";
          }

         T.SubToken("$Logo",si);

         //create watermark image string

         st="";

         s2=System.IO.Path.GetTempFileName();
         A.Add(s2);

         // Same JPG-then-GIF fallback as the logo, into a separate temp file.
         if(ExtractImage(loader,"Tax1040Print.NETRes|Watermark.jpg",s2)==true || ExtractImage(loader,"Tax1040Print.NETRes|Watermark.gif",s2)==true)
          {

           imagew=new Bitmap(s2);
           width =imagew.Size.Width;
           height=imagew.Size.Height;
           aspectw=(float)width/(float)height;
           imagew.Dispose();

           // The watermark box is 9360 by 12960, an aspect of about 0.722.
           MAXx=9360;
           MAXy=12960;

           aspectp=(float)MAXx/(float)MAXy;

           x=0;
           y=0;

           // For example, a 400x800 image has aspect 0.5, below the box aspect, so y=12960 and
           // x=12960*400/800=6480.
           if(aspectw>aspectp)
            {x=MAXx;
             y=MAXx*height/width;
            }
           else
            {x=MAXy*width/height;
             y=MAXy;
            }

           st="\\{Image,0,0,"+x.ToString()+","+y.ToString()+","+CanvasEscape.Out(s2).Replace("\\","\\\\")+",True\\}";
          }

         T.SubToken("$Watermark",st);

         //substitute tokens

         T.SubToken("$ProposalDate",this.PropDate);
         T.SubToken("$ProposalVersion",this.PropVersion);

         T.SubToken("$CNameFirst",  DataPerson.GetString("ClientNameFirst"));
         T.SubToken("$CNameMiddle", DataPerson.GetString("ClientNameMiddle"));
         T.SubToken("$CNameLast",   DataPerson.GetString("ClientNameLast"));

         T.SubToken("$ClientName",DataPerson.GetString("ClientName"));

         // Conditional skips blank values, so these tokens stay unsubstituted in the template
         // instead of being replaced with empty text.
         Conditional(T,"$CAddress",DataPerson.GetString("ClientAddress"));
         Conditional(T,"$CCity",DataPerson.GetString("ClientCity"));
         T.SubToken("$CStateCode",DataPerson.GetString("ClientStateCode"));
         T.SubToken("$CStateName",DataPerson.GetString("ClientStateName"));
         Conditional(T,"$CZip",DataPerson.GetString("ClientZip"));
         // The locale is empty whenever the city is blank, so the state and zip alone never
         // produce a locale line.
         Conditional(T,"$CLocale",GetLocale(DataPerson.GetString("ClientCity"),DataPerson.GetString("ClientStateCode"),DataPerson.GetString("ClientZip")));

         T.SubToken("$CDOB",DataPerson.GetDateTime("ClientDOB").ToString("MMMM d, yyyy"));

         T.SubToken("$CAge",DataPerson.GetInt32("ClientAge").ToString());

         // A ClientSex of 0 maps to Male; any other value maps to Female.
         if(DataPerson.GetInt32("ClientSex")==0)
          {T.SubToken("$CSex","Male");
          }
         else
          {T.SubToken("$CSex","Female");
          }

         T.SubToken("$ANameFirst", DataPerson.GetString("AgentNameFirst"));
         T.SubToken("$ANameMiddle",DataPerson.GetString("AgentNameMiddle"));
         T.SubToken("$ANameLast",  DataPerson.GetString("AgentNameLast"));

         T.SubToken("$AName",DataPerson.GetString("AgentName"));

         Conditional(T,"$AAgency",DataPerson.GetString("AgentAgency"));
         Conditional(T,"$AAddress",DataPerson.GetString("AgentAddress"));
         Conditional(T,"$ACity",DataPerson.GetString("AgentCity"));
         T.SubToken("$AStateCode",DataPerson.GetString("AgentStateCode"));
         T.SubToken("$AStateName",DataPerson.GetString("AgentStateName"));
         Conditional(T,"$AZip",DataPerson.GetString("AgentZip"));
         Conditional(T,"$ALocale",GetLocale(DataPerson.GetString("AgentCity"),DataPerson.GetString("AgentStateCode"),DataPerson.GetString("AgentZip")));
         Conditional(T,"$APhone",DataPerson.GetString("AgentPhone"));
         Conditional(T,"$AEMail",DataPerson.GetString("AgentEmail"));

         // The license token is substituted only for a non-blank license, with a "License: "
         // prefix.
         s=DataPerson.GetString("AgentLicense");
         if(s.Trim().Length>0)
          {T.SubToken("$ALicense","License: "+s);
          }

         T.SubToken("$BName",DataPerson.GetString("BrokerName"));
         T.SubToken("$BAddress",DataPerson.GetString("BrokerAddress"));
         T.SubToken("$BCity",DataPerson.GetString("BrokerCity"));
         T.SubToken("$BStateCode",DataPerson.GetString("BrokerStateCode"));
         T.SubToken("$BStateName",DataPerson.GetString("BrokerStateName"));
         T.SubToken("$BZip",DataPerson.GetString("BrokerZip"));
         T.SubToken("$BLocale",GetLocale(DataPerson.GetString("BrokerCity"),DataPerson.GetString("BrokerStateCode"),DataPerson.GetString("BrokerZip")));
         T.SubToken("$BAddressLine",GetAddressLine(DataPerson.GetString("BrokerAddress"),GetLocale(DataPerson.GetString("BrokerCity"),DataPerson.GetString("BrokerStateCode"),DataPerson.GetString("BrokerZip"))));
         T.SubToken("$BPhone",DataPerson.GetString("BrokerPhone"));

         T.SubToken("Yeer",DataOut.GetString("Yeer"));
         T.SubToken("EffectiveDate",DataOut.GetString("EffectiveDate"));

         T.SubToken("Increase403b",DataOut.GetString("Increase403b"));

         T.SubToken("LastYearTax",DataOut.GetString("LastYearTax"));
         T.SubToken("TotalIncome",DataOut.GetString("TotalIncome"));
         T.SubToken("TaxableIncBefore",DataOut.GetString("TaxableIncBefore"));
         T.SubToken("TaxableIncAfter",DataOut.GetString("TaxableIncAfter"));

         T.SubToken("RetSavingsBefore",DataOut.GetString("RetSavingsBefore"));
         T.SubToken("AGIBefore",DataOut.GetString("AGI"));
         T.SubToken("ItemDeds",DataOut.GetString("ItemDeds"));
         T.SubToken("Exxmpt",DataOut.GetString("Exxmpt"));
         T.SubToken("TaxBefore",DataOut.GetString("TaxBefore"));
         T.SubToken("ChildCredit",DataOut.GetString("ChildCredit"));
         T.SubToken("Child2Credit",DataOut.GetString("ChildCredit2"));
         T.SubToken("OtherCredits",DataOut.GetString("OtherCredits"));
         T.SubToken("TotalCredits",DataOut.GetString("TotalCredits"));
         T.SubToken("Other2Credits",DataOut.GetString("OtherCredits2"));
         T.SubToken("Total2Credits",DataOut.GetString("TotalCredits2"));
         T.SubToken("WithBefore",DataOut.GetString("WithBefore"));
         T.SubToken("BottomBefore",DataOut.GetString("BottomBefore"));
         T.SubToken("RefundBefore",DataOut.GetString("RefundBefore"));

         if(DataOut.GetDecimal("WithBefore")>=DataOut.GetDecimal("BottomBefore"))
          {T.SubToken("isRefund","");
          }
         else
          {T.SubToken("isDecrease","");
          }

         T.SubToken("RetSavingsAfter",DataOut.GetString("RetSavingsAfter"));
         T.SubToken("AGIAfter",DataOut.GetString("AGI2"));
         T.SubToken("Item2Deds",DataOut.GetString("Item2Deds"));
         T.SubToken("TaxAfter",DataOut.GetString("TaxAfter"));
         T.SubToken("BottomAfter",DataOut.GetString("BottomAfter"));
         T.SubToken("WithAfter",DataOut.GetString("WithAfter"));
         T.SubToken("RefundAfter",DataOut.GetString("RefundAfter"));

         T.SubToken("Increase403b",DataOut.GetString("Increase403b"));

         T.SubToken("Paycheck403bBefore",DataOut.GetString("Paycheck403bBefore"));
         T.SubToken("Paycheck403bAfter",DataOut.GetString("Paycheck403bAfter"));
         T.SubToken("PaycheckFedBefore",DataOut.GetString("PaycheckFedBefore"));
         T.SubToken("PaycheckFedAfter",DataOut.GetString("PaycheckFedAfter"));
         T.SubToken("NetPayBefore",DataOut.GetString("NetPayBefore"));
         T.SubToken("NetPayAfter",DataOut.GetString("NetPayAfter"));
         T.SubToken("NewWithholding",DataOut.GetString("WithAfter"));
         T.SubToken("RemainingPaychecks",DataOut.GetString("RemainingPaychecks"));
         T.SubToken("RefundDiff",DataOut.GetString("RefundDiff"));
         T.SubToken("NetPayDiff",DataOut.GetString("NetPayDiff"));
         T.SubToken("RetDiff",DataOut.GetString("RetDiff"));
         T.SubToken("TaxSavings",DataOut.GetString("TaxSavings"));
         T.SubToken("Xmt",DataOut.GetString("Xmt"));
         T.SubToken("ExtraWith",DataOut.GetString("ExtraWith"));
         T.SubToken("BoxName",DataOut.GetString("BoxName"));

         //establish available output

         n=0;

         this.PagePre=0;
         this.PagePost=0;

         // Each enabled section sets n=1 to show that at least one page was chosen.
         if(DataOption.GetInt32("PageCover")==1)
          {n=1;
           T.SubToken("$PageCover","");
           this.PagePre+=1;
          }

         if(DataOption.GetInt32("PageDisclosure")==1)
          {n=1;
           T.SubToken("$PageDisclosure","");

           // An empty broker name selects the default disclosure text instead of the broker
           // disclosure.
           if(DataPerson.GetString("BrokerName").Length>0)
            {T.SubToken("$DiscloseBroker","");
            }
           else
            {T.SubToken("$DiscloseDefault","");
            }

           this.PagePre+=1;
          }

         if(DataOption.GetInt32("PageWorksheet")==1)
          {n=1;
           T.SubToken("$PageWorksheet","");
           this.PagePre+=1;
          }

         if(DataOption.GetInt32("PageGraph")==1)
          {string[] graphlist;

           // Each name in this list selects a graph and also forms its Layout option key and
           // template token suffixes.
           graphlist=new string[1]{"TaxBracket"};

           for(n=graphlist.Length,i=0;i<n;i++)
            {Graph g;
             Packet gp;

             g=new Graph();

             gp=new Packet();
             gp["Graph"]=graphlist[i];
             if(DataOption.TestValue("Layout"+graphlist[i])==true)
              {gp["Layout"]=DataOption.GetString("Layout"+graphlist[i]);
              }
             gp["Theme"]=1;

             // Fills g using the Tax1040Graph loader, passing the per-graph packet with its
             // optional layout and theme 1.
             BaseGraphLoad.Invoke(this.RPath,"Tax1040Graph",DataPerson,DataIn,DataOut,gp,g);

             s1=Path.GetTempFileName();
             A.Add(s1);
             // The graph is drawn at 480x360 and saved as a BMP temp file, which is deleted in the
             // finally block.
             using(Bitmap gb=g.Draw(480,360))
              {gb.Save(s1,System.Drawing.Imaging.ImageFormat.Bmp);
              }

             T.SubToken("$GraphFile"+graphlist[i],CanvasEscape.Out(s1).Replace("\\","\\\\"));

             s2=g.Description;
             // CRLF line breaks in the graph description become RTF paragraph breaks.
             s2=s2.Replace("\r\n","\\par ");

             T.SubToken("$GraphText"+graphlist[i],s2);
            }

           n=1;
           T.SubToken("$PageGraph","");
           this.PagePost+=1;
          }

         // Throws when every Page option is off; the finally block still deletes the temp files.
         if(n==0)
          {throw(new Exception("Empty output (\"Page...\" indicators all off)"));
          }

         //substitute tags

         T.SubToken("$FilePath",CanvasEscape.Out(this.RPath).Replace("\\","\\\\"));

         // All tokens are registered above before logic, substitution and the ledger table are
         // applied in this order.
         T.DoLogic();
         T.DoSub();

         //insert ledger

         T.TableClear();

         T.DoTable("LEDGER");

         //display on canvas

         this.PageFrom=C.PageTotal;
         // Pages are numbered from one past the canvas's current total, so the report follows any
         // earlier output.
         this.PageFrom+=1;

         C.PageNumber=this.PageFrom;
         // Page size comes from the template, with 1440 margins on four sides.
         C.SetPageSize(this.PageFrom,new Size(ti.PageXSize,ti.PageYSize));
         C.MarginTop=1440;
         C.MarginBottom=1440;
         C.MarginLeft=1440;
         C.MarginRight=1440;
         C.MarginIndent=0;

         T.ToCanvas(C);

         // After ToCanvas, PageTotal is the last page of this report.
         this.PageTo=C.PageTotal;

         //add page footer

         C.MarginTop=0;
         C.MarginBottom=0;
         C.FontName="Arial";
         C.FontSize=8;

         // Counts the footer pages. For example, PageFrom=3, PagePre=2, PagePost=1 and PageTo=9
         // give n=9-1-(3+2)+1=4, so pages 5 to 8 are labelled "Page 1 of 4" to "Page 4 of 4".
         n=this.PageTo - this.PagePost - (this.PageFrom + this.PagePre) + 1;

         for(i=0;i<n;i++)
          {C.PageNumber=this.PageFrom+this.PagePre+i;

           C.CursorY=360;

           C.FontSize=6;
           C.FontBold=false;
           C.FontItalic=false;

           // All three footer texts are set at the same vertical position, and the left, center
           // and right justification keeps them apart.
           C.CursorY=14760;
           C.Justify=CanvasAlign.Left;
           C.PutText("Printed "+this.PropDate);
           C.NewParagraph();

           C.CursorY=14760;
           C.Justify=CanvasAlign.Center;
           C.PutText("Page "+(i+1).ToString()+" of "+n.ToString());
           C.NewParagraph();

           C.CursorY=14760;
           C.Justify=CanvasAlign.Right;
           C.PutText("Income Tax Refund Comparison "+this.PropVersion);
           C.NewParagraph();

           C.PutText("Copyright "+System.DateTime.Today.Year.ToString()+", TelnoVio, Inc. All rights reserved.");
           C.NewParagraph();
          }
          }
         finally
          {
         //clean up

         for(n=A.Count,i=0;i<n;i++)
          {File.Delete((string)A[i]);
          }
          }
        }



        //utility

#region "Utility"

        bool ExtractImage(ResLoad loader,string sname,string tname)
        {bool flag;

         // Any exception from Extract is swallowed and reported as false, so a missing resource is
         // treated as having no image.
         flag=false;

         try
          {loader.Extract(this.RPath+sname,tname);

           flag=true;
          }
         catch
          {
          }

         return(flag);
        }

        /// <summary>
        /// Joins the address and locale with ", " only when both are non-empty; either one alone is
        /// returned unchanged.
        /// </summary>
        string GetAddressLine(string d_address,string d_locale)
        {string s;

         s="";

         s+=d_address;

         if(d_locale.Length>0)
          {if(s.Length>0)
            {s+=", ";
            }

           s+=d_locale;
          }

         return(s);
        }

        /// <summary>
        /// Formats "City, ST  zip" with two spaces before the zip. For example, "Springfield",
        /// "ST", "" gives "Springfield, ST".
        /// </summary>
        string GetLocale(string d_city,string d_state,string d_zip)
        {string s;

         s="";
         if(d_city.Length>0)
          {s+=d_city+", "+d_state;

           if(d_zip.Length>0)
            {s+="  "+d_zip;
            }
          }

         return(s);
        }

        /// <summary>
        /// Substitutes the token only when its value has non-whitespace text.
        /// </summary>
        void Conditional(Template layout,string tkey,string tdata)
        {
         if(tdata.Trim().Length==0)
          {return;
          }

         layout.SubToken(tkey,tdata);
        }

#endregion

    } //end of class

} //end of namespace
