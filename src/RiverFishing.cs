/*
 * Runs the river fishing screen as one live instance that switches between a main menu, a fish
 * collection panel and a fishing game by toggling GameObjects. Each switch records the open panel
 * in m_CurrentOpenWindow, and OnPressBackButton reads that field to choose where back leads, so
 * the two must stay in step. Awake keeps the first instance, Start wires the buttons and localized
 * labels, and OnEnable resets to the main menu. Within this class, GameOn, GameOver and MakingFood
 * are only entered through SetOpenWindow.
 */
using UnityEngine;
using UnityEngine.UI;

public class RiverFishing : BaseUI {

    /// <summary>
    /// Values that OnPressBackButton switches on to pick a back action.
    /// </summary>
    public enum WindowState
    {
        Main,Collection,FishingGame,GameOn,GameOver,MakingFood
    }
	[SerializeField]private Button 				btn_Fish_Collection;
	[SerializeField]private Button	 			btn_PlayFishing;
	[SerializeField]private Button	 			btn_CollectionBack;

	[SerializeField]private GameObject			m_Collection;
	[SerializeField]private Collection			m_CollectionScript;
	[SerializeField]private GameObject			m_FishingGame;
    [SerializeField]public GameObject          m_menuTitleBar;
    [SerializeField]public GameObject          m_TopBackBar;

    [SerializeField]private Text                txt_dialog;
    [SerializeField]private Text                txt_characterName;
    [SerializeField]private Text                txt_btnFishCollection;
    [SerializeField]private Text                txt_btnMakeFishFood;
    [SerializeField]private Text                txt_btnPlayFishing;
    [SerializeField]private Text                txt_FishingGameTitle;
    [SerializeField]private Text                txt_Tutotitle;
    [SerializeField]private Text                txt_Tutoinfo;
    [SerializeField]private Text                txt_Tutops;
    [SerializeField]private Text                txt_Tutoreward;
    [SerializeField]private Text                txt_Tutobtnstart;

    public WindowState m_CurrentOpenWindow;

    public FishInventory m_DataFish;

    /// <summary>
    /// Set by the first Awake and null before it, so Instance returns null until then.
    /// </summary>
    private static RiverFishing instance;

    public static RiverFishing Instance { get { return instance; } }

    public override void Init()
    {
        base.Init();
    }

    public override void SetText()
    {
        base.SetText();
    }

    public override void SetButton()
    {
        base.SetButton();
    }

    public void ShowMenu()
    {
    }

    private void Awake()
    {
        // A second copy destroys itself, so the first one keeps instance and m_DataFish.
        if (instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;
            m_DataFish = DataMgr.Instance.m_DataFish;
        }
    }

    #region Start

    private void Start()
    {
        // Replaces any serialized value with the Collection component found on m_Collection.
        m_CollectionScript = m_Collection.GetComponent<Collection>();

        btn_Fish_Collection.onClick.AddListener(ShowCollection);

        btn_PlayFishing.onClick.AddListener( () => OnClickPlayFishing() );

        btn_CollectionBack.onClick.AddListener( () => OnClickCollectionBack() );
        LocalizationText();
    }
    #endregion

    private void ShowCollection()
    {
        m_FishingGame.SetActive(false);
        m_Collection.SetActive(true);
        m_menuTitleBar.SetActive(false);
        m_TopBackBar.SetActive(true);
        m_CurrentOpenWindow = WindowState.Collection;
    }

    #region OnDisable

    /// <summary>
    /// Hides both panels and shows the play button again, so the next enable starts clean;
    /// m_CurrentOpenWindow is reset in OnEnable instead.
    /// </summary>
    void OnDisable()
    {
        m_Collection.SetActive(false);
        m_FishingGame.SetActive(false);
        btn_PlayFishing.gameObject.SetActive(true);
    }
    #endregion

    #region OnEnable()

    /// <summary>
    /// Title and back bars are left as they were; only the panels and the window state are reset.
    /// </summary>
    void OnEnable()
    {
        m_CurrentOpenWindow = WindowState.Main;
        
        m_Collection.SetActive (false);
        m_FishingGame.SetActive (false);
		Camera.main.orthographicSize = 640;
    }
    #endregion
    /// <summary>
    /// Shared by the collection back button and the back key, so both restore the same bars and
    /// state.
    /// </summary>
    private void CollectionAndGameBack()
    {
        m_menuTitleBar.SetActive(true);
        m_Collection.SetActive(false);
        m_FishingGame.SetActive(false);
        m_TopBackBar.SetActive(false);
        m_CurrentOpenWindow = WindowState.Main;
    }
    private void OnClickCollectionBack()
    {
        CollectionAndGameBack();
        // Starts the town music only when it is not already playing, so a running track is not
        // restarted.
        if (!SoundMgr.Instance.CompareCurrentBGSound(ScreenId.town))
        {
            SoundMgr.Instance.PlayBg(ScreenId.town);
        }
    }
    private void OnClickPlayFishing()
    {
        PlayFishing();
    }

    private void PlayFishing()
    {
        m_Collection.SetActive(false);
        m_FishingGame.SetActive(true);
        m_menuTitleBar.SetActive(false);
        m_TopBackBar.SetActive(true);
        m_CurrentOpenWindow = WindowState.FishingGame;
    }

    /// <summary>
    /// Unlike CollectionAndGameBack, this hides only the game panel and leaves the title and back
    /// bars unchanged.
    /// </summary>
    public void ComebackMainAfterGameOver()
    {
        m_FishingGame.SetActive(false);

        m_CurrentOpenWindow = WindowState.Main;

		SceneTown_Sky.Instance.ChangeSound ();
    }

    /// <summary>
    /// From Main or GameOn, back leaves this screen for the town main menu. The other states return
    /// inside the screen. Every WindowState value has a branch here.
    /// </summary>
    public void OnPressBackButton()
    {
        if (m_CurrentOpenWindow == WindowState.Main)
        {
			UIManager.Instance.sceneTown.CheckSleep ();
			UIManager.Instance.sceneTown.ChangeMenu (TownLocation.main);
			UIManager.Instance.sceneTown.currentEnterMenu = TownLocation.main;
			SceneTown_Sky.Instance.ChangeSound ();
        }
        else if (m_CurrentOpenWindow == WindowState.Collection)
        {
            CollectionAndGameBack();
        }
        else if (m_CurrentOpenWindow == WindowState.FishingGame)
        {
            CollectionAndGameBack();
            SceneTown_Sky.Instance.ChangeSound();
        }
        else if (m_CurrentOpenWindow == WindowState.MakingFood)
        {
            // For example, back pressed while in MakingFood with the collection panel showing
            // closes it and returns to Collection, otherwise to Main.
            if (m_Collection.activeSelf)
            {
                m_CollectionScript.CloseBackButton();
                m_CurrentOpenWindow = WindowState.Collection;
            }
            else
            {
                m_CollectionScript.CloseBackButton();
                m_CurrentOpenWindow = WindowState.Main;
            }
        }
        else if (m_CurrentOpenWindow == WindowState.GameOn)
        {
            // GameOn skips the Main step and exits straight to town after hiding the game panel.
            m_FishingGame.SetActive(false);

			UIManager.Instance.sceneTown.CheckSleep ();
			UIManager.Instance.sceneTown.ChangeMenu (TownLocation.main);
			UIManager.Instance.sceneTown.currentEnterMenu = TownLocation.main;
			SceneTown_Sky.Instance.ChangeSound ();
        }
        else if (m_CurrentOpenWindow == WindowState.GameOver)
        {
            ComebackMainAfterGameOver();
        }
    }

    /// <summary>
    /// Only records the state and toggles no panels, so callers must show the matching panel
    /// themselves.
    /// </summary>
    public void SetOpenWindow(WindowState state)
    {
        m_CurrentOpenWindow = state;
    }

	/// <summary>
	/// Indexes parallel per-language arrays with CurrentLanguageIndex. It runs once from Start, so
	/// a later language change does not update these labels.
	/// </summary>
	private void LocalizationText(){
		txt_dialog.text = RiverFishing2.RiverFishingPrompts[Localization.CurrentLanguageIndex];
		txt_characterName.text = RiverFishing2.BossBeggarNames[Localization.CurrentLanguageIndex];
		txt_btnFishCollection.text = RiverFishing2.FishBookLabels[Localization.CurrentLanguageIndex];
		txt_btnMakeFishFood.text = RiverFishing2.FishCookingLabels[Localization.CurrentLanguageIndex];
		txt_btnPlayFishing.text = RiverFishing2.FishingLabels[Localization.CurrentLanguageIndex];
		txt_FishingGameTitle.text = RiverFishing2.RiverFishingLabels[Localization.CurrentLanguageIndex];
		// The tutorial title reuses the same label array as the game title.
		txt_Tutotitle.text = RiverFishing2.RiverFishingLabels[Localization.CurrentLanguageIndex];
		txt_Tutoinfo.text = RiverFishing2.FishingInstructions[Localization.CurrentLanguageIndex];
		txt_Tutops.text = RiverFishing2.FishingWarnings[Localization.CurrentLanguageIndex];
		txt_Tutoreward.text = RiverFishing2.FishCookingReward[Localization.CurrentLanguageIndex];
		txt_Tutobtnstart.text = RiverFishing2.SpacedFishingLabel[Localization.CurrentLanguageIndex];
	}
}
