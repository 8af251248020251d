// Stand-in for the Boo runtime and UnityScript's library (not served here): only what src/ calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			return Equals(lhs, rhs);
		}
	}
}

namespace UnityScript.Lang
{
	// Seven scripts use this namespace and call nothing from it.
	public static class Placeholder
	{
	}
}
