// Stand-in for UnityScript.Lang, the runtime library behind UnityScript's global functions; it is not
// served by any registry. Only the two conversions the scripts call.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		/// <summary>The whole part of a number, cut towards zero: 40.9 gives 40.</summary>
		public static int parseInt(float value)
		{
			return (int) value;
		}

		public static float parseFloat(float value)
		{
			return value;
		}
	}
}
