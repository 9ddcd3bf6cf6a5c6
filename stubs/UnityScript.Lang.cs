// Stand-in for UnityScript.Lang (not served): reads a member by name, as the converted scripts do.
using System;
using System.Reflection;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static object GetProperty(object target, string name)
		{
			FieldInfo field = target.GetType().GetField(name);
			if (field != null)
				return field.GetValue(target);
			PropertyInfo property = target.GetType().GetProperty(name);
			if (property == null)
				throw new MissingMemberException(target.GetType().Name, name);
			return property.GetValue(target);
		}
	}
}
