using System;

namespace Library
{
	/// <summary>Command from the credential forms to the form that started them.</summary>
	public delegate object CallbackCredFormAction(string Command);
}
