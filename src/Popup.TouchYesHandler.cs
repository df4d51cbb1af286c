/*
 * Declares a callback type, nested in Popup, that takes no arguments and returns nothing.
 */
using UnityEngine;

public partial class Popup : MonoBehaviour
{
	public delegate void TouchYesHandler();
}
