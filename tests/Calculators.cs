using System;
using Library;
using Xunit;

namespace Tests
{
	public class Calculators
	{
		[Fact]
		public void PacketKeysIgnoreCase()
		{
			Packet p = new Packet();
			p["Gap", 0] = 5m;
			Assert.Equal(5m, p.GetDecimal("GAP", 0));
		}
	}
}
