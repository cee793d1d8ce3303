// Stand-in for Boo's runtime services (Boo.Lang.Runtime): the conversions and the equality that converted code calls.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object Coerce(object value, Type type)
		{
			return value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type);
		}

		public static int UnboxInt32(object value) { return Convert.ToInt32(value); }
		public static float UnboxSingle(object value) { return Convert.ToSingle(value); }
		public static bool EqualityOperator(object left, object right) { return Equals(left, right); }
	}
}
