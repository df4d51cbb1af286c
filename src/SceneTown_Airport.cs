/*
 * Runs a short airport scene in which the player pays a fixed cash cost to travel, clicks through
 * a scripted run of dialog pages, and may receive a wall item at the end. The curCartoon step and
 * the cntCartoon counter drive SetCartoon. Each SetCartoon call hides every control, shows the
 * ones for the current step, rewrites the dialog of one shared cartoon page and passes that page
 * to the town cartoon. ShowMenu restarts at enter, the travel button calls GoTravel, and the
 * next-page button moves through doing, getItem and done. GetNewWall picks a random wall sprite
 * and marks it as owned when the roll succeeds.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneTown_Airport : BaseUI
{
    [SerializeField] Text txt_btn;

    Button btn_travel;
    Button btn_goNextPage;
    Image  image_travel;

    /// <summary>
    /// SetCartoon both reads and advances this step, so each call moves the sequence forward by at
    /// most one step.
    /// </summary>
    TaskStatus curCartoon;
    /// <summary>
    /// Counts the pages shown during the doing step and is reset to 0 on enter.
    /// </summary>
    int cntCartoon = 0;

    readonly double cost = 1000000;


    public void ShowMenu()
    {
        curCartoon = TaskStatus.enter;
        // After this call the step is already doing, so the next SetCartoon, called from GoTravel,
        // shows the first sleepy page.
        SetCartoon();
    }

    void OnEnable()
    {
        SetActiveFalseContents();
    }

    public override void Init()
    {
        // These child objects must exist under this transform with exactly these names, because
        // SetButton and SetCartoon use the fields found here.
        btn_travel     = transform.Find("btn_travel").GetComponent<Button>();
        btn_goNextPage = transform.Find("btn_goNextPage").GetComponent<Button>();
        image_travel   = transform.Find("image_travel").GetComponent<Image>();

        SetActiveFalseContents();

        txt_btn.text = Travel.TripCostLabels[Localization.CurrentLanguageIndex];
    }


    public override void SetButton()
    {
        btn_travel.onClick.AddListener(Click_GoTravel);
        btn_goNextPage.onClick.AddListener(Click_GoNextPage);
    }

    public void SetActiveFalseContents()
    {
        btn_travel.gameObject.SetActive(false);
        btn_goNextPage.gameObject.SetActive(false);
        image_travel.gameObject.SetActive(false);
    }

    public override void SetText()
    {
    }


    public void SetCartoon()
    {
        SetActiveFalseContents();

        // The same page object is edited in place on every call, and only its dialog changes
        // before it is handed to the town cartoon.
        Page page = CartoonMgr.Instance.cartoonDataFileArr[16].cartoonList[8].pageList[0];

        switch (curCartoon)
        {
            case TaskStatus.enter:
                cntCartoon = 0;

                // The black tint makes the image appear as a dark screen during the doing pages,
                // until GetNewWall sets a sprite and turns the tint white.
                image_travel.color = new Color(0, 0, 0);

                btn_travel.gameObject.SetActive(true);
                page.dialog = Travel.TripThoughts[Localization.CurrentLanguageIndex];
                curCartoon = TaskStatus.doing;
                break;
            case TaskStatus.doing:
                btn_goNextPage.gameObject.SetActive(true);
                image_travel.gameObject.SetActive(true);

                // Trace: GoTravel shows count 0, the sleepy prompt; three next-page clicks show 1,
                // snoring, 2, waking, and 3, the location, which also switches to getItem.
                if(cntCartoon == 0)
                {
                    page.dialog = Travel.SleepyPrompts[Localization.CurrentLanguageIndex];
                }
                else if(cntCartoon == 1)
                {
                    page.dialog = "zzz....zzzz...";
                }
                else if (cntCartoon == 2)
                {
                    page.dialog = Travel.WakeUpTexts[Localization.CurrentLanguageIndex];
                }
                else if (cntCartoon == 3)
                {
                    page.dialog = Travel.WakeUpLocationTexts[Localization.CurrentLanguageIndex];
                    curCartoon = TaskStatus.getItem;
                }

                cntCartoon++;
                break;
            case TaskStatus.getItem:
                image_travel.gameObject.SetActive(true);
                btn_goNextPage.gameObject.SetActive(true);

                if (GetNewWall())
                    page.dialog = Travel.PhotoTakenTexts[Localization.CurrentLanguageIndex];
                else
                    page.dialog = Travel.PhotoMissedTexts[Localization.CurrentLanguageIndex];

                curCartoon = TaskStatus.done;

                break;
            // This is the last step, and further calls repeat the same message until ShowMenu
            // resets to enter.
            case TaskStatus.done:
                image_travel.gameObject.SetActive(true);
                page.dialog = MainMessages.NothingToDoMessages[Localization.CurrentLanguageIndex];
                break;
        }

        CartoonMgr.Instance.townCartoon.SetCartoonToTown(page);
    }


    void Click_GoTravel()
    {
        GoTravel();
    }

    public void GoTravel()
    {
        // The comparison is strict, so with exactly 1000000 cash the trip is refused.
        if (DataMgr.Instance.cash > cost)
        {
            DataMgr.Instance.SubtractCash(cost);
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], Travel.FlyingTexts[Localization.CurrentLanguageIndex]);
            SetCartoon();
        }
        else
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
        }
    }

    void Click_GoNextPage()
    {
        SetCartoon();
    }

    /// <summary>return true -> new one</summary>
    public bool GetNewWall()
    {
        // Integer Random.Range excludes its upper bound, so this picks from 1 up to one below
        // WallCount, and index 0 is never chosen.
        int random = Random.Range(1, DataMgr.Instance.town.Cafe.WallCount);
        image_travel.sprite = UIManager.Instance.sceneTown.menuArr[0].GetComponent<SceneTown_House>().wallSpriteArr[random];
        image_travel.color  = new Color(1, 1, 1);

        // This gives a value from 0 to 7, so the check below 3 is a 3-in-8 chance.
        int per = Random.Range(0, 8);

        // しまわれている物 AND 未取得
        if(per < 3 && DataMgr.Instance.town.Cafe.WallFlags[random] == 0)
        {
            UIManager.Instance.popup.ShowDefaultPopup(image_travel.sprite, "<color=yellow>" + SceneLocationData.LocationNames[Localization.CurrentLanguageIndex , random] + Travel.BackgroundObtainedTexts[Localization.CurrentLanguageIndex]);
            // Once the flag is set, later rolls on this index take the false branch, even when the
            // roll wins.
            DataMgr.Instance.town.Cafe.WallFlags[random] = 1;
            return true;
        }
        else
        {
            // This branch covers both a failed roll and a wall that is already owned, and the
            // sprite is still shown.
            return false;
        }
    }
}
