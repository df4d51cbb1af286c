using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A board of the martial-arts test. MartialTest places it on the line and moves it; a timely
/// touch breaks it, and a broken board moves on until it leaves the line.
/// </summary>
public class Target : MonoBehaviour
{
    public bool isBroken;

    [SerializeField] Sprite wholeSprite;
    [SerializeField] Sprite brokenSprite;

    /// <summary>
    /// Shows the board whole at the place MartialTest has just given it.
    /// </summary>
    public void NewTarget()
    {
        gameObject.SetActive(true);
        isBroken = false;
        GetComponent<Image>().sprite = wholeSprite;
    }

    public void DoBreak()
    {
        isBroken = true;
        GetComponent<Image>().sprite = brokenSprite;
    }
}
