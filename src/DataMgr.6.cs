using UnityEngine;

public partial class DataMgr : MonoBehaviour
{
	/// <summary>
	/// Takes no arguments and returns nothing, so handlers receive no press details.
	/// </summary>
	public delegate void CheckButtonHandler();
}
