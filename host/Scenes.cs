// The game's build: its scenes in build order, each a C# builder standing in for the scene file.
using UnityEngine;

namespace Host
{
	public static class Scenes
	{
		public static void Register(string preset)
		{
			Engine.RegisterScene("welvobex", () => Welvobex.Build(preset));
			Engine.RegisterScene("Bazar", Bazar.Build);
			Engine.RegisterScene("Level Menu", LevelMenu.Build);
			Engine.RegisterScene("Whack The Mole", WhackTheMole.Build);
			Engine.RegisterScene("Storyline", Storyline.Build);
			Prefabs.Register();
			Special.Register();
		}
	}
}
