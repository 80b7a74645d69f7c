using System;

namespace Library
{
	/// <summary>Command from a form to its caller (or from a credential form to its form); the answer depends on the command.</summary>
	public delegate object CallbackBaseFormAction(string Command);
}
