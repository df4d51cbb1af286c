/*
 * Holds the cartoon scene data and the picture lookup for the town and popup cartoon views. Init
 * must run first: it binds the two view components found under UIManager, parses one JSON
 * TextAsset per TownEventType from the array chosen by Localization.CurrentLanguageIndex, clears
 * an unlock flag per cartoon, and swaps language-specific pictures into wealthSpriteArr. GetSprite
 * then turns a text code such as "beggar_3" or "wealth_1_6" into a Sprite, picking a per-language
 * array for the codes the enums below list. The JSON and the swapped wealth slots are only
 * refreshed inside Init, so a language change needs Init to run again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class CartoonMgr : MonoBehaviour 
{
	static CartoonMgr instance = null;
	/// <summary>
	/// Falls back to a scene search only while nothing has set the field; Init also assigns it, so
	/// after Init the search is skipped. Returns null if no CartoonMgr exists in the scene.
	/// </summary>
	public static CartoonMgr Instance
	{
		get
		{
			if (instance == null)
				instance = FindObjectOfType(typeof (CartoonMgr)) as CartoonMgr;
			
			return instance;
		}
	}


    
    public int             cartoonTypeLength;
    /// <summary>
    /// Built in Init in the order fileArr, fileArr_jp, fileArr_cn, fileArr_eng, so a list position
    /// is a language index; each inner array is indexed by TownEventType value.
    /// </summary>
    List<TextAsset[]>      cartoonFileList;
    public TextAsset[]     fileArr;
    public TextAsset[] fileArr_jp;
    public TextAsset[] fileArr_cn;
    public TextAsset[] fileArr_eng;


    //JsonUtility는 최상단이 class .. 을 요구함 스트럭쳐는 안됌 ㅠㅠ
    [HideInInspector]
    public AllCartoon[] cartoonDataFileArr;

     //만화 해금 조건 유무 체크
     public bool[][]    isUnlockCartoonArr;


    public Sprite[]     beggarSpriteArr;
    public Sprite[]     albaSpriteArr;
    public Sprite[]     albaTextSpriteArr;
    public Sprite[]     etcSpriteArr;
    public Sprite[]     wealthSpriteArr;
    public Sprite[] wealthTextSpriteArr_jp;
    public Sprite[] wealthTextSpriteArr_cn;
    public Sprite[] wealthTextSpriteArr_eng;

    public Sprite[] townSpriteArr;
    public Sprite[] townTextSpriteArr;
    public Sprite[]     donationSpriteArr;
    public Sprite[]     donationTextSpriteArr;
    public Sprite[]     wallSpriteArr;
    public Sprite[]     subBGArr;
    /// <summary>
    /// One picture per language index, returned for the code "subBG_1" in place of subBGArr[1].
    /// </summary>
    [SerializeField]
    private Sprite[] subBG_01_DL;
    public Sprite[] albaBGArr;
    public Sprite[]     introSpriteArr;
    public Sprite[]     countrySpriteArr;
    public Sprite[]     foodSpriteArr;
    public Sprite[] foodTextSpriteArr;
    public Sprite       noneSprite;

    public PopupCartoon popupCartoon;
    public TownCartoon townCartoon;

    // 스프라이트 번역

    // 0
    [SerializeField] private Sprite[] s_wealth0_0;
    [SerializeField] private Sprite[] s_wealth0_1;
    [SerializeField] private Sprite[] s_wealth0_2;

    [SerializeField] private Sprite[] s_wealth0_6;
    [SerializeField] private Sprite[] s_wealth0_7;
    [SerializeField] private Sprite[] s_wealth0_8;

    [SerializeField] private Sprite[] s_wealth0_10;

    [SerializeField] private Sprite[] s_wealth0_14;

    [SerializeField] private Sprite[] s_wealth0_17;
    [SerializeField] private Sprite[] s_wealth0_18;

    // 1
    [SerializeField] private Sprite[] s_wealth1_26;
    [SerializeField] private Sprite[] s_wealth1_28;

    //2
    [SerializeField] private Sprite[] s_wealth2_48;


    /// <summary>
    /// Overwrites the wealth slots that carry drawn text with element CurrentLanguageIndex of the
    /// matching s_wealth array. Each s_wealth array needs an entry for every language index and
    /// wealthSpriteArr needs at least 49 slots, or an IndexOutOfRangeException is thrown. The write
    /// is in place, so the slots keep whichever language was set last.
    /// </summary>
    private void LocalizationImage()
    {
        // [0]
        wealthSpriteArr[0] = s_wealth0_0[Localization.CurrentLanguageIndex];
        wealthSpriteArr[1] = s_wealth0_1[Localization.CurrentLanguageIndex];
        wealthSpriteArr[2] = s_wealth0_2[Localization.CurrentLanguageIndex];

        wealthSpriteArr[6] = s_wealth0_6[Localization.CurrentLanguageIndex];
        wealthSpriteArr[7] = s_wealth0_7[Localization.CurrentLanguageIndex];
        wealthSpriteArr[8] = s_wealth0_8[Localization.CurrentLanguageIndex];

        wealthSpriteArr[10] = s_wealth0_10[Localization.CurrentLanguageIndex];

        wealthSpriteArr[14] = s_wealth0_14[Localization.CurrentLanguageIndex];

        wealthSpriteArr[17] = s_wealth0_17[Localization.CurrentLanguageIndex];
        wealthSpriteArr[18] = s_wealth0_18[Localization.CurrentLanguageIndex];

        // 1
        wealthSpriteArr[26] = s_wealth1_26[Localization.CurrentLanguageIndex];
        wealthSpriteArr[28] = s_wealth1_28[Localization.CurrentLanguageIndex];

        //2
        wealthSpriteArr[48] = s_wealth2_48[Localization.CurrentLanguageIndex];
    }


    public void Init()
    {
        instance = this;

        // Find returns null when a child of that name is missing, so GetComponent then throws; the
        // UI hierarchy must contain popupCartoon and sceneTown/townCartoon before Init runs.
        popupCartoon = UIManager.Instance.transform.Find("popupCartoon").GetComponent<PopupCartoon>();
        townCartoon  = UIManager.Instance.transform.Find("sceneTown").Find("townCartoon").GetComponent<TownCartoon>();

        popupCartoon.Init();
        townCartoon.Init();


        // Each language array must therefore hold at least this many TextAssets, in TownEventType
        // order.
        cartoonTypeLength = Enum.GetNames(typeof(TownEventType)).Length; //만화 종류의 개수만큼
        cartoonDataFileArr   = new AllCartoon[cartoonTypeLength];//만화 종류의 개수만큼
        isUnlockCartoonArr   = new bool[cartoonTypeLength][];    //만화 타입별 조건체크

        cartoonFileList = new List<TextAsset[]>();

        cartoonFileList.Add(fileArr);
        cartoonFileList.Add(fileArr_jp);
        cartoonFileList.Add(fileArr_cn);
        cartoonFileList.Add(fileArr_eng);

        // 설정 된 언어에 따른 json 로드
        for (int i = 0; i < cartoonTypeLength; i++)
        {
            // For example, with language index 2 and i = 0 this parses fileArr_cn[0]. The JSON
            // needs a top-level object with a cartoonList, whose Count sizes the unlock row below.
            cartoonDataFileArr[i]   = JsonUtility.FromJson<AllCartoon>(cartoonFileList[Localization.CurrentLanguageIndex][i].text);
            isUnlockCartoonArr[i]   = new bool[cartoonDataFileArr[i].cartoonList.Count];
            for (int j = 0; j < isUnlockCartoonArr[i].Length; j++)
            {
                //시작조건에 따른 잠김/해금유무 체크
                isUnlockCartoonArr[i][j]    = false;
            }
        }

        // Runs last so the wealth slots follow the same language as the JSON just loaded.
        LocalizationImage();
    }

    public void CloseCartoon()
    {
        // Needs Init to have bound both views first, otherwise the fields are null and this
        // throws.
        townCartoon.gameObject.SetActive(false);
        popupCartoon.gameObject.SetActive(false);
    }

    public void Enter()
    { }

    public void Execute()
    { }

    void OnEnable()
    { }

    void OnDisable()
    { }

    // The sprite codes whose picture has one version per language: after the 18 part-timers
    // (AlbaSlotManager.SlotCount) and after the 21 town places (TownLocation); subBG 1 as
    // subBG_01_DL names it; donate 9 as Card's CardIcon_do_09 names it; nothing counts the foods,
    // so orange is the first.
    enum AlbaCartoonType { text = 18 }
    enum TownType { text = 21 }
    enum SubBGType { dilo = 1 }
    enum DonationType { ddong = 9 }
    enum FoodType { orange }

    /// <summary>
    /// Splits the code on '_': the first part picks the sprite family and the second, parsed as an
    /// int, is the index, except for wealth, where the second part is a group and the third the
    /// index. For example "beggar_3" gives beggarSpriteArr[3] and "alba_18" gives the current
    /// language's albaTextSpriteArr entry. A non-numeric index throws FormatException, a wealth
    /// code without a third part or an index past an array's end throws IndexOutOfRangeException,
    /// and an unknown family or wealth group gives noneSprite.
    /// </summary>
    public Sprite GetSprite(string str)
    {
        if (str == null) return noneSprite;
        // A code with no separator has no index to read, so "beggar" alone gives noneSprite.
        if (!str.Contains("_")) return noneSprite;

		var strArr = str.Split('_');
        switch (strArr[0])
        {
            case "beggar":
                return beggarSpriteArr[int.Parse(strArr[1])];
            case "alba":
                if (int.Parse(strArr[1]) == (int)AlbaCartoonType.text)
                {
                    return albaTextSpriteArr[Localization.CurrentLanguageIndex];
                }
                else
                {
                    return albaSpriteArr[int.Parse(strArr[1])];
                }
            case "etc":
               return etcSpriteArr[int.Parse(strArr[1])];
            case "wealth":
                switch (strArr[1])
                {
                    case "0":
                        // Group 0 reads the slot directly: "wealth_0_7" gives slot 7, which
                        // LocalizationImage may have swapped for the current language.
                        return wealthSpriteArr[int.Parse(strArr[2])];
                    case "1":
                        // In a "wealth_1_N" code, N counts from the start of the second block of
                        // columnCount entries. For example, with columnCount 10,
                        // "wealth_1_6" reads slot 16.
                        return wealthSpriteArr[DataMgr.Instance.main.Shop.columnCount + int.Parse(strArr[2])];
                    case "2":
                        // With columnCount 10, "wealth_2_3" reads slot 23.
                        return wealthSpriteArr[DataMgr.Instance.main.Shop.columnCount * 2 + int.Parse(strArr[2])];
                    case "3":
                        // For group 3, only ko and any unlisted language use the shared array at 3
                        // * columnCount + N. jp, cn and eng index their own text arrays by N
                        // alone.
                        if (Localization.CurrentLanguageIndex == (int)Language.Korean)
                            return wealthSpriteArr[DataMgr.Instance.main.Shop.columnCount * 3 + int.Parse(strArr[2])];
                        else if (Localization.CurrentLanguageIndex == (int)Language.Japanese)
                            return wealthTextSpriteArr_jp[int.Parse(strArr[2])];
                        else if (Localization.CurrentLanguageIndex == (int)Language.Chinese)
                            return wealthTextSpriteArr_cn[int.Parse(strArr[2])];
                        else if (Localization.CurrentLanguageIndex == (int)Language.English)
                            return wealthTextSpriteArr_eng[int.Parse(strArr[2])];
                        else
                            return wealthSpriteArr[DataMgr.Instance.main.Shop.columnCount * 3 + int.Parse(strArr[2])];
                    default:
                        return noneSprite;
                }

            case "town":
                if (int.Parse(strArr[1]) == (int)TownType.text)
                {
                    return townTextSpriteArr[Localization.CurrentLanguageIndex];
                }
                else
                {
                    return townSpriteArr[int.Parse(strArr[1])];
                }
            case "wall":
                return wallSpriteArr[int.Parse(strArr[1])];
            case "subBG":
                // For example "subBG_1" returns the current language's entry of subBG_01_DL, while
                // "subBG_2" reads subBGArr[2].
                if (int.Parse(strArr[1]) == (int)SubBGType.dilo)
                    return subBG_01_DL[Localization.CurrentLanguageIndex];
                else
                    return subBGArr[int.Parse(strArr[1])];
            case "donate":
                if (int.Parse(strArr[1]) == (int)DonationType.ddong)
                {
                    return donationTextSpriteArr[Localization.CurrentLanguageIndex];
                }
                else
                {
                    return donationSpriteArr[int.Parse(strArr[1])];
                }
            case "intro":
                return introSpriteArr[int.Parse(strArr[1])];

            case "albaBG":
                return albaBGArr[int.Parse(strArr[1])];
            case "country":
                return countrySpriteArr[int.Parse(strArr[1])];
            case "food":
                // FoodType.orange is 0, so "food_0" gives the language text picture and this
                // method never returns foodSpriteArr[0].
                if (int.Parse(strArr[1]) == (int)FoodType.orange)
                {
                    return foodTextSpriteArr[Localization.CurrentLanguageIndex];
                }
                else
                {
                     return foodSpriteArr[int.Parse(strArr[1])];
                }  
            default:
                return noneSprite;
        }
    }
}
