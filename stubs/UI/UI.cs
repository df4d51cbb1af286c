// Stand-in for the outside package whose namespace UI the house screen imports: nothing of it is used.
namespace UI
{
    /// <summary>Holds the namespace; nothing of the package is used.</summary>
    public static class Imported { }
}
