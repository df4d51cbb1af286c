/*
 * Shows short-lived speech bubbles above characters, using the child Image objects of this
 * component as a reusable pool. Init collects and hides them. Each Show method takes the first
 * hidden bubble, places it above the character at a height set for that character type, fills it
 * with a random line in the current language, shows it, and starts a coroutine on UIManager's
 * instance that hides it four seconds later. Nothing appears while the bottom bar's changePos is
 * active or when every bubble is already showing.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CharacterDialog : MonoBehaviour
{
    private Image[] images;
    /// <summary>
    /// Hiding the bubble at this pool index frees that slot for the next Show call.
    /// </summary>
    IEnumerator SetActiveDialog(int viewnum)
    {
        yield return new WaitForSeconds(4);
        images[viewnum].gameObject.SetActive(false);
    }

    public void ShowAlbaDialog( int name, Vector2 charpos)
    {
        if (UIManager.Instance.bottomBar.changePos.active == true)
            return;

        for (int i = 0; i < images.Length; i++)
        {
            // A hidden bubble counts as free; the break below makes each call use at most one.
            if (!images[i].gameObject.activeSelf)
            {

                // Alba bubbles sit 40 units above the given position, kid bubbles 140 and beggar
                // bubbles 255.
                images[i].transform.position = new Vector2(charpos.x, charpos.y + 40f);
                images[i].transform.Find("txt_dialog").GetComponent<Text>().text = AlbaRandDialog(name);
                images[i].gameObject.SetActive(true);
                UIManager.Instance.StartCoroutine(SetActiveDialog(i));
                break;
            }
        }
    }


    public void ShowKidDialog( Vector2 charpos)
    {
        if (UIManager.Instance.bottomBar.changePos.active == true)
            return;

        for (int i = 0; i < images.Length; i++)
        {
            if (!images[i].gameObject.activeSelf)
            {

                images[i].transform.position = new Vector2(charpos.x, charpos.y + 140);
                images[i].transform.Find("txt_dialog").GetComponent<Text>().text = KidRandDialog();
                images[i].gameObject.SetActive(true);
                UIManager.Instance.StartCoroutine(SetActiveDialog(i));
                break;
            }
        }
    }


    public void ShowBeggarDialog(Vector2 charpos)
    {
        if (UIManager.Instance.bottomBar.changePos.active == true)
            return;

        for (int i = 0; i < images.Length; i++)
        {
            if (!images[i].gameObject.activeSelf)
            {

                images[i].transform.position = new Vector2(charpos.x, charpos.y + 255);
                images[i].transform.Find("txt_dialog").GetComponent<Text>().text = BeggarRandDialog();
                images[i].gameObject.SetActive(true);
                UIManager.Instance.StartCoroutine(SetActiveDialog(i));
                break;
            }
        }
    }

    private string AlbaRandDialog(int Name)
    {
        // The integer overload of Random.Range excludes its upper bound, so rnd is 0, 1 or 2.
        int rnd = Random.Range(0, 3);
        switch (Localization.CurrentLanguageIndex)
        {
            case 0:
                return DanceCharacters.KoreanCharacterSpeeches[Name, rnd];

            case 1:
                return DanceCharacters.JapaneseCharacterSpeeches[Name, rnd];
            case 2:
                return DanceCharacters.ChineseCharacterSpeeches[Name, rnd];

            case 3:
                return DanceCharacters.EnglishCharacterSpeeches[Name, rnd];
            // Unknown language indexes fall back to Korean.
            default:
                return DanceCharacters.KoreanCharacterSpeeches[Name, rnd];
        }
    }

    private string BeggarRandDialog()
    {
        int rnd = Random.Range(0, 3);
        // The language index is used directly as the row here, with no fallback.
        return BeggarText.BeggarLines[Localization.CurrentLanguageIndex, rnd];
    }
    private string KidRandDialog()
    {
        int rnd = Random.Range(0, 3);
        return KidsDialogue.KidsLines[Localization.CurrentLanguageIndex, rnd];
    }

    public void Init()
    {
        // Must run before any Show call, since images stays null until this fills it.
        images = GetComponentsInChildren<Image>();
        for (int i = 0; i < images.Length; i++)
        {
            images[i].gameObject.SetActive(false);
        }

    }
}
