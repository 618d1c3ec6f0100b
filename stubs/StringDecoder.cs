// Stand-in for the program's hidden-string decoder, which is not written here: the program
// keeps its own strings encoded behind StringDecoder.Decode, and this stand-in hands each
// text back unchanged.
namespace App
{
	public static class StringDecoder
	{
		public static string Decode(string text)
		{
			return text;
		}
	}
}
