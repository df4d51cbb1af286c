// Stand-in for the outside package whose namespace SO the town screen imports: nothing of it is used.
namespace SO
{
    /// <summary>Holds the namespace; nothing of the package is used.</summary>
    public static class Imported { }
}
