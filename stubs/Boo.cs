// Stand-in for the Boo runtime helper, as MainMenuMusic calls it: string + int.
namespace Boo.Lang.Runtime;

public static class RuntimeServices
{
	public static string op_Addition(string left, int right) => left + right;
}
