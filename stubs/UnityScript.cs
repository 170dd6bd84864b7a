// Stand-in for UnityScript.Lang, the runtime library of the engine's old script language (not that
// library itself): the helper that the scripts call.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(float value) => (int)value;
	}
}
