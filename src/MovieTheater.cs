/*
 * Movie theater text: the choice prompt, show-state labels, sleeping and waking lines, and the
 * cost and ad-reward offers. Entries follow the order Korean, Japanese, Simplified Chinese,
 * English. Cost and reward values are rich-text colored within the strings themselves.
 */
using UnityEngine;
using UnityEngine.UI;

public class MovieTheater {
	public static readonly string[] MovieChoicePrompts = new string[] { "오늘은 어떤 영화를 볼까나", "今日はどんな映画を見ようかな", "今天看什么电影呢", "What movie shall I see today?" };
	public static readonly string[] StartLabels = new string[] { "시작", "始まり", "开始", "Start" };
	public static readonly string[] MovieReactions = new string[] { "재밌겠다 두근두근", "面白そうだドキドキ", "应该很有意思。 扑通扑通", "It would be fun, pitapat" };
	public static readonly string[] NowShowingLabels = new string[] { "상영중", "上映中", "上映中", "Now Showing" };
	public static readonly string[] SleepingTexts = new string[] { "쿨....쿨...", "グウ....グウ...", "库....库...", "zzZ..zzZ..." };
	public static readonly string[] TheEndLabels = new string[] { "끝", "おしまい", "结束", "The end" };
	public static readonly string[] WakeUpTexts = new string[] { "아 잘잤다!", "あ～よく寝た！", "啊 睡得真好！", "Ah, slept well!" };

	/// <summary>
	/// The cost is shown in red, matching the format of the hospital treatment offers.
	/// </summary>
	public static readonly string[] WatchMovieCostTexts = new string[] { "영화 관람하기\n비용 : <color=red>1만원</color>", "映画を観覧する\n費用 : <color=red>1万円</color>", "观赏电影\n费用 : <color=red>1万元</color>", "Watching movies\nCost : <color=red>10,000$</color>" };
	/// <summary>
	/// The reward of one mana is shown in blue. The Japanese entry calls it a potion.
	/// </summary>
	public static readonly string[] WatchAdRewardTexts = new string[] { "광고동영상 관람\n보상 : <color=blue>마나1개</color>", "動画を観覧\n報酬 : <color=blue>ポーション１個</color>", "广告视频 游览\n奖赏 : <color=blue>药水1个</color>", "Watch an ad video\nReward : <color=blue>1 Mana</color>" };

}
