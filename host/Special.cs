// Resources of the special levels (bosses, rocks, posts, later tutorials), to be filled.
namespace Host
{
	public static class Special
	{
		public static void Register() { }
	}
}
