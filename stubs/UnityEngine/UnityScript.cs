// Stand-in for UnityScript's runtime library (UnityScript.Lang), which no registry serves: reading a
// member by its name, writing changed struct values back, and the empty enumerator.
using System;
using System.Collections;
using System.Reflection;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator EmptyEnumerator
		{
			get { return Array.Empty<object>().GetEnumerator(); }
		}

		/// <summary>
		/// Reads the public property or field of that name on the target's runtime type.
		/// </summary>
		public static object GetProperty(object target, string name)
		{
			Type type = target.GetType();
			PropertyInfo property = type.GetProperty(name);
			return property != null ? property.GetValue(target) : type.GetField(name).GetValue(target);
		}

		/// <summary>
		/// Writes each value back into its member where the value is a struct, since a struct read
		/// through GetProperty is a copy.
		/// </summary>
		public static void PropagateValueTypeChanges(ValueTypeChange[] changes)
		{
			foreach (ValueTypeChange change in changes)
			{
				if (change.value is ValueType)
				{
					RuntimeServices.SetProperty(change.target, change.member, change.value);
				}
			}
		}

		public class ValueTypeChange
		{
			internal object target;

			internal string member;

			internal object value;
		}

		public class MemberValueTypeChange : ValueTypeChange
		{
			public MemberValueTypeChange(object target, string member, object value)
			{
				this.target = target;
				this.member = member;
				this.value = value;
			}
		}
	}
}
