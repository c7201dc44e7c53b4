// Stand-in for Boo.Lang.Runtime, the runtime library that UnityScript's compiled code calls; it is not
// served by any registry. Only the operator the scripts call: '+' with a string on its left.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins the text of both operands, as UnityScript's string '+' does.</summary>
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
