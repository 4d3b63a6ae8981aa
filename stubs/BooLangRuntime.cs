// Small working replacement for Boo.Lang.Runtime, which the scripts compiled from UnityScript call
// and which no registry serves: only the two operators that src/ uses.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		// Numbers compare by value whatever their boxed type; anything else by Equals.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
			{
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			}
			return object.Equals(lhs, rhs);
		}
	}
}
