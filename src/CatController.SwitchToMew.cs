/*
 * Adds a CatController method that requests the Mew state through ChangeState.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public partial class CatController : MonoBehaviour {

    void SwitchToMew()
    {
        ChangeState(CatState.Mew);
    }

}
