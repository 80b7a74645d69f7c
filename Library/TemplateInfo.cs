using System;

namespace Library
{
	/// <summary>What Template.FileRead finds in a template: its comments (key=value lines) and its page size in twips.</summary>
	public class TemplateInfo
	{
		public Packet Comments = new Packet();
		public int PageXSize = 12240;
		public int PageYSize = 15840;
	}
}
