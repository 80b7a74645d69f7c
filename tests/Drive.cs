/*
 * Reflection helpers that read a form's field, public or not, or call its method by name; Click
 * calls a handler with the form as sender and empty arguments.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>Reaches a form's own fields and handlers, as the form tests drive them.</summary>
	static class Drive
	{
		public static object Get(Form f, string name)
		{
			return f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);
		}

		public static object Call(Form f, string name, params object[] args)
		{
			try
			{
				return f.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(f, args);
			}
			catch (TargetInvocationException e)
			{
				// Rethrows the method's own exception rather than the reflection wrapper.
				throw e.InnerException;
			}
		}

		public static void Click(Form f, string handler)
		{
			Call(f, handler, f, EventArgs.Empty);
		}
	}
}
