// Stand-in for the Google Play Games package: the game only imports its namespaces.
namespace GooglePlayGames
{
    /// <summary>Holds the namespace; nothing of the package is used.</summary>
    public static class Imported { }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>Holds the namespace; nothing of the package is used.</summary>
    public static class Imported { }
}
