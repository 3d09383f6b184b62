// Stand-in for Boo's runtime (Boo.Lang.Runtime), which no package registry serves: only the joining of
// text that the game's scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition (string lhs, string rhs)
		{
			return lhs + rhs;
		}

		public static string op_Addition (string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
