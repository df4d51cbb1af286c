/*
 * Empty virtual hooks that UI subclasses can override for buttons, text and setup.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaseUI : MonoBehaviour
{
    public virtual void SetButton() {}
    public virtual void SetText() {}
    public virtual void Init() {}
}
