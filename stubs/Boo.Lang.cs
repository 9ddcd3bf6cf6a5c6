// Stand-in for Boo.Lang (not served): the two runtime calls that the converted scripts make.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName != "op_Subtraction")
				throw new NotSupportedException(operatorName);
			if (lhs is int && rhs is int)
				return (int)lhs - (int)rhs;
			return Convert.ToDouble(lhs) - Convert.ToDouble(rhs);
		}

		public static int UnboxInt32(object value)
		{
			return Convert.ToInt32(value);
		}
	}
}
