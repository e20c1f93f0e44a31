// Stand-in for aa.Decrypt, the runtime of the string obfuscator the project's build uses (not
// served by any registry). It decodes nothing: the bytes come back as they are, one character
// each.
using System.Linq;

namespace aa
{
	public static class Decrypt
	{
		public static string DecryptLiteral(byte[] literal, bool flag)
		{
			return new string(literal.Select(b => (char)b).ToArray());
		}
	}
}
