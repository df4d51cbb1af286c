// What the game's two scenes hold at their roots, by build index, as the Unity player would load
// them; what the game looks up below these roots is made up by the engine stand-in.
using StandIn;

public static class Scenes
{
    public static void Register()
    {
        // Scene 0: the language picker and the loading screen.
        Engine.Scenes[0] = () =>
        {
            Engine.Place("Localization", typeof(Localization));
            Engine.Place("LoadScene", typeof(LoadScene));
        };
        // Scene 1: the game.
        Engine.Scenes[1] = () => { };
    }
}
