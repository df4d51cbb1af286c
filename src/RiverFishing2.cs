/*
 * River fishing screen text: prompts, menu labels, instructions, a warning and the cooking reward.
 * Entries follow the order Korean, Japanese, Simplified Chinese, English. Some entries embed color
 * or size rich-text tags in the string itself.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class RiverFishing2 {

    public static readonly string[] RiverFishingPrompts = new string[] { "하천에서 낚시나 해볼까?", "川で魚釣り、やってみようか？", "试试何川钓鱼啊？", "Shall I go fishing in the river?" };
    public static readonly string[] BossBeggarNames = new string[] { "사장 거지", "社長ベガー", "老板乞丐", "Boss beggar" };
    public static readonly string[] FishBookLabels = new string[] { "물고기 도감", "魚図鑑", "鱼的图鉴", "Illustrated fish book" };
    public static readonly string[] FishCookingLabels = new string[] { "물고기 요리 만들기", "魚料理を作る", "做鱼料理", "Making fish dishes" };
    /// <summary>
    /// The Japanese entry is enlarged to size 38. SpacedFishingLabel holds the same label with
    /// letter spacing in the Korean and Chinese entries.
    /// </summary>
    public static readonly string[] FishingLabels = new string[] { "낚시하기", "<size=38>魚釣りをする</size>", "钓鱼", "Fishing" };
    public static readonly string[] RiverFishingLabels = new string[] { "하천 낚시", "川で魚釣り", "何川钓鱼", "River fishing" };
    public static readonly string[] FishingInstructions = new string[] { "화면을 <color=red>터치</color>하면\n 낚시대가 내려갑니다.\n최대한 희귀한 물고기를 낚으세요!", "画面を<color=red>タッチ</color>すると\n釣り竿が下ります。\n珍しい魚を釣りましょう！", "点击画面\n钓鱼线会下去\n尽量钓到稀有的鱼！", "Touch the screen\nto lower the fishing rod\nCatch fish as rare as possible!" };
    public static readonly string[] FishingWarnings = new string[] { "(ps. 게임 도중에 나가면 잡은 물고기는 저장되지 않습니다.)", "（ゲームの途中に出ると、釣り上げた魚は保存されません。）", "（ps.游戏中退出的话抓的鱼存不了）", "(ps. Hooked fish is store when game over)" };
    /// <summary>
    /// The first sentence is forced to black by its own color tag, while the reward line keeps the
    /// surrounding text color.
    /// </summary>
    public static readonly string[] FishCookingReward = new string[] { "<color=black>물고기로 맛있는 요리를 하면</color> \n황금마나 획득", "<color=black>魚でおいしい料理をすると</color> \nゴールドポーション獲得", "<color=black>用鱼做好吃的料理的话</color> \n可获得黄金药水", "<color=black>If you cook good dish with fish</color>\nthen get 1 Golden mana" };
    /// <summary>
    /// Letter-spaced form of the fishing label, kept separate from FishingLabels so each can be
    /// laid out independently.
    /// </summary>
    public static readonly string[] SpacedFishingLabel = new string[] { "낚 시 하 기", "魚釣りをする", "钓 鱼", "Fishing" };
}
