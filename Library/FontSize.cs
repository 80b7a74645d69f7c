using System;
using System.Drawing;
using System.Windows.Forms;

namespace Library
{
	/// <summary>Font size index (0 Smallest .. 4 Largest) and its scale factor over the designed size.</summary>
	public class FontSize
	{
		private static readonly float[] factors = { 1.0f, 1.125f, 1.25f, 1.375f, 1.5f };

		public static int Validate(int Size)
		{
			return Math.Max((int)FontFactor.Smallest, Math.Min((int)FontFactor.Largest, Size));
		}

		public static float Factor(int Size)
		{
			return factors[Validate(Size)];
		}

		/// <summary>The largest size at which a form of this minimum size takes at most 60% of the screen each way.</summary>
		public static int StartUp(Size MinimumSize)
		{
			Rectangle screen = Screen.PrimaryScreen.WorkingArea;
			int size = (int)FontFactor.Largest;
			while (size > 0 && (MinimumSize.Width * Factor(size) > screen.Width * 0.6f || MinimumSize.Height * Factor(size) > screen.Height * 0.6f))
				size--;
			return size;
		}
	}
}
