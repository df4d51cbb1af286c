/*
 * Plays the cat sound through the shared sound manager, passing true.
 */
using UnityEngine;

public class CatSound : MonoBehaviour
{
    public void SoundPlay()
    {
        SoundMgr.Instance.CatPlay(true);
    }
}
