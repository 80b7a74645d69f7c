// Stand-in for the host shell: its own Person records (a client with the details the shell keeps about him or her).
using System;
using DataNetModule;
using Library;

namespace DataNetHost
{
	public class ModPerson : Module
	{
		public ModPerson()
		{
			Table = "Person";
			Extension = "TelnoVio";
			Comment = "Person";
		}

		/// <summary>"GetPacket": the person (Client*, Agent*); "GetPacketFull": with employment and assets; "DOB".</summary>
		public override object DoAction(string Command)
		{
			ModuleData d = GetData(GetID());
			Packet p = new Packet();
			switch (Command.ToUpper())
			{
				case "GETPACKET":
					p.Import((Packet)d.GetField("Person"));
					return p;
				case "GETPACKETFULL":
					p.Import((Packet)d.GetField("Person"));
					p.Import((Packet)d.GetField("Full"));
					return p;
				case "DOB":
					return ((Packet)d.GetField("Person")).GetDateTime("ClientDOB");
			}
			return null;
		}

		public override string MakeTheTag(ModuleData MyData)
		{
			Packet p = (Packet)MyData.GetField("Person");
			return p.GetString("ClientNameFirst") + " " + p.GetString("ClientNameLast");
		}
	}
}
