using System;

namespace Library
{
	/// <summary>What an illustration system is opened for.</summary>
	public enum ProdFormMode
	{
		Illustration
	}
}
