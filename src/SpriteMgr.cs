/*
 * Swaps a fixed set of UI Images to sprites that match the current language when the scene starts.
 * Each Image field is paired with a Sprite array ordered by language, and the cast of
 * Localization.CurrentLanguageIndex picks the same slot from every array. Awake keeps one instance
 * reachable through SharedInstance and destroys any later copy's GameObject, and Start then runs
 * LocalizationImage once. Every array and Image must be filled in the Inspector before the scene
 * runs.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class SpriteMgr : MonoBehaviour {

    /// <summary>
    /// Sprite arrays here hold one entry per language, in the order of
    /// Localization.CurrentLanguageIndex. This one has no Image field of its own, and
    /// LocalizationImage does not read it, so only outside code reads it through the public field.
    /// </summary>
    [SerializeField]
    public Sprite[] s_GetMoneyWithCountry;
    [SerializeField]
    public Sprite[] s_GetFishScore;
    /// <summary>
    /// This Image is the only one in the class that is not public, so only the Inspector can set
    /// it.
    /// </summary>
    [SerializeField]
    UnityEngine.UI.Image img_GetFishScore;
    [SerializeField]
    public Sprite[] s_chul05;
    [SerializeField]
    public UnityEngine.UI.Image img_chul05;
    [SerializeField]
    public Sprite[] s_chulx3;
    [SerializeField]
    public UnityEngine.UI.Image img_chulx3;

    /// <summary>
    /// Match-mode and menu pairs; each array needs as many entries as there are language indices,
    /// or the lookup in LocalizationImage throws.
    /// </summary>
    [SerializeField]
    public Sprite[] s_1vs1Multi;
    [SerializeField]
    public UnityEngine.UI.Image img_1vs1Multi;
    [SerializeField]
    public Sprite[] s_1vs1Ssah;
    [SerializeField]
    public UnityEngine.UI.Image img_1vs1Ssah;
    [SerializeField]
    public Sprite[] s_1vs1Tab;
    [SerializeField]
    public UnityEngine.UI.Image img_1vs1Tab;
    [SerializeField]
    public Sprite[] s_SingleLock;
    [SerializeField]
    public UnityEngine.UI.Image img_SingleLock;
    [SerializeField]
    public Sprite[] s_challange2;
    [SerializeField]
    public UnityEngine.UI.Image img_challange2;
    [SerializeField]
    public Sprite[] s_Guide;
    [SerializeField]
    public UnityEngine.UI.Image img_Guide;
    [SerializeField]
    public Sprite[] s_menufriend;
    [SerializeField]
    public UnityEngine.UI.Image img_menufriend;
    [SerializeField]
    public Sprite[] s_menumulti;
    [SerializeField]
    public UnityEngine.UI.Image img_menumulti;
    [SerializeField]
    public Sprite[] s_single2;
    [SerializeField]
    public UnityEngine.UI.Image img_single2;

    /// <summary>
    /// Town-house pairs are named by number, and only the numbers listed here get a localized
    /// sprite.
    /// </summary>
    [SerializeField]
    public Sprite[] s_SceneTown_House00;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House00;

    [SerializeField]
    public Sprite[] s_SceneTown_House02;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House02;
    [SerializeField]
    public Sprite[] s_SceneTown_House03;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House03;

    [SerializeField]
    public Sprite[] s_SceneTown_House04;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House04;
    [SerializeField]
    public Sprite[] s_SceneTown_House05;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House05;
    [SerializeField]
    public Sprite[] s_SceneTown_House06;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House06;
    [SerializeField]
    public Sprite[] s_SceneTown_House08;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House08;
    [SerializeField]
    public Sprite[] s_SceneTown_House09;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House09;
    [SerializeField]
    public Sprite[] s_SceneTown_House10;

    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House10;
    [SerializeField]
    public Sprite[] s_SceneTown_House11;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House11;
    [SerializeField]
    public Sprite[] s_SceneTown_House12;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House12;
    [SerializeField]
    public Sprite[] s_SceneTown_House13;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House13;
    [SerializeField]
    public Sprite[] s_SceneTown_House14;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House14;
    [SerializeField]
    public Sprite[] s_SceneTown_House15;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House15;
    [SerializeField]
    public Sprite[] s_SceneTown_House16;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House16;
    [SerializeField]
    public Sprite[] s_SceneTown_House17;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House17;
    [SerializeField]
    public Sprite[] s_SceneTown_House19;
    [SerializeField]
    public UnityEngine.UI.Image img_SceneTown_House19;


    /// <summary>
    /// Event and item pairs work like the rest: one Image, one array indexed by language.
    /// </summary>
    [SerializeField]
    public Sprite[] s_Birthday;
    [SerializeField]
    public UnityEngine.UI.Image img_Birthday;
    [SerializeField]
    public Sprite[] s_CafeCoupon;
    [SerializeField]
    public UnityEngine.UI.Image img_CafeCoupon;
    [SerializeField]
    public Sprite[] s_Samgackgimbab;
    [SerializeField]
    public UnityEngine.UI.Image img_Samgackgimbab;
    [SerializeField]
    public Sprite[] s_Cupnoodle;
    [SerializeField]
    public UnityEngine.UI.Image img_Cupnoodle;
    [SerializeField]
    public Sprite[] s_ItemAttendance3x;
    [SerializeField]
    public UnityEngine.UI.Image img_ItemAttendance3x;
    /// <summary>
    /// Awake runs before Start, so by now SharedInstance already points at the surviving instance.
    /// The swap runs only here, so a later language change does not update these Images unless
    /// LocalizationImage runs again.
    /// </summary>
    void Start()
    {
        LocalizationImage();
    }
    /// <summary>
    /// Holds the first SpriteMgr that ran Awake, and nothing in this class clears it.
    /// </summary>
    private static SpriteMgr sharedInstance = null;

    public static SpriteMgr SharedInstance
    {
        get { return sharedInstance; }
    }
    /// <summary>
    /// The first instance to wake claims the static slot. Any later copy, for example one in a
    /// reloaded scene, removes its whole GameObject.
    /// </summary>
    void Awake()
    {
        if (sharedInstance != null)
        {
            // Destroy is deferred to the end of the frame, and the else branch is skipped, so this
            // copy never replaces the stored instance.
            Destroy(this.gameObject);
        }
        else
        {
            sharedInstance = this;
        }
    }
    /// <summary>
    /// Each line reads the current language index, casts it to int and assigns that element of the
    /// array to its Image. For example, with index 1 every Image gets the second sprite of its
    /// array. A null Image or an array shorter than index + 1 throws, and every assignment after
    /// that one is skipped.
    /// </summary>
    void LocalizationImage()
    {
        // The index is read again on each line rather than kept in a local. All lines still see
        // the same value, because nothing between them changes it.
        img_GetFishScore.sprite = s_GetFishScore[(int)Localization.CurrentLanguageIndex];
        img_chul05.sprite = s_chul05[(int)Localization.CurrentLanguageIndex];
        img_chulx3.sprite = s_chulx3[(int)Localization.CurrentLanguageIndex];
        img_1vs1Multi.sprite = s_1vs1Multi[(int)Localization.CurrentLanguageIndex];

        img_1vs1Ssah.sprite = s_1vs1Ssah[(int)Localization.CurrentLanguageIndex];

        img_1vs1Tab.sprite = s_1vs1Tab[(int)Localization.CurrentLanguageIndex];

        img_SingleLock.sprite = s_SingleLock[(int)Localization.CurrentLanguageIndex];

        img_challange2.sprite = s_challange2[(int)Localization.CurrentLanguageIndex];
        img_Guide.sprite = s_Guide[(int)Localization.CurrentLanguageIndex];
        img_menufriend.sprite = s_menufriend[(int)Localization.CurrentLanguageIndex];
        img_menumulti.sprite = s_menumulti[(int)Localization.CurrentLanguageIndex];
        img_single2.sprite = s_single2[(int)Localization.CurrentLanguageIndex];

        // The house assignments follow the same numbered set as the fields, so adding a house
        // needs a new field pair and a new line here.
        img_SceneTown_House00.sprite = s_SceneTown_House00[(int)Localization.CurrentLanguageIndex];

        img_SceneTown_House02.sprite = s_SceneTown_House02[(int)Localization.CurrentLanguageIndex];

        img_SceneTown_House03.sprite = s_SceneTown_House03[(int)Localization.CurrentLanguageIndex];

        img_SceneTown_House04.sprite = s_SceneTown_House04[(int)Localization.CurrentLanguageIndex];

        img_SceneTown_House05.sprite = s_SceneTown_House05[(int)Localization.CurrentLanguageIndex];
        img_SceneTown_House06.sprite = s_SceneTown_House06[(int)Localization.CurrentLanguageIndex];
        img_SceneTown_House08.sprite = s_SceneTown_House08[(int)Localization.CurrentLanguageIndex];
        img_SceneTown_House09.sprite = s_SceneTown_House09[(int)Localization.CurrentLanguageIndex];
        img_SceneTown_House10.sprite = s_SceneTown_House10[(int)Localization.CurrentLanguageIndex];
        img_SceneTown_House11.sprite = s_SceneTown_House11[(int)Localization.CurrentLanguageIndex];
        img_SceneTown_House12.sprite = s_SceneTown_House12[(int)Localization.CurrentLanguageIndex];
        img_SceneTown_House13.sprite = s_SceneTown_House13[(int)Localization.CurrentLanguageIndex];
        img_SceneTown_House14.sprite = s_SceneTown_House14[(int)Localization.CurrentLanguageIndex];
        img_SceneTown_House15.sprite = s_SceneTown_House15[(int)Localization.CurrentLanguageIndex];
        img_SceneTown_House16.sprite = s_SceneTown_House16[(int)Localization.CurrentLanguageIndex];
        img_SceneTown_House17.sprite = s_SceneTown_House17[(int)Localization.CurrentLanguageIndex];
        img_SceneTown_House19.sprite = s_SceneTown_House19[(int)Localization.CurrentLanguageIndex];

        img_Birthday.sprite = s_Birthday[(int)Localization.CurrentLanguageIndex];
        img_CafeCoupon.sprite = s_CafeCoupon[(int)Localization.CurrentLanguageIndex];
        img_Samgackgimbab.sprite = s_Samgackgimbab[(int)Localization.CurrentLanguageIndex];
        img_Cupnoodle.sprite = s_Cupnoodle[(int)Localization.CurrentLanguageIndex];
        // This is the last assignment, so a missing sprite or Image anywhere above stops it from
        // running as well.
        img_ItemAttendance3x.sprite = s_ItemAttendance3x[(int)Localization.CurrentLanguageIndex];
    }
}
