/*
 * Justify values that FlushLine reads to shift a line's start.
 */
using System;

namespace Library
{
	/// <summary>Values of Canvas.Justify.</summary>
	public class CanvasAlign
	{
		public const int Left = 0;
		public const int Center = 1;
		public const int Right = 2;
	}
}
