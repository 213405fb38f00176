// Scene stand-in, to be filled.
namespace Host
{
	public static class Storyline
	{
		public static void Build() { }
	}
}
