/*
 * Tracks two flags and an applied dance id for each of 19 dances, links each dance to its scene
 * objects and menu button, and saves this state through the base class under keys built from
 * DanceNames. Assign must run before Init, Load or any other method, because it finds the objects
 * and allocates the arrays they index by dance number. Once every flag is set, the all-dance flag
 * is saved and passed to two menu screens.
 */
using UnityEngine;

public class AlbaDanceManager : ObscuredPrefsStorage
{
  Transform danceSkinScroll, albaParent, albaMenu, kids;
  public Alba_dance[] AlbaDances;
  public Alba_GroupDance GroupDance;
  public bool[] UnlockedFlags, PurchasedFlags;
  public int[] UsedDanceIds;

  public bool IsBuyGroupDance, IsApplyGroupDance, IsBuyAllDance;
  public readonly int DanceCount = 19;
  public readonly string[] DanceNames =
    new string[] { "backsu", "chwijunseng", "gosisengg", "officeworker", "girlstudent", "mom", "daddy", "police",
      "land", "model", "taekwondo", "boxing", "alba", "takbae", "reporter", "principal", "sing",
      "dancegasu", "children" };

  public override void Assign()
  {
    danceSkinScroll = UIManager.Instance.transform.Find("sceneMain").Find("menuParent").Find("danceskin").Find("scroll");
    albaParent = UIManager.Instance.transform.Find("sceneMain").Find("gameScreenParent").Find("albaParent");
    kids = UIManager.Instance.transform.Find("sceneMain").Find("gameScreenParent").Find("kids");
    albaMenu = UIManager.Instance.transform.Find("sceneMain").Find("menuParent").Find("alba");

    AlbaDances = new Alba_dance[DanceCount];
    for (int i = 0; i < DanceCount; i++)
    {
      // Scroll children are offset by one: dance i sits at child i+1, so children 1 to 19 hold
      // dances and child 20 holds the group dance.
      AlbaDances[i] = danceSkinScroll.GetChild(i + 1).GetComponent<Alba_dance>();
      AlbaDances[i].name = AlbaDances[i].m_ThisAlbaName = DanceNames[i];
      AlbaDances[i].m_ThisAlbaNum = i;
      // Only the first 18 dances have their own albaParent child and menu button; dance 18
      // ("children") drives the shared kids object and gets no btn_alba.
      if (i < 18)
      {
        AlbaDances[i].m_Main = albaParent.GetChild(i).gameObject;
        AlbaDances[i].m_MainAnimator = albaParent.GetChild(i).GetComponent<Animator>();
        AlbaDances[i].btn_alba = albaMenu.GetChild(i).GetComponent<BtnAlba>();
      }
      else
      {
        AlbaDances[i].m_Main = kids.gameObject;
        AlbaDances[i].m_MainAnimator = kids.GetComponent<Animator>();
      }
    }

    GroupDance = danceSkinScroll.GetChild(20).GetComponent<Alba_GroupDance>();
    UnlockedFlags = new bool[DanceCount];
    PurchasedFlags = new bool[DanceCount];
    UsedDanceIds = new int[DanceCount];
  }

  public override void Init()
  {
    for (int i = 0; i < DanceCount; i++) AlbaDances[i].Init();
    GroupDance.Init();
  }

  public override void Load()
  {
    for (int i = 0; i < DanceCount; i++)
    {
      // Missing keys load as false, false and dance id 0.
      UnlockedFlags[i] = LoadBool(DanceNames[i] + "1", false);
      PurchasedFlags[i] = LoadBool(DanceNames[i] + "2", false);
      UsedDanceIds[i] = LoadInt(DanceNames[i] + "UsedDance", 0);

      // The loaded id is applied at once, so Assign must already have filled AlbaDances.
      AlbaDances[i].SetDance(UsedDanceIds[i]);
    }
    IsBuyAllDance = LoadBool("isBuyAllDance", false);
    IsBuyGroupDance = LoadBool("CheckItBuyGroupDance", false);
    IsApplyGroupDance = LoadBool("CheckItApplyGroupDance", false);
  }

  public override void Save()
  {
    for (int i = 0; i < DanceCount; i++)
    {
      SaveBool(DanceNames[i] + "1", UnlockedFlags[i]);
      SaveBool(DanceNames[i] + "2", PurchasedFlags[i]);
      SaveInt(DanceNames[i] + "UsedDance", UsedDanceIds[i]);
    }
    SaveBool("isBuyAllDance", IsBuyAllDance);
    SaveBool("CheckItBuyGroupDance", IsBuyGroupDance);
    SaveBool("CheckItApplyGroupDance", IsApplyGroupDance);
  }

  public bool CheckBuyAllDance()
  {
    // Returns false as soon as any dance lacks either flag.
    for (int i = 0; i < DanceCount; i++) { if (!UnlockedFlags[i]) return false; if (!PurchasedFlags[i]) return false; }
    return true;
  }

  public void SaveApplyDanceData(int _num, int _danceNum)
  {
    UsedDanceIds[_num] = _danceNum;
    SaveInt(DanceNames[_num] + "UsedDance", _danceNum);

    // Dance 18 is skipped because its btn_alba is never assigned; for the others, a hidden dance
    // is unhidden through its button.
    if (_num != 18 && AlbaDances[_num].btn_alba.alba.isHide)
      AlbaDances[_num].btn_alba.OnPressHideButton();
  }

  public void ClousdSetData()
  {
    for (int i = 0; i < DanceCount; i++)
    {
      // Pushes the in-memory flags to each lock display without saving: lock 1 shows UnlockedFlags
      // and lock 2 shows PurchasedFlags.
      AlbaDances[i].OpenLock(1, UnlockedFlags[i]);
      AlbaDances[i].OpenLock(2, PurchasedFlags[i]);
    }
  }

  public void CloudLoad()
  {
    if (IsBuyAllDance)
    {
      UIManager.Instance.sceneMain.menuArr[3].GetComponent<SceneMain_Item>().PurchasedBuyAllDance(true);
      UIManager.Instance.sceneMain.menuArr[10].GetComponent<SceneMain_DanceSkin>().PurchasedBuyAllDance(true);
    }
  }

  public void SaveBuyAllDance()
  {
    IsBuyAllDance = false;
    if (IsBuyAllDance) return;

    for (int i = 0; i < DanceCount; i++)
    {
      UnlockedFlags[i] = true;
      SaveBool(DanceNames[i] + "1", true);
      AlbaDances[i].OpenLock(1, true);

      PurchasedFlags[i] = true;
      SaveBool(DanceNames[i] + "2", true);
      AlbaDances[i].OpenLock(2, true);

      // Both flags are now set and saved, and the dance re-applies its current UsedDanceIds entry.
      AlbaDances[i].BuyAllDance(UsedDanceIds[i]);
    }
    IsBuyAllDance = true;
    SaveBool("isBuyAllDance", IsBuyAllDance);

    UIManager.Instance.sceneMain.menuArr[3].GetComponent<SceneMain_Item>().PurchasedBuyAllDance(true);
    UIManager.Instance.sceneMain.menuArr[10].GetComponent<SceneMain_DanceSkin>().PurchasedBuyAllDance(true);
  }

  public void SaveBuyDanceData(int _num, int _who)
  {
    // With _who 1, UnlockedFlags is set; with 2, PurchasedFlags is set. Any other value sets no
    // flag but still reaches SetButtonfromBuy and the all-bought check.
    if (_who == 1)
    {
      UnlockedFlags[_num] = true;
      SaveBool(DanceNames[_num] + "1", true);
      AlbaDances[_num].OpenLock(1, true);
    }
    else if (_who == 2)
    {
      PurchasedFlags[_num] = true;
      SaveBool(DanceNames[_num] + "2", true);
      AlbaDances[_num].OpenLock(2, true);
    }

    AlbaDances[_num].SetButtonfromBuy(_who);

    // For example, buying the last missing flag (dance 18, _who 2) makes CheckBuyAllDance true, so
    // the all-dance flag is saved and both menus are updated.
    if (CheckBuyAllDance())
    {
      IsBuyAllDance = true;
      SaveBool("isBuyAllDance", IsBuyAllDance);

      UIManager.Instance.sceneMain.menuArr[3].GetComponent<SceneMain_Item>().PurchasedBuyAllDance(true);
      UIManager.Instance.sceneMain.menuArr[10].GetComponent<SceneMain_DanceSkin>().PurchasedBuyAllDance(true);
    }
  }

  public void SetDance()
  {
    // Re-applies the stored ids to every dance without reading or writing prefs.
    for (int i = 0; i < DanceCount; i++) AlbaDances[i].SetDance(UsedDanceIds[i]);
  }
}
