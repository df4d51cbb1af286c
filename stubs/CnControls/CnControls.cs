// Stand-in for the CnControls on-screen joystick package: the game only imports its namespace.
namespace CnControls
{
    /// <summary>Holds the namespace; nothing of the package is used.</summary>
    public static class Imported { }
}
