// Stand-in for the UnbiasedTime plug-in (a clock the player cannot move by changing the device's
// time): here it is this machine's clock.
using System;
using UnityEngine;

public class UnbiasedTime : MonoBehaviour
{
    private static UnbiasedTime instance;

    public static UnbiasedTime Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("UnbiasedTime").AddComponent<UnbiasedTime>();
                DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }

    public DateTime Now() => DateTime.Now;
}
