/*
 * Builds a retirement income presentation for one client, driven by DoModule with an action name.
 * "Enter" reads hire, illness, retirement and life-expectancy dates plus pay figures from the
 * Packet and fills the private age, pay, income and gap fields. It then has DrawChart render two
 * 800x600 charts from those fields into temporary bitmap files. Finally it writes formatted
 * strings and flags back into the same Packet, including a 403(b) maximum from a separately loaded
 * calc. "Exit" deletes the two chart files named in the Packet, so it must follow an "Enter" on
 * the same Packet.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Data;
using Library;

namespace DALRATRAPresent
{
	/// <summary>
	/// Present DALRATRA data to client in HTML form.
	/// </summary>
	public class DALRATRAPresent : Library.External
	{
		/// <summary>
		/// Ages in whole completed years, set during "Enter" and read by DrawChart to place points
		/// along the chart's horizontal axis.
		/// </summary>
		private int AgeStart = 0;
		private int AgeNow = 0;
		private int AgeRetire = 0;
		private int AgeStop = 0;
		/// <summary>
		/// Pay values at hire, now, retirement and life expectancy; PayStop is the divisor for
		/// every vertical position in DrawChart, so it must be nonzero.
		/// </summary>
		private decimal PayStart = 0;
		private decimal PayNow = 0;
		private decimal PayRetire = 0;
		private decimal PayStop = 0;
		/// <summary>
		/// Annual retirement income goal, copied from IncomeGoalAnnual.
		/// </summary>
		private decimal GoalNow = 0;
		/// <summary>
		/// Plan income for the first and last retirement years, read from the indexed "DALRATRA"
		/// entries.
		/// </summary>
		private decimal IncRetire = 0;
		private decimal IncStop = 0;
		/// <summary>
		/// COLA rates from the three STRSCOLA keys; only the first nonzero one, in the order
		/// simple, _NY, compound, picks the COLAFormula text.
		/// </summary>
		private decimal IncCOLA = 0;
		private decimal IncCOLACompound = 0;
		private decimal IncCOLA_NY = 0;
		/// <summary>
		/// Pay minus plan income at retirement and at life expectancy; GapRetire is drawn as a
		/// label on the first chart.
		/// </summary>
		private decimal GapRetire = 0;
		private decimal GapStop = 0;
		/// <summary>
		/// Inflation as a fraction, so 0.03 is shown as 3% after multiplying by 100.
		/// </summary>
		private decimal Inflation = 0;

		/// <summary>
		/// Constructor
		/// </summary>
		public DALRATRAPresent() : base()
		{
			// Version, description and RPath come from AssemblyInfo; RPath is later passed to
			// BaseCalcLoad.Invoke to find the 403(b) calc.
			AssemblyInfo ai = new AssemblyInfo();
			this.VNum = ai.Version.ToString();
			this.Comment = ai.Description;
			this.RPath = ai.RPath;
			// The final VNum is this fixed string, replacing the assembly version assigned above.
			this.VNum = "2006.1.0";
		}

		/// <summary>
		/// Execution method
		/// </summary>
		/// <param name="DataBank">Client data</param>
		/// <param name="Action">Requested action</param>
		public override void DoModule(Packet DataBank, string Action)
		{
			// ********************************
			// Enter : Set up for calc

			switch(Action)
			{
				// ********************************
				// Enter : Set up for calc

				case "Enter":
				{
					// Action names are matched case-sensitively, and any name other than "Enter"
					// or "Exit" throws.
					DateTime d_dob;
					double pay_start, pay_now, pay_retire, retire_goal;
					double inflation;
					int w_px, h_px;
					string fn_temp;
					Bitmap Bmap;
					Graphics Pict;
					Packet t_pkgIn1, t_pkgIn2, t_pkgOut;

					// ******** Pull data

					// DOB
					if(DataBank.TestValue("ClientDOB") == true) d_dob = DataBank.GetDateTime("ClientDOB");
					else d_dob = DateTime.Today.AddYears(-DataBank.GetInt32("ClientAge")); 

                    // Age when hired by DALRATRA
                    AgeStart = (int)CalculateAge(d_dob, DataBank.GetDateTime("DateHire"), AgeMode.AgeLast);

                    // Age when dx
                    AgeNow = (int)CalculateAge(d_dob, DataBank.GetDateTime("DateIll"), AgeMode.AgeLast);

                    // Age at retirement
                    AgeRetire = (int)CalculateAge(d_dob, DataBank.GetDateTime("DateRetire"), AgeMode.AgeLast);

                    // Age at plan stop (life expectancy)
                    AgeStop = DataBank.GetInt32("LifeExpAge");

					// Pulls
					pay_now = DataBank.GetDouble("SalaryAnnual");
					// Rates such as SalaryIncPct and InflationPct are used as fractions, the same
					// way Inflation is scaled by 100 below.
					retire_goal = DataBank.GetDouble("IncomeGoalAnnual");
					double pay_incr = DataBank.GetDouble("SalaryIncPct");

					// Earned $
					PayStart = (decimal)Financial.PV(pay_now, 0, pay_incr, AgeNow - AgeStart, true);
					// PayStart comes from Financial.PV applied to current pay at the salary
					// increase rate over the AgeNow - AgeStart years between hire and illness.
					PayNow = (decimal)pay_now;

					// Retirement $
					pay_retire = Financial.FV(pay_now, 0, pay_incr, AgeRetire - AgeNow, true);
					// Retirement pay grows current pay at pay_incr over the years to retirement,
					// and PayStop then grows that at inflation over the years of retirement.
					inflation = DataBank.GetDouble("InflationPct"); 
					PayRetire = (decimal)pay_retire;
					PayStop = (decimal)Financial.FV(pay_retire, 0, inflation, AgeStop - AgeRetire, true);
					GoalNow = (decimal)retire_goal;

					// Get DALRATRA income
					IncRetire = DataBank.GetDecimal("DALRATRA", 0);
					// With retirement at 60 and life expectancy 85 this reads index 24, the last
					// of the 25 yearly entries counted from index 0.
					IncStop = DataBank.GetDecimal("DALRATRA", AgeStop - AgeRetire - 1);

					// Get Income Gap
					GapRetire = PayRetire - IncRetire;
					GapStop = PayStop - IncStop; 

					// Return rate
					Inflation = (decimal)inflation;


					// ********** Create Chart #1 in file

					w_px = 800;
					h_px = 600;
					// Both charts share one size; DrawChart scales its padding, fonts and stroke
					// widths from these two numbers.
					Bmap = new Bitmap(w_px, h_px); // rev to 800x600
					Pict = Graphics.FromImage(Bmap);
					DrawChart(false, w_px, h_px, Pict);
					Pict.Dispose();
					// GetTempFileName creates an empty file that Save overwrites, so the path is
					// already reserved and can be stored for the "Exit" step to delete.
					fn_temp = Path.GetTempFileName();
					Bmap.Save(fn_temp, System.Drawing.Imaging.ImageFormat.Bmp);
					Bmap.Dispose();
					// The chart path is kept in the Packet because the "Exit" call reads it back
					// from there.
					DataBank["DALRATRAChart1"] = fn_temp;

					// ********** Create Chart #2 in file

					Bmap = new Bitmap(w_px, h_px); // rev to 800x600
					Pict = Graphics.FromImage(Bmap);
					// Passing true adds the life-expectancy projection and the "Increasing Income
					// Gap" key; the first chart instead shows the retirement gap amount.
					DrawChart(true, w_px, h_px, Pict);
					Pict.Dispose();
					fn_temp = Path.GetTempFileName();
					Bmap.Save(fn_temp, System.Drawing.Imaging.ImageFormat.Bmp);
					Bmap.Dispose();
					DataBank["DALRATRAChart2"] = fn_temp;

					// ********** Get data for digest

					// Current year
					DataBank["CurrentYear"] = DataBank.GetDateTime("DateIll").Year.ToString();

					// Client age data:
					DataBank["ClientAgeStart"] = TextForm.SetInteger(AgeStart);
					DataBank["ClientAgeNow"] = TextForm.SetInteger(AgeNow);
					DataBank["ClientAgeRetire"] = TextForm.SetInteger(AgeRetire);
					DataBank["ClientAgeStop"] = TextForm.SetInteger(AgeStop);
					// Unlike the neighbouring values, YrsRetired is stored as a raw int rather
					// than formatted text.
					DataBank["YrsRetired"] = AgeStop - AgeRetire;

					// Client income data:
					DataBank["ClientPayStart"] = TextForm.SetDollar(PayStart, 0);
					DataBank["ClientPayNow"] = TextForm.SetDollar(PayNow, 0);
					DataBank["ClientPayRetire"] = TextForm.SetDollar(PayRetire, 0);
					DataBank["Cont403b"] = TextForm.SetDollar(DataBank.GetDecimal("ContDC"), 0);

					// Client retirement goal
					DataBank["GoalIncRetire"] = TextForm.SetDollar(GoalNow, 0);

					// DALRATRA data
					DataBank["YearsAverage"] = TextForm.SetInteger(DataBank.GetInt32("DALRATRAYrsAverage"));
					DataBank["SalaryAverage"] = TextForm.SetDollar(DataBank.GetDecimal("DALRATRASalaryBasis"), 0);
					DataBank["PercentPerYear"] = TextForm.SetPercent(DataBank.GetDecimal("DALRATRARetFactor") * 100, 3);
					DataBank["YearsOfService"] = TextForm.SetReal(DataBank.GetDecimal("YOS"), 2);

					// Retirement data
					DataBank["RetirementIncome"] = TextForm.SetDollar(DataBank.GetDecimal("DALRATRAIncomeAnnual"), 0);
					DataBank["BonusIncome"] = TextForm.SetDollar(DataBank.GetDecimal("DALRATRAIncomeBonus"), 0);
					DataBank["TotalRetNeed"] = TextForm.SetDollar(DataBank.GetDecimal("GoalReq"), 0);
					DataBank["TotalDALRATRAIncome"] = TextForm.SetDollar(DataBank.GetDecimal("GoalDALRATRA"), 0);
					DataBank["TotalSSIncome"] = TextForm.SetDollar(DataBank.GetDecimal("SSTotalIncome"), 0);
					// Plan gap is the required goal minus plan income minus Social Security
					// income; for example 900,000 - 600,000 - 200,000 gives 100,000.
					DataBank["TotalDALRATRAGap"] = TextForm.SetDollar(DataBank.GetDecimal("GoalReq") - DataBank.GetDecimal("GoalDALRATRA") - DataBank.GetDecimal("SSTotalIncome"), 0);
					DataBank["Total403bIncome"] = TextForm.SetDollar(DataBank.GetDecimal("GoalDC"), 0);
					DataBank["TotalRetGap"] = TextForm.SetDollar(DataBank.GetDecimal("TotalGap"), 0);
					DataBank["TotalInflation"] = TextForm.SetPercent(Inflation * 100, 2);

					// isSS 
					if(DataBank.GetDecimal("SSTotalIncome") > (decimal)0) DataBank["isSS"] = "True";
					else DataBank["isSS"] = "False";


					// ********** 403(b) data

					// Get 403b MAC for this client
					t_pkgIn1 = new Packet();
					t_pkgIn2 = new Packet();
					t_pkgOut = new Packet();
					t_pkgIn1["ClientDOB"] = d_dob;
					t_pkgIn2["SalaryAnnual"] = PayNow;
					t_pkgIn2["DateIll"] = DataBank.GetDateTime("DateIll");
					// Date of birth goes in the first input packet and salary and illness date in
					// the second; only "403bMaximum" is read back from the output packet.
					BaseCalcLoad.Invoke(RPath, "MAC403bCalc", t_pkgIn1, t_pkgIn2, t_pkgOut, "CalcBasic");
					DataBank["403bMAC"] = TextForm.SetDollar(t_pkgOut.GetDecimal("403bMaximum"), 0);

					// RoR
					DataBank["403bRoR"] = TextForm.SetPercent(DataBank.GetDecimal("RoRPctDC") * 100, 2);
					DataBank["403bAgeExpire"] = TextForm.SetInteger(DataBank.GetInt32("DCDry"));

					// Gap?
					if(DataBank.GetDecimal("TotalGap") > 0) DataBank["IsGap"] = true;
					else DataBank["IsGap"] = false;

					// Bonus?
					if(DataBank.GetDecimal("DALRATRAIncomeBonus") > 0) DataBank["IsBonus"] = true;
					else DataBank["IsBonus"] = false;

					// COLA style
					IncCOLA = DataBank.GetDecimal("STRSCOLA");
					IncCOLA_NY = DataBank.GetDecimal("STRSCOLA_NY");
					IncCOLACompound = DataBank.GetDecimal("STRSCOLA_Compound");
					// The nesting gives precedence: simple COLA first, then the _NY rate, then the
					// compound rate, and an empty string when all three are zero.
					if(IncCOLA == 0)
					{
						if(IncCOLA_NY == 0)
						{
							if(IncCOLACompound == 0)
							{
								DataBank["COLAFormula"] = String.Empty;
							}
							else
							{
								DataBank["COLAFormula"] = "This annual income increases by " 
									+ TextForm.SetPercent(IncCOLACompound * 100, 2) 
									+ " each year";
							}
						}
						else
						{
							// The rate shown is half the inflation rate as a percent, so inflation
							// 0.03 prints as 1.5%, and the _NY value itself is not part of the
							// text.
							DataBank["COLAFormula"] = "The first $18,000 of this annual income increases " 
								+ TextForm.SetPercent(Inflation * 50, 1) 
								+ " each year.";
						}
					}
					else
					{
						DataBank["COLAFormula"] = "This annual income increases " 
							+ TextForm.SetPercent(IncCOLA * 100, 2) 
							+ " each year (simple interest)";
					}

					// Bump from Choice Wedge
					DataBank["ChoiceBump403b"] = TextForm.SetDollar(DataBank.GetDecimal("DCPerPayReq"), 0);

					break;
				}

				// ********************************
				// Exit : Clean up

				case "Exit":
				{
					// Both paths were stored by "Enter", so this step relies on "Enter" having run
					// on the same Packet.
					File.Delete(DataBank.GetString("DALRATRAChart1"));
					File.Delete(DataBank.GetString("DALRATRAChart2"));

					break;
				}

				// ********************************
				// Else

				default:
				{
					throw new Exception("Unknown action \"" + Action + "\"");
				}
			}
		}

		/// <summary>
		/// Draw a single-color 'mat' w/ a shadow
		/// </summary>
		/// <param name="g">Drawing surface</param>
		/// <param name="r">Dimensions</param>
		/// <param name="c_mat">Mat color</param>
		/// <param name="c_shadow">Shadow color</param>
		private void DrawMat(Graphics g, Rectangle r, Color c_mat, Color c_shadow)
		{
			// The mat is an ellipse filling the rectangle, not a rectangle.
			Brush b_mat = new SolidBrush(c_mat);
			Brush b_shadow = new SolidBrush(c_shadow);
			int i;
			Rectangle rt = new Rectangle(r.Location, r.Size);

			// Three copies shifted by 1, 2 and 3 pixels down and right build up a soft shadow,
			// because the shadow colour is translucent; the mat is then painted over them at the
			// original position.
			for(i = 0; i < 3; i++)
			{
				rt.Offset(1, 1);
				g.FillEllipse(b_shadow, rt);
			}
			g.FillEllipse(b_mat, r);

			b_shadow.Dispose();
			b_mat.Dispose();
		}

		/// <summary>
		/// Draw a line with a shadow at 1 o'clock
		/// </summary>
		/// <param name="g">Drawing surface</param>
		/// <param name="a">Start point</param>
		/// <param name="b">End point</param>
		/// <param name="w">Stroke width in pixels</param>
		/// <param name="c_line">Line color</param>
		/// <param name="c_shadow">Shadow color</param>
		private void DrawLine(Graphics g, Point a, Point b, int w, Color c_line, Color c_shadow)
		{
			// Three shadow strokes are drawn offset 1 to 3 pixels in both x and y, and the real
			// line is drawn last so it sits on top.
			Pen p_line = new Pen(c_line, w);
			Pen p_shadow = new Pen(c_shadow, w);
			int i;

			for(i = 0; i < 3; i++)
			{
				g.DrawLine(p_shadow, a.X + i + 1, a.Y + i + 1, b.X + i + 1, b.Y + i + 1);
			}
			g.DrawLine(p_line, a.X, a.Y, b.X, b.Y);

			p_shadow.Dispose();
			p_line.Dispose();
		}

		/// <summary>
		/// Draw an arrow pointing at given points with a shadow
		/// </summary>
		/// <param name="g">Draw surface</param>
		/// <param name="a">Start points</param>
		/// <param name="b">Arrow points</param>
		/// <param name="w">Width/multiplier</param>
		/// <param name="c_arrow">Arrow color</param>
		/// <param name="c_shadow">Shadow color</param>
		private void DrawArrow(Graphics g, Point a, Point b, int w, Color c_arrow, Color c_shadow)
		{
			Brush b_arrow = new SolidBrush(c_arrow);
			Brush b_shadow = new SolidBrush(c_shadow);
			double dx, dy;
			double rad;
			// rw is 15 degrees, the half-angle between each barb and the shaft.
			double rw = Math.PI / 12.0d;
			double len0, len1;
			Point ph0 = new Point();
			Point[] pt;
			int i;

			// calc line length & direction

			dx = b.X - a.X;
			dy = b.Y - a.Y;

			// dy == 0 is tested first so that dy / dx is never 0/0. When dx is 0 and dy is
			// nonzero, the double division gives an infinity, and Atan of that is a vertical
			// angle.
			if(dy == 0) // horizontal line
			{
				if(dx > 0) rad = 0.0d;
				else rad = Math.PI;
			}
			else
			{
				rad = Math.Atan(dy / dx);
				// Atan only covers -90 to 90 degrees, so leftward vectors are turned half a circle
				// to point the right way.
				if(dx < 0) rad += Math.PI; // adjust to full circle
			}

			// The head length is six times the width; the shaft stops that far short of b.
			len1 = w * 6;
			len0 = Math.Sqrt(Math.Pow(dx, 2.0d) + Math.Pow(dy, 2.0d)) - len1;

			// calc head

			ph0.X = a.X + System.Convert.ToInt32(len0 * Math.Cos(rad));
			// Worked case: a=(0,0), b=(0,100), w=4 gives rad = 90 degrees, len1=24 and len0=76, so
			// the shaft ends at (0,76).
			ph0.Y = a.Y + System.Convert.ToInt32(len0 * Math.Sin(rad));

			pt = new Point[3];

			// The tip is 0.75 of the head length past the shaft end, at (0,94) in that case, so
			// the arrow stops 6 pixels short of b.
			pt[0].X = ph0.X + System.Convert.ToInt32(len1 * 0.75d * Math.Cos(rad));
			pt[0].Y = ph0.Y + System.Convert.ToInt32(len1 * 0.75d * Math.Sin(rad));
			// The two barbs run back from the tip at 180 degrees plus and minus rw, each len1
			// long.
			pt[1].X = pt[0].X + System.Convert.ToInt32(len1 * Math.Cos(rad + Math.PI + rw));
			pt[1].Y = pt[0].Y + System.Convert.ToInt32(len1 * Math.Sin(rad + Math.PI + rw));
			pt[2].X = pt[0].X + System.Convert.ToInt32(len1 * Math.Cos(rad + Math.PI - rw));
			pt[2].Y = pt[0].Y + System.Convert.ToInt32(len1 * Math.Sin(rad + Math.PI - rw));

			// draw shadow

			DrawLine(g, a, ph0, w, c_arrow, c_shadow);

			// A copy is moved one pixel further each pass so the original head points stay
			// unchanged for the final fill.
			Point[] pt2 = new Point[3];

			pt2[0].X = pt[0].X;
			pt2[0].Y = pt[0].Y;
			pt2[1].X = pt[1].X;
			pt2[1].Y = pt[1].Y;
			pt2[2].X = pt[2].X;
			pt2[2].Y = pt[2].Y;

			for(i = 0; i < 3; i++)
			{
				pt2[0].X += 1;
				pt2[0].Y += 1;
				pt2[1].X += 1;
				pt2[1].Y += 1;
				pt2[2].X += 1;
				pt2[2].Y += 1;

				g.FillPolygon(b_shadow, pt2);
			}

			// draw it

			g.FillPolygon(b_arrow, pt);

			b_shadow.Dispose();
			b_arrow.Dispose();
		}

		/// <summary>
		/// Draw text with a shadow
		/// </summary>
		/// <param name="g">Drawing surface</param>
		/// <param name="a">Center point</param>
		/// <param name="c_text">Text color</param>
		/// <param name="c_shadow">Shadow color</param>
		/// <param name="t">Text string</param>
		/// <param name="fname">Font name</param>
		/// <param name="fsize">Font size in pico</param>
		/// <param name="fstyle">Font style</param>
		private void DrawText(Graphics g, Point a, Color c_text, Color c_shadow, 
			string t, string fname, int fsize, FontStyle fstyle)
		{
			Brush b_text = new SolidBrush(c_text);
			Brush b_shadow = new SolidBrush(c_shadow);
			// Size is in pixels because of GraphicsUnit.Pixel, which is why callers derive it from
			// the image height.
			Font f = new Font(fname, fsize, fstyle, GraphicsUnit.Pixel);
			Size s = g.MeasureString(t, f).ToSize();
			int x, y;
			int i;

			// start

			x = a.X - s.Width / 2;
			y = a.Y - s.Height / 2;
			for(i = 0; i < 3; i++)
			{
				g.DrawString(t, f, b_shadow, x + i + 1, y + i + 1);
			}
			g.DrawString(t, f, b_text, x, y);

			f.Dispose();
			b_shadow.Dispose();
			b_text.Dispose();
		}

		/// <summary>
		/// Draw a target
		/// </summary>
		/// <param name="g">Drawing surface</param>
		/// <param name="a">Center point</param>
		/// <param name="s">Outer diameter in pixels</param>
		/// <param name="c_target">Color</param>
		private void DrawTarget(Graphics g, Point a, int s, Color c_target)
		{
			Brush b_target = new SolidBrush(c_target);
			Rectangle r = Rectangle.Empty;
			int i, w;

			for(i = 0; i < 5; i++)
			{
				// Diameters shrink by a fifth each ring; with s=150 they are 150, 120, 90, 60 and
				// 30. Even rings use the target colour and odd rings white, drawn largest first so
				// each covers the centre of the last.
				w = (int)(s * (1.0f - (0.2f * i)));
				r.X = a.X - (w / 2);
				r.Y = a.Y - (w / 2);
				r.Width = w;
				r.Height = w;
				if(i % 2 == 0) g.FillEllipse(b_target, r);
				else g.FillEllipse(Brushes.White, r);
			}

			b_target.Dispose();
		}

		/// <summary>
		/// Paints the whole surface white so the saved bitmap has no uninitialised background.
		/// </summary>
		private void DrawBack(int sx, int sy, Graphics g)
		{
			g.FillRectangle(Brushes.White, 0, 0, sx, sy);
		}

		/// <summary>
		/// Needs AgeStop different from AgeStart and a nonzero PayStop, since both are divisors for
		/// every plotted point. The fields must be filled by "Enter" before the call.
		/// </summary>
		private void DrawChart(bool end, 
			int sx, int sy, Graphics g)
		{
			// Scalables

            DrawBack(sx, sy, g);

			// At 800x600 the plot area is (160, 180) with size 480x240.
			int pad_x = (int)(sx * 0.20f);
			int pad_y = (int)(sy * 0.30f);
			Rectangle r_chart = new Rectangle(pad_x, pad_y, sx - (pad_x * 2), sy - (pad_y * 2));
			// Shadow and target colours have alpha 32, so the stacked shadow passes darken
			// gradually and the target shows through.
			Color c_shadow = Color.FromArgb(32, 0, 0, 0);
			Color c_chart = Color.FromArgb(255, 64, 64, 64);
			Color c_head = Color.FromArgb(255, 192, 72, 72);
			Color c_exp = Color.FromArgb(255, 72, 72, 208);
			Color c_exp_head = Color.FromArgb(255, 160, 160, 255);
			Color c_inc = Color.FromArgb(255, 72, 192, 72);
			Color c_white = Color.FromArgb(255, 255, 255, 255);
			Color c_text = Color.FromArgb(255, 96, 96, 96);
			Color c_arrows = Color.FromArgb(255, 80, 80, 80);
			Color c_target = Color.FromArgb(32, 255, 0, 0);
			// At 600 pixels high these give a 7 pixel axis, 4 pixel arrows, and fonts of 33, 24,
			// 19 and 28 pixels.
			int chart_width = (int)(sy * 0.012f);
			int bar_width = (int)(sy * 0.008f);
			int pico_money = (int)(sy * 0.056f);
			int pico_tiny = (int)(sy * 0.040f);
			int pico_small = (int)(sy * 0.032f);
			int pico_text = (int)(sy * 0.048f);

			// Variables

			Point p0 = Point.Empty, p1 = Point.Empty, p2 = Point.Empty;
			Rectangle r0;
			Point pt = Point.Empty;
			int x;

			// ********** Goal target

			pt.X = r_chart.Left + (r_chart.Width * (AgeRetire - AgeStart) / (AgeStop - AgeStart));
			// Pay maps upward as a share of PayStop, so PayStop sits at the top of the plot area
			// and zero on its bottom edge. The decimal result is rounded to an int.
			pt.Y = r_chart.Bottom - Convert.ToInt32(r_chart.Height * PayRetire / PayStop);
			DrawTarget(g, pt, sy / 4, c_target);

			// ********** Chart

			p0.X = r_chart.Left; p0.Y = r_chart.Bottom;
			p1.X = r_chart.Right; p1.Y = r_chart.Bottom;
			DrawLine(g, p0, p1, chart_width, c_chart, c_shadow);

			// ******** left bar

			x = 0; // 0

			p0.X = r_chart.Left + x;
			p0.Y = r_chart.Bottom - Convert.ToInt32(r_chart.Height * PayStart / PayStop);
			p1.X = r_chart.Left + x;
			// The bar extends 8 pixels below the axis so the arrow from the mat below lands under
			// the axis line.
			p1.Y = r_chart.Bottom + 8;
			DrawLine(g, p0, p1, chart_width, c_head, c_shadow);

			r0 = Rectangle.Empty;
			r0.X = 0;
			// At 800x600 the first bottom mat is the 200x90 cell at (0, 510), shrunk to (12, 514,
			// 176, 82). Each later bar shifts it by a quarter of the width.
			r0.Y = sy - pad_y / 2;
			r0.Width = sx / 4;
			r0.Height = (pad_y / 2);
			r0.Inflate(-12, -4);
			DrawMat(g, r0, c_head, c_shadow);

			p2.X = r0.X + (r0.Width / 2); p2.Y = r0.Y + 8;
			DrawArrow(g, p2, p1, bar_width, c_arrows, c_shadow);

			pt.X = p2.X;
			pt.Y = p2.Y + (pad_y / 10);
			DrawText(g, pt, c_white, c_shadow, "Age " + AgeStart.ToString(), "Arial", pico_tiny, FontStyle.Bold);

			pt.Y += (int)(pico_tiny * 1.1f);
			DrawText(g, pt, c_white, c_shadow, "Begin Working", "Arial", pico_small, FontStyle.Italic);

			// ******** middle bar

			x = (r_chart.Width * (AgeNow - AgeStart) / (AgeStop - AgeStart));

			p0.X = r_chart.Left + x;
			p0.Y = r_chart.Bottom - Convert.ToInt32(r_chart.Height * PayNow / PayStop);
			p1.X = r_chart.Left + x;
			p1.Y = r_chart.Bottom + 8;
			DrawLine(g, p0, p1, chart_width, c_head, c_shadow);

			// Each bar's label mat moves one quarter of the width to the right, giving four
			// columns for the four ages.
			r0.Offset(sx / 4, 0);
			DrawMat(g, r0, c_head, c_shadow);

			p2.X = r0.X + (r0.Width / 2); p2.Y = r0.Y + 8;
			DrawArrow(g, p2, p1, bar_width, c_arrows, c_shadow);

			pt.X = p2.X;
			pt.Y = p2.Y + (pad_y / 10);
			DrawText(g, pt, c_white, c_shadow, "Age " + AgeNow.ToString(), "Arial", pico_tiny, FontStyle.Bold);

			pt.Y += (int)(pico_tiny * 1.1f);
			DrawText(g, pt, c_white, c_shadow, "Now", "Arial", pico_small, FontStyle.Italic);

			// ******** middle bar 2

			x = (r_chart.Width * (AgeRetire - AgeStart) / (AgeStop - AgeStart));

			p0.X = r_chart.Left + x;
			p0.Y = r_chart.Bottom - Convert.ToInt32(r_chart.Height * PayRetire / PayStop);
			p1.X = r_chart.Left + x;
			p1.Y = r_chart.Bottom + 8;
			DrawLine(g, p0, p1, chart_width, c_head, c_shadow);

			r0.Offset(sx / 4, 0);
			DrawMat(g, r0, c_head, c_shadow);

			p2.X = r0.X + (r0.Width / 2); p2.Y = r0.Y + 8;
			DrawArrow(g, p2, p1, bar_width, c_arrows, c_shadow);

			pt.X = p2.X;
			pt.Y = p2.Y + (pad_y / 10);
			DrawText(g, pt, c_white, c_shadow, "Age " + AgeRetire.ToString(), "Arial", pico_tiny, FontStyle.Bold);

			pt.Y += (int)(pico_tiny * 1.1f);
			DrawText(g, pt, c_white, c_shadow, "Retirement", "Arial", pico_small, FontStyle.Italic);

			// ******** right bar 

			p0.X = r_chart.Right;
			// The right bar's height is plan income at life expectancy, not pay.
			p0.Y = r_chart.Bottom - Convert.ToInt32(r_chart.Height * IncStop / PayStop);
			p1.X = r_chart.Right;
			p1.Y = r_chart.Bottom + 8;
			DrawLine(g, p0, p1, chart_width, c_head, c_shadow);

			r0.Offset(sx / 4, 0);
			DrawMat(g, r0, c_head, c_shadow);

			p2.X = r0.X + (r0.Width / 2); p2.Y = r0.Y + 8;
			DrawArrow(g, p2, p1, bar_width, c_arrows, c_shadow);

			pt.X = p2.X;
			pt.Y = p2.Y + (pad_y / 10);
			DrawText(g, pt, c_white, c_shadow, "Age " + AgeStop.ToString(), "Arial", pico_tiny, FontStyle.Bold);

			pt.Y += (int)(pico_tiny * 1.1f);
			DrawText(g, pt, c_white, c_shadow, "Life Expectancy", "Arial", pico_small, FontStyle.Italic);

			// ******** for damage calcs

			x = 0; // 0

			// p0 and p1 are reused here as the hire-time and current pay points that start the pay
			// line.
			p0.X = r_chart.Left + x;
			p0.Y = r_chart.Bottom - Convert.ToInt32(r_chart.Height * PayStart / PayStop);

			x = (r_chart.Width * (AgeNow - AgeStart) / (AgeStop - AgeStart));

			p1.X = r_chart.Left + x;
			p1.Y = r_chart.Bottom - Convert.ToInt32(r_chart.Height * PayNow / PayStop);

			r0 = Rectangle.Empty;
			r0.X = 0;
			r0.Y = 0;
			r0.Width = sx / 4;
			r0.Height = pad_y / 2;
			r0.Inflate(-12, -4);
			// The top row of mats starts in the second column, above the "Now" bar.
			r0.Offset(sx / 4, 0); // skip first bar

			DrawMat(g, r0, c_exp, c_shadow);

			p2.X = r0.X + (r0.Width / 2); p2.Y = r0.Y + r0.Height - 8;
			DrawArrow(g, p2, p1, bar_width, c_arrows, c_shadow);

			pt.X = p2.X;
			pt.Y = 8 + (pad_y / 6);
			DrawText(g, pt, c_white, c_shadow, TextForm.SetDollar(PayNow, 0), "Arial", pico_money, FontStyle.Regular);

			// first income hack

			x = (r_chart.Width * (AgeRetire - AgeStart) / (AgeStop - AgeStart));

			p1.X = r_chart.Left + x;
			p1.Y = r_chart.Bottom - Convert.ToInt32(r_chart.Height * PayRetire / PayStop);

			// This line runs from hire pay to retirement pay through the current pay point's
			// column, and is drawn in a single segment.
			DrawLine(g, p0, p1, chart_width, c_exp, c_shadow);

			r0.Offset(sx / 4, 0);
			DrawMat(g, r0, c_exp, c_shadow);

			p2.X = r0.X + (r0.Width / 2); p2.Y = r0.Y + r0.Height - 8;
			DrawArrow(g, p2, p1, bar_width, c_arrows, c_shadow);

			pt.X = p2.X;
			pt.Y = 8 + (pad_y / 6);
			DrawText(g, pt, c_white, c_shadow, TextForm.SetDollar(PayRetire, 0), "Arial", pico_money, FontStyle.Regular);

			// p0 now holds the retirement pay point; the projection and the plan income line below
			// both start from its x.
			p0.X = p1.X;
			p0.Y = p1.Y;

			if(end == false)
			{
				// The caption sits one column to the right, where the fourth top mat would appear
				// on the second chart.
				pt.X = pt.X + 200; 
				DrawText(g, pt, c_exp, c_shadow, "Final Year's Salary", "Arial", pico_tiny, FontStyle.Italic);
			}

			if(end == true)
			{
				p1.X = r_chart.Right;
				// PayStop divided by itself places this point at the top edge of the plot area.
				p1.Y = r_chart.Bottom - (int)(r_chart.Height * PayStop / PayStop);

				// right projections

				DrawLine(g, p0, p1, chart_width, c_exp_head, c_shadow);

				r0.Offset(sx / 4, 0);
				DrawMat(g, r0, c_exp_head, c_shadow);

				p2.X = r0.X + (r0.Width / 2); p2.Y = r0.Y + r0.Height - 8;
				DrawArrow(g, p2, p1, bar_width, c_arrows, c_shadow);

				pt.X = p2.X;
				pt.Y = 8 + (pad_y / 6);
				DrawText(g, pt, c_white, c_shadow, TextForm.SetDollar(PayStop, 0) + " *", "Arial", pico_money, FontStyle.Regular);

				// key for lines

				pt.X = sx - pad_x / 2;
				pt.Y = p1.Y + pico_text / 2;
				DrawText(g, pt, c_text, c_shadow, "Increasing", "Arial", pico_text, FontStyle.Bold);

				pt.Y += (int)(pico_text * 1.1f);
				DrawText(g, pt, c_text, c_shadow, "Income", "Arial", pico_text, FontStyle.Bold);

				pt.Y += (int)(pico_text * 1.1f);
				DrawText(g, pt, c_text, c_shadow, "Gap", "Arial", pico_text, FontStyle.Bold);
			}
			else
			{
				// The first chart instead labels the retirement gap to the right of and above the
				// retirement pay point.
				pt.X = p0.X + (pico_text * 3);
				pt.Y = p0.Y - (pico_text * 2) - 8;
				DrawText(g, pt, c_text, c_shadow, TextForm.SetDollar(GapRetire, 0), "Arial", pico_text, FontStyle.Bold);
				pt.Y += (int)(pico_text * 1.2f);
				DrawText(g, pt, c_text, c_shadow, "Income", "Arial", pico_text, FontStyle.Bold);
				pt.Y += (int)(pico_text * 1.2f);
				DrawText(g, pt, c_text, c_shadow, "Gap", "Arial", pico_text, FontStyle.Bold);
			}

	
			// *********** lower line for DALRATRA income

			p1.X = p0.X;
			// The plan income line starts at the retirement column at IncRetire's height and ends
			// at the right edge at IncStop's height, under the pay projection.
			p1.Y = r_chart.Bottom - Convert.ToInt32(r_chart.Height * IncRetire / PayStop);

			p0.X = p1.X;
			p0.Y = p1.Y;

			p1.X = r_chart.Right;
			p1.Y = r_chart.Bottom - Convert.ToInt32(r_chart.Height * IncStop / PayStop);

			// draw line

			DrawLine(g, p0, p1, chart_width, c_inc, c_shadow);

			// key for digit

			pt.X = p0.X + (pico_money * 3);
			pt.Y = p0.Y + (pico_money /  2) + 8;
			DrawText(g, pt, c_inc, c_shadow, TextForm.SetDollar(IncRetire, 0), "Arial", pico_money, FontStyle.Regular);
		}

		/// <summary>
		/// This nifty little function calculates age in years, based on a DOB datetime.
		/// </summary>
		/// <param name="d_dob">Date of birth</param>
		/// <param name="d_now">Reference date</param>
		/// <param name="mode">Age mode flag</param>
		/// <returns>Age (in years) as of given date</returns>
		private long CalculateAge(DateTime d_dob, DateTime d_now, AgeMode mode)
		{
			// Returns 0 when the birth date is not before the reference date.
			long l_age = 0;

			if(d_dob < d_now)
			{
				l_age = d_now.Year - d_dob.Year;

				switch(mode)
				{
					case AgeMode.AgeLast:
					{
						// AgeLast subtracts a year until the birthday is reached; birth 1970-06-15
						// and reference 2010-06-14 give 40 - 1 = 39.
						if(d_now.Month < d_dob.Month) l_age--;
						else if(d_now.Month == d_dob.Month && d_now.Day < d_dob.Day) l_age--;
						break;
					}

					case AgeMode.AgeNearest:
					{
						// AgeNearest rounds at the half-year. Birth in October with a March
						// reference gives 3 + 6 < 10, so 40 becomes 39. Birth in February with a
						// September reference gives 9 > 8, so 40 becomes 41.
						if(	(d_now.Month + 6 < d_dob.Month) ||
							((d_now.Month + 6 == d_dob.Month) && d_now.Day < d_dob.Day)
							) l_age--;
						if(	(d_now.Month > d_dob.Month + 6) || 
							((d_now.Month == d_dob.Month + 6) && d_now.Day >= d_dob.Day)
							) l_age++;
						break;
					}
				}
			}

			return l_age;
		}

		// ******** Age processing modes
		private enum AgeMode
		{
			/// <summary>
			/// AgeLast counts completed years; AgeNearest rounds to the nearest birthday by month
			/// and day.
			/// </summary>
			AgeLast = 0,
			AgeNearest = 1
		}
	}
}
