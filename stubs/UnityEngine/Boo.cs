// Stand-in for Boo's runtime library (Boo.Lang.Runtime), which no registry serves: the one call
// that the compiled scripts make, setting a member by its name.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// Sets the public property or field of that name on the target's runtime type.
		/// </summary>
		public static void SetProperty(object target, string name, object value)
		{
			Type type = target.GetType();
			PropertyInfo property = type.GetProperty(name);
			if (property != null)
			{
				property.SetValue(target, value);
			}
			else
			{
				type.GetField(name).SetValue(target, value);
			}
		}
	}
}
