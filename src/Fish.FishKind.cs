/*
 * Lists ten creature kinds, private to the partial Fish class.
 */
using UnityEngine;

public partial class Fish : MonoBehaviour
{
    private enum FishKind
    {
        /// <summary>
        /// Values follow declared order from zero.
        /// </summary>
        RedFish,
        YellowFish,
        CommonMola,
        Crab,
        JellyFish,
        Hippocampus,
        Octopus,
        Bluemarlin,
        Shark,
        Whale
    }
}
