// Stand-in for the namespace UnityEngine.SocialPlatforms: the files only import it; nothing in it is used.
namespace UnityEngine.SocialPlatforms
{
    internal static class Imported { }
}
