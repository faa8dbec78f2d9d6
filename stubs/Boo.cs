// Stand-in for the Boo runtime (Boo.Lang), which no registry serves: only what the scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition (string lhs, string rhs)
		{
			return lhs + rhs;
		}
	}
}
