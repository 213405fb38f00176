// Scene stand-in, to be filled.
namespace Host
{
	public static class LevelMenu
	{
		public static void Build() { }
	}
}
