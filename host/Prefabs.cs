// Resources the game scene loads by path (creatures, countdown, effects), to be filled.
namespace Host
{
	public static class Prefabs
	{
		public static void Register() { }
	}
}
