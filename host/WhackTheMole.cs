// Scene stand-in, to be filled.
namespace Host
{
	public static class WhackTheMole
	{
		public static void Build() { }
	}
}
