// Stand-in for the Boo.Lang runtime (Boo.Lang.Runtime.RuntimeServices), written for this project from the
// game's calls: the dynamic helpers that compiled UnityScript uses for string concatenation, coercion and unboxing.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) { return string.Concat(lhs, rhs); }
		public static string op_Addition(string lhs, object rhs) { return string.Concat(lhs, rhs); }
		public static string op_Addition(object lhs, string rhs) { return string.Concat(lhs, rhs); }

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (value is IConvertible) return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
			throw new InvalidCastException("Cannot coerce " + value.GetType() + " to " + toType);
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
			return lhs.Equals(rhs);
		}

		public static int UnboxInt32(object value) { return value is int ? (int)value : Convert.ToInt32(value, CultureInfo.InvariantCulture); }
		public static float UnboxSingle(object value) { return value is float ? (float)value : Convert.ToSingle(value, CultureInfo.InvariantCulture); }

		static bool IsNumber(object o) { return o is int || o is long || o is float || o is double || o is short || o is byte || o is decimal; }
	}
}

// `using Boo.Lang;` and `using Boo.Lang.Builtins;` only import these namespaces.
namespace Boo.Lang.Builtins { internal static class Imported { } }
