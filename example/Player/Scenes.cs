// What the game's two scenes hold, by build index, as the Unity player would load them: the roots
// by their components, and the menu panels whose component the game reaches only through its base
// class BaseUI, so that the engine stand-in cannot make it up. The rest is made up as it is asked for.
using System;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    private static readonly Type[] MainMenus =
    {
        typeof(SceneMain_Beggar), typeof(SceneMain_Alba), typeof(SceneMain_Wealth), typeof(SceneMain_Item), typeof(SceneMain_Company),
        typeof(SceneMain_Country), typeof(BaseUI), typeof(SceneMain_CanPower), typeof(SceneMain_Doll), typeof(SceneMain_Multi_Lobby),
        typeof(SceneMain_DanceSkin), typeof(SceneMain_Main),
    };

    private static readonly Type[] TownMenus =
    {
        typeof(SceneTown_House), typeof(SceneTown_Donate), typeof(SceneTown_TodayAcademy), typeof(SceneTown_TodayLottery), typeof(SceneTown_Fortune),
        typeof(SceneTown_Bank), typeof(SceneTown_PcCafe), typeof(SceneTown_Park), typeof(SceneTown_Airport), typeof(SceneTown_SuperMarket),
        typeof(SceneTown_Cafe), typeof(SceneTown_Theater), typeof(SceneTown_Hospital), typeof(SceneTown_MartialGym), typeof(SceneTown_Library),
        typeof(SceneTown_Mall), typeof(SceneTown_Farm), typeof(RiverFishing), typeof(SceneTown_School), typeof(SceneTown_Aquarium), typeof(BaseUI),
    };

    public static void Register()
    {
        // Scene 0: the language picker and the loading screen.
        Engine.Scenes[0] = () =>
        {
            Engine.Place("Localization", typeof(Localization));
            Engine.Place("LoadScene", typeof(LoadScene));
        };
        // Scene 1: the game. GameFrameWork comes first: its Awake starts every manager's Init.
        Engine.Scenes[1] = () =>
        {
            Engine.Place("GameFrameWork", typeof(GameFrameWork));
            Engine.Place("GameMgr", typeof(GameMgr));
            Engine.Place("CartoonMgr", typeof(CartoonMgr));
            Engine.Place("DataMgr", typeof(DataMgr), typeof(AdManager));
            Engine.Place("UIManager", typeof(UIManager));
            // The menu panels, in the order of UnlockCategory and TownLocation, under the names the game looks them up by.
            string[] mainNames = Enum.GetNames(typeof(UnlockCategory));
            for (int i = 0; i < MainMenus.Length; i++) Engine.Place("UIManager/sceneMain/menuParent/" + mainNames[i], MainMenus[i]);
            // What the game counts by index ahead of the parts made up for the menus' fields: the main menu's
            // buttons in UnlockCategory order, and the asset panels in BusinessCategory order.
            foreach (string b in new[] { "Beggar", "Alba", "Wealth", "Item", "Company", "Country", "Town", "CanPower", "Doll", "Multi", "Dance_Skin" })
                Engine.Place("UIManager/sceneMain/menuParent/main/btn_main_" + b);
            foreach (string c in Enum.GetNames(typeof(BusinessCategory))) Engine.Place("UIManager/sceneMain/menuParent/wealth/" + c);
            // The can-power cards, which take their rate from their names.
            foreach (string c in new[] { "cashPerTab", "cashPerSeconds" }) Engine.Place("UIManager/sceneMain/menuParent/canPower/buttonParent/" + c);
            // The dance-skin panel's name labels: one a part-timer, and the kids last.
            for (int i = 0; i <= DanceCharacters.CharacterJobs.GetLength(1); i++) Engine.Place("UIManager/sceneMain/menuParent/danceskin/txt_AlbaName/" + i);
            // What the Inspector set: the boss beggar's card levels up the beggar of the game screen; the second skill card is skill 1.
            Engine.Place("UIManager/sceneMain/menuParent/beggar/btn_beggar", typeof(BtnBeggar)).GetComponent<BtnBeggar>().beggar =
                Engine.Place("UIManager/sceneMain/gameScreenParent/beggar", typeof(Beggar)).GetComponent<Beggar>();
            Engine.Place("UIManager/sceneMain/menuParent/beggar/btn_skill1", typeof(Skill)).GetComponent<Skill>().skillType = SkillIndex.skill1;
            // The fever's label holds its rate, and the part-timers' Animators (albaParent's children) dance in a group-dance fever.
            const string screen = "UIManager/sceneMain/gameScreenParent";
            // Where the scene puts the beggar and the kid, and the layout reset returns them: the save's places for a first start.
            Engine.Find(screen + "/beggar").transform.localPosition = new Vector3(0f, -100f);
            Engine.Place(screen + "/kids").transform.localPosition = new Vector3(0f, 267.5f);
            Engine.Place(screen + "/feverParent/feverEffect").GetComponent<Text>().text = "X 1.2";
            typeof(Fever).GetField("m_AlbaAnim", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Engine.Place(screen + "/feverParent").GetComponent<Fever>(),
                Enumerable.Range(0, 18).Select(i => Engine.Place(screen + "/albaParent/" + i).GetComponent<Animator>()).ToArray());
            // The kids' dance card (the scroll's child 19) holds its three dances and no part-timer card (btn_alba), which the game
            // never sets: its component is added as the game adds one, so that no field of it is made up.
            const string kids = "UIManager/sceneMain/menuParent/danceskin/scroll/19";
            Alba_dance card = Engine.Place("UIManager/sceneMain/menuParent/danceskin/scroll").transform.GetChild(19).gameObject.AddComponent<Alba_dance>();
            foreach (string dance in new[] { "m_Dance1", "m_Dance2", "m_Dance3" })
                typeof(Alba_dance).GetField(dance, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(card, Engine.Place(kids + "/" + dance));
            // The tap battle is the multiplayer lobby's first child (MultiTestLogic reaches it by index).
            Engine.Place("UIManager/sceneMain/menuParent/multi/TabTabTab", typeof(SceneMain_MultiGame));
            // The stack game's screen, which the stack game (StackGameManager, a root) reports to.
            Engine.Place("UIManager/sceneMain/menuParent/multi/SsahUI", typeof(SsahUI));
            // Its eight chat buttons, one for each quick message.
            const string battle = "UIManager/sceneMain/menuParent/multi/TabTabTab/game";
            Engine.Place(battle, typeof(MultiTestLogic)).GetComponent<MultiTestLogic>().messageArr =
                Enumerable.Range(0, 8).Select(i => Engine.Place(battle + "/messageArr/" + i, typeof(Button)).GetComponent<Button>()).ToArray();
            for (int i = 0; i < TownMenus.Length; i++)
                Engine.Place("UIManager/sceneTown/menuParent/" + (i < MenuTitles.MenuNames.Length ? MenuTitles.MenuNames[i] : TownLocation.main.ToString()), TownMenus[i]);
            Engine.Place("UIManager/sceneTown/menuSleep", typeof(SceneTown_Sleep));
            // What town panels hold by index, ahead of their own fields: the bank's five deposit slots, and the
            // house's wallpaper rows and outfit rows (child 0 is no row; cloth0 is the basic outfit), hidden until owned.
            for (int i = 0; i < 5; i++) Engine.Place("UIManager/sceneTown/menuParent/5_bank/" + i);
            for (int i = 0; i < SceneLocationData.LocationCount; i++) Engine.Place("UIManager/sceneTown/menuParent/0_house/scroll_house/wallParent/" + i).SetActive(false);
            for (int i = 0; i < 12; i++) Engine.Place("UIManager/sceneTown/menuParent/0_house/scroll_house/clothParent/" + (i == 0 ? "0" : "cloth" + (i - 1))).SetActive(i == 0);
            // The cafe takes its three coffee buttons as its first children.
            foreach (string coffee in new[] { "btn_americano", "btn_latte", "btn_mocha" }) Engine.Place("UIManager/sceneTown/menuParent/10_cafe/" + coffee, typeof(Button));
            // The town's animals walk on the street (the main panel), after the building buttons that the game takes from it by index;
            // an animation event of the dog's and the cat's animator plays their sound.
            Engine.Place("UIManager/sceneTown/menuParent/main").transform.GetChild(22);
            Engine.Place("UIManager/sceneTown/menuParent/main/dog/m_ChildAnimator", typeof(Animator), typeof(DogSound));
            Engine.Place("UIManager/sceneTown/menuParent/main/dog", typeof(Dog));
            Engine.Place("UIManager/sceneTown/menuParent/main/cat/m_ChildAnimator", typeof(Animator), typeof(CatSound));
            Engine.Place("UIManager/sceneTown/menuParent/main/cat", typeof(CatController));
            Engine.Place("UIManager/sceneTown/menuParent/main/rabbit", typeof(Rabbit));
            Engine.Place("UIManager/sceneTown/menuParent/main/mole", typeof(Mole));
            // The river's fishing view: the round, the rod that a touch on the view casts, the river's fish and the
            // hook below the rod, which the round and the rod both reach; the fish prefabs are named by species.
            const string fishing = "UIManager/sceneTown/menuParent/17_river/m_FishingGame";
            Engine.Place(fishing, typeof(FishingGameMgr), typeof(Rods), typeof(FishPool));
            Engine.Place(fishing + "/m_Hook", typeof(HookOfRods));
            Engine.Place(fishing + "/m_Timer", typeof(Timer));
            string[] fishes = Enum.GetNames(typeof(FishisInAquarium.FishKind));
            foreach (string fish in fishes)
                Engine.Place(fishing + "/FishesPrefab/" + fish, typeof(Fish));
            Engine.Find(fishing + "/FishesPrefab").SetActive(false);
            // The aquarium's window: its fish (prefabs named by species) and a bubble, which plays the aquarium's music when shown.
            const string aquarium = "UIManager/sceneTown/menuParent/19_aquarium/Window_InAquarium";
            Engine.Place(aquarium + "/fishPool", typeof(FishPoolOfAquarium));
            Engine.Place(aquarium + "/bubble", typeof(Bubble));
            foreach (string fish in fishes)
                Engine.Place(aquarium + "/fishPool/FishesPrefab/A_" + fish, typeof(FishisInAquarium));
            Engine.Find(aquarium + "/fishPool/FishesPrefab").SetActive(false);
            // The window is closed until the aquarium's button opens it (SceneTown_Aquarium.OpenAquariumWin).
            Engine.Find(aquarium).SetActive(false);
            // Hidden until the game shows them: the attendance popup (its close button is wired when the attendance loads),
            // the refund popup, and the fish book's making window and its success and fail panels.
            foreach (string hidden in new[] { "UIManager/attendancePopup/popup", "UIManager/popupParent/donatePopup", "UIManager/sceneTown/menuParent/17_river/m_Collection/m_MakingWindow",
                         "UIManager/sceneTown/menuParent/17_river/m_Collection/m_CookingSuccess", "UIManager/sceneTown/menuParent/17_river/m_Collection/m_CookingFail" })
                Engine.Place(hidden).SetActive(false);
            // The town screen starts hidden: the game shows it on entering the town (SceneMain.ChangeMenu) and hides it on leaving.
            Engine.Find("UIManager/sceneTown").SetActive(false);
            Engine.Place("AccountMgr", typeof(AccountMgr), typeof(IAP));
            Engine.Place("SoundMgr", typeof(SoundMgr));
            Engine.Place("InputMgr", typeof(InputMgr));
            Engine.Place("admob", typeof(AdmobAds));
            Engine.Place("serverTimer", typeof(ServerTimer));
            Engine.Place("SpriteMgr", typeof(SpriteMgr));
            Engine.Place("UnityAnalyticsIntegration", typeof(UnityAnalyticsIntegration));
            // The sky changes only while the town screen shows: its m_SceneTown is that screen.
            typeof(SceneTown_Sky).GetField("m_SceneTown", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(Engine.Place("SceneTown_Sky", typeof(SceneTown_Sky)).GetComponent<SceneTown_Sky>(), Engine.Find("UIManager/sceneTown"));
            Engine.Place("MicInputMgr", typeof(MicInputMgr));
            Engine.Place("StackGameManager", typeof(StackGameManager));
            Engine.Place("IgaworksHandler", typeof(IgaworksHandler));
            // The NAS offerwall answers the object named NasTest (SceneMain_Item gives the plug-in that name).
            Engine.Place("NasTest", typeof(NasServerHandler));
            // The debug panel: its buttons add cash (buttonArr/0 to 6), onClickeReset wipes the save.
            Engine.Place("DebugBtn", typeof(DebugBtn));
        };
    }
}
