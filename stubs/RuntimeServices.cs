// Replacement for the UnityScript runtime helper Boo.Lang.Runtime.RuntimeServices, written from how
// src/ calls it: late-bound property set, equality, coercion, operators and truth on boxed values.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Sets a property or public field by name on the real object, converting the value to its type.
		public static object SetProperty(object target, string name, object value)
		{
			Type type = target.GetType();
			PropertyInfo property = type.GetProperty(name);
			if (property != null)
				property.SetValue(target, Coerce(value, property.PropertyType));
			else
			{
				FieldInfo field = Field(type, name);
				field.SetValue(target, Coerce(value, field.FieldType));
			}
			return value;
		}

		internal static FieldInfo Field(Type type, string name) => type.GetField(name) ?? throw new MissingMemberException(type.Name, name);

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null)
				return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		public static object Coerce(object value, Type toType) =>
			value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);

		// The result of + and - takes the wider of the two number types.
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			double a = Convert.ToDouble(lhs);
			double b = Convert.ToDouble(rhs);
			Type wider = lhs is double || rhs is double ? typeof(double) : lhs is float || rhs is float ? typeof(float) : lhs.GetType();
			switch (operatorName)
			{
				case "op_Addition":
					return Convert.ChangeType(a + b, wider);
				case "op_Subtraction":
					return Convert.ChangeType(a - b, wider);
				case "op_LessThanOrEqual":
					return a <= b;
				case "op_GreaterThanOrEqual":
					return a >= b;
			}
			throw new MissingMethodException(lhs.GetType().Name, operatorName);
		}

		public static bool ToBool(object value) =>
			value is bool b ? b : value != null && (!IsNumber(value) || Convert.ToDouble(value) != 0);

		static bool IsNumber(object value) =>
			value is IConvertible c && c.GetTypeCode() >= TypeCode.SByte && c.GetTypeCode() <= TypeCode.Decimal;
	}
}
