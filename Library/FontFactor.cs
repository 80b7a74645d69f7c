using System;

namespace Library
{
	/// <summary>The five font sizes, in the order of the View Font Size menu items.</summary>
	public enum FontFactor
	{
		Smallest = 0,
		Small = 1,
		Medium = 2,
		Large = 3,
		Largest = 4
	}
}
