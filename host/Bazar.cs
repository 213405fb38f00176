// Scene stand-in, to be filled.
namespace Host
{
	public static class Bazar
	{
		public static void Build() { }
	}
}
