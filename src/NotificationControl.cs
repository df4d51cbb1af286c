/*
 * Declares a Unity component class that has no fields, methods or behavior.
 */
using UnityEngine;

public class NotificationControl : MonoBehaviour 
{

}
