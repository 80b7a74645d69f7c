// Stand-in for an annuity-illustration module of the host shell: it keeps the illustration data (DataIn) a new
// record is given, so that another module can add an illustration to a person (ModuleAdd).
using System;
using System.Drawing;
using DataNetModule;
using Library;

namespace DataNetHost
{
	public class ModAnnuity : Module
	{
		public ModAnnuity()
		{
			Table = "Annuity";
			Extension = "TelnoVio";
			Comment = "Annuity Illustration";
			Info["FormType"] = "LibProdForm";
			Packet info = new Packet();
			info["ProductClass"] = "Annuity";
			Info["Info"] = info;
			ListParent.Add(new MyParent("Person.*", new MyAdd("Annuity Illustration|Fixed Annuity")));
			ListData.Add(new DataString("Description", 40));
			ListData.Add(new DataText("DataIn"));
		}

		public override void DoAdd(Packet DataNew)
		{
			ModuleData d = GetData(GetID());
			d.SetField("Description", "Fixed Annuity");
			d.SetField("DataIn", "<Packet>\r\n" + DataNew.GetPacket("DataIn").MarkupOut(false) + "</Packet>\r\n");
			SetData(d);
		}

		public override string MakeTheTag(ModuleData MyData)
		{
			return (string)MyData.GetField("Description");
		}

		/// <summary>The premium and the first monthly payment the illustration was given.</summary>
		public override void MakeTheDraw(ModuleData MyData, ModuleDraw MyDraw)
		{
			Packet p = new Packet();
			p.MarkupIn((string)MyData.GetField("DataIn"), "Packet");
			int age = 0;
			for (int i = p.SizeArray("MP") - 1; i >= 0; i--)
				if (p.GetDecimal("MP", i) != 0)
					age = i;
			MyDraw.Reset(new Size(260, 60));
			MyDraw.PutHead("Annuity", new Point(4, 4), DrawTextXAlign.Left, DrawTextYAlign.Top, 18, FontStyle.Bold);
			MyDraw.PutText("Premium: " + TextForm.SetDollar(p.GetDecimal("Premium"), 2), new Point(4, 24), DrawTextXAlign.Left, DrawTextYAlign.Top, 14, FontStyle.Regular);
			MyDraw.PutText("Monthly payment from age " + age + ": " + TextForm.SetDollar(p.GetDecimal("MP", age), 2), new Point(4, 40), DrawTextXAlign.Left, DrawTextYAlign.Top, 14, FontStyle.Regular);
		}
	}
}
