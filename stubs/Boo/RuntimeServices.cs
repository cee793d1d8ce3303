// Stand-in for Boo's runtime services (Boo.Lang.Runtime): the operators and conversions that converted code calls.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>The + of two operands where one is a string: concatenation.</summary>
		public static string op_Addition(object left, object right) { return string.Concat(left, right); }

		public static object Coerce(object value, Type type)
		{
			return value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type);
		}

		public static int UnboxInt32(object value) { return Convert.ToInt32(value); }
		public static float UnboxSingle(object value) { return Convert.ToSingle(value); }
		public static bool EqualityOperator(object left, object right) { return Equals(left, right); }
	}
}
