using UnityEngine;

public partial class CatController : MonoBehaviour
{
    /// <summary>
    /// Declaration order sets each state's integer value, so reordering changes Walk's zero.
    /// </summary>
    private enum CatState
    {
        Walk,
        Lick,
        Mew,
        Stretch,
        Jump
    }
}
