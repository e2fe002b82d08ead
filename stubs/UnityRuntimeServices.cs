// Replacement for the UnityScript runtime helper UnityScript.Lang.UnityRuntimeServices, written
// from how src/ calls it: a late-bound read of a property or public field by name.
using System;
using System.Reflection;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static object GetProperty(object target, string name)
		{
			Type type = target.GetType();
			PropertyInfo property = type.GetProperty(name);
			return property != null ? property.GetValue(target) : RuntimeServices.Field(type, name).GetValue(target);
		}
	}
}
