/*
 * Part of FishPool that declares a fixed array of ten string keys.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class FishPool : MonoBehaviour
{
    /// <summary>
    /// Readonly fixes only the array reference, so its elements can still be reassigned.
    /// </summary>
    readonly string[] poolKeys = { "RedFish", "YellowFish", "CommonMola", "Crab",
                            "JellyFish", "Hippocampus", "Octopus", "Bluemarlin",
                            "Shark", "Whale"
                         };
}
