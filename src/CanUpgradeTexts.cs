/*
 * Supplies localized strings for the can reinforcement screen, one four-entry array per label in
 * the order Korean, Japanese, Chinese, English. Many entries are fragments meant for
 * concatenation: a label ends in "+" or " : " where a number goes, and the next fragment starts
 * with "%" or a newline to close the line before it. Several entries carry Unity rich-text tags
 * such as <color> and <size>, and some open a tag that later text has to close.
 */
using UnityEngine;

public class CanUpgradeTexts
{
    public static readonly string[] CanUpgradeTitles = new string[] { "깡 통 강 화", "カ ン 強 化", "强 化 罐 头", "Can power" };
    public static readonly string[] CanUpgradeDescriptions = new string[] { "※ 깡통을 강화시켜서 추가 버프를 얻을 수 있습니다.", "※ カンを強化して追加アップをもらえます。", "※ 强化罐头可增加斗篷", "※ You can get additional buff by reinforcing the cans." };
    /// <summary>
    /// Ends with ":+", so the click buff value goes directly after it. TotalSecBuffTexts then
    /// begins with "%" and a newline, which marks that value as a percentage and starts the
    /// per-second line, e.g. the English text + 15 + "%\nTotal buffs of gold per sec : +".
    /// </summary>
    public static readonly string[] CurrentCanStatsTexts = new string[] { "<color=blue>현재 깡통 능력치</color>\n클릭당 골드총 추가 버프 :+", "<color=blue>現在カンの能力値</color>\nクリック収入ゴールド合計追加アップ :+", "<color=blue>现在罐头的能力值</color>\n点击黄金增加斗篷 :+", "<color=blue>Current can capacity</color>\nTotal buffs of gold per click :+" };
    public static readonly string[] TotalSecBuffTexts = new string[] { "%\n초당 골드 총 추가 버프 : +", "%\n秒収入ゴールド合計追加アップ : +", "%\n秒点击黄金增加斗篷 : +", "%\nTotal buffs of gold per sec : +" };
    public static readonly string[] BossBeggarCapacityTexts = new string[] { "사장거지 능력치\n클릭당 골드 : ", "社長ベガーの能力値\nクリック収入ゴールド : ", "老板乞丐的能力值\n点击算黄金 : ", "Boss beggar's capacity\ngold per click : " };
    public static readonly string[] GoldPerSecondTexts = new string[] { "\n초당 골드 : ", "\n<size=16>秒収入ゴールド</size> : ", "\n秒算黄金 : ", "\n<size=14>Gold per sec : </size>" };
    /// <summary>
    /// Opens a red &lt;color&gt; tag without closing it. SecondBuffTexts does not close it either,
    /// so the closing tag has to come from text appended after these fragments.
    /// </summary>
    public static readonly string[] ClickBuffTexts = new string[] { "\n<color=red>클릭 버프 : +", "\n<color=red>クリックアップ : +", "\n<color=red>点击斗篷 : +", "\n<color=red>click buff : +" };
    public static readonly string[] SecondBuffTexts = new string[] { "  초당 버프 : +", " 秒アップ : +", "  妙算 斗篷 : +", "  Buff per sec : +" };
    public static readonly string[] ReinforcementSuccessMessages = new string[] { "<size=50>강화 성공!</size>", "<size=50>強化成功！</size>", "<size=50>强化成功！</size>", "<size=50>Reinforcement success</size>" };
    public static readonly string[] ReinforcementFailureMessages = new string[] { "<size=50>강화를 실패했습니다.</size>", "<size=50>強化に失敗しました。</size>", "<size=50>强化失败</size>", "<size=50>Reinforcement failed</size>" };
    public static readonly string[] CanBlessingTitles = new string[] { "깡통의 축복 ", "カンの祝い ", "罐头的祝福 ", "The blessing of a can" };
    /// <summary>
    /// Starts with "Lv" and a newline, so the level number is expected in front of it. The buff
    /// amount goes after the purple &lt;color&gt; tag, which this string leaves open;
    /// SecGoldBuffLevelTexts is built the same way.
    /// </summary>
    public static readonly string[] ClickGoldBuffLevelTexts = new string[] { "Lv\n강화성공시 <color=red>클릭당골드</color> 추가버프 : <color=purple>+", "Lv\n強化成功の場合 <color=red>クリック収入ゴールド</color>\nの追加アップ : <color=purple>", "Lv\n强化成功时点击黄金可增加斗篷 : <color=purple>+", "Lv\nIf reinforcement success <color=red>Gold per click</color> buff : <color=purple>+" };
    public static readonly string[] CanAbundanceTitles = new string[] { "깡통의 풍요 ", "カンの豊饒 ", "罐头的丰饶 ", "Abundance of cans" };
    public static readonly string[] SecGoldBuffLevelTexts = new string[] { "Lv\n강화성공시 <color=red>초당골드</color> 추가버프 : <color=purple>+", "Lv\n強化成功の場合 <color=red>クリック収入ゴールド</color>\n秒収入ゴールド : <color=purple>", "Lv\n强化成功时妙算黄金可增加斗篷 : <color=purple>+", "Lv\nIf reinforcement success <color=red>Gold per sec</color> buff : <color=purple>+" };
    /// <summary>
    /// The button texts are complete, with their size and color tags closed. The English entries
    /// use &lt;size=20&gt; where the other languages use &lt;size=22&gt;.
    /// </summary>
    public static readonly string[] FiveManaReinforceButtons = new string[] { "<size=22>  마나 5개로 강화</size>\n<color=yellow>( 강화확률 100% )</color> ", "<size=22>ポーション５個を\n使って強化</size>\n<color=yellow>（ 強化確率１００% )</color> ", "<size=22>  用药水五个强化</size>\n<color=yellow>（ 强化概率100% )</color>", "<size=20> Strengthen with 5 Manas</size>\n<color=yellow>(probability 100%)</color>" };
    public static readonly string[] GoldenManaReinforceButtons = new string[] { "<size=22>황금마나 1개로 강화</size>\n<color=yellow>( 강화확률 100% )</color>", "<size=22>ゴールドポーション\n１個を使って強化</size>\n<color=yellow>（ 強化確率１００% )</color> ", "<size=22>用黄金药水一个强化</size>\n<color=yellow>（ 强化概率100% )</color>", "<size=20> Strengthen with a Golden mana</size>\n<color=yellow>(probability 100%)</color>" };
    /// <summary>
    /// The probability is display text only; nothing in this class ties it to the chance used when
    /// a reinforcement is rolled.
    /// </summary>
    public static readonly string[] VideoReinforceButtons = new string[] { "<size=22>동영상보고 강화</size>\n<color=yellow>( 강화확률 33% )</color> ", "<size=22>動画を見て強化</size>\n<color=yellow>( 強化確率33% )</color>", "<size=22>看视频强化</size>\n<color=yellow>（ 强化概率33% )</color>", "<size=20>Watch a video and strengthen</size>\n<color=yellow>(probability 33%)</color>" };
}
