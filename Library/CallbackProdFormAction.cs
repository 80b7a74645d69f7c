using System;

namespace Library
{
	/// <summary>A command from an illustration system to the part that opened it.</summary>
	public delegate object CallbackProdFormAction(string Command);
}
