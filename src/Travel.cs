/*
 * Travel sequence text: anticipation, sleeping and waking lines, photo outcomes, the flight
 * message, the background reward and the trip cost. Entries follow the order Korean, Japanese,
 * Simplified Chinese, English.
 */
using UnityEngine;


using UnityEngine.UI;
using UnityEngine.Advertisements;
public class Travel{
	public static readonly string[] TripThoughts = new string[] { "여행 갈 생각을 하니 벌써부터 마음이 설레인다.", "旅行のことを思うと、もうドキドキするね。", "一想去旅游心情很激动", "I'm already excited to think of going on a trip" };
	public static readonly string[] SleepyPrompts = new string[] { "아함 졸리군 한숨 자볼까...", "眠いなぁ...ひとねむりしようか...", "啊哈 好困 睡一会儿吧...", "Ho-hum sleepy.. Shall i sleep..." };
	public static readonly string[] WakeUpTexts = new string[] { "아함~ 잘잤다!", "ふぁーよく寝た！", "啊哈~睡的真好!", "Ho-hum~ slept well!!" };
	public static readonly string[] WakeUpLocationTexts = new string[] { "음? 여긴어디지....?", "え？ここはどこ...?", "恩？这里是哪里...？", "Hmm? Where am I?" };
	public static readonly string[] PhotoTakenTexts = new string[] { "멋지군! 사진을 찍어둬야지 (찰칵!)", "素晴らしいな！写真撮っておこう（パシャ）", "好帅！要拍下来才行 （咔嚓！）", "Great! I have to take a picture(Click!)" };
	/// <summary>
	/// The alternative to PhotoTakenTexts, stating in parentheses that no background was obtained.
	/// </summary>
	public static readonly string[] PhotoMissedTexts = new string[] { "멋진풍경인데 사진을 못찍어서 아쉬운걸~\n(배경을 얻지 못했다.)", "素晴らしい風景なのに写真撮れなくて惜しいなぁ～\n（背景を得られなかった。）", "很帅的风景照不了好可惜~\n（没得到背景）", "It's a beautiful scene, but I'm sorry I couldn't take a picture~\n(I didn't get the BG)" };
	public static readonly string[] FlyingTexts = new string[] { "비행기를 타고 여행지로 이동중입니다.", "飛行機に乗って旅行先まで移動中です。", "做飞机去旅游地中", "I'm flying on my way to the destination" };
	/// <summary>
	/// Fragment that begins by closing a color tag, so it must follow colored text opened before
	/// it. Only the English entry ends with a trailing space for text appended after.
	/// </summary>
	public static readonly string[] BackgroundObtainedTexts = new string[] { " 배경</color>을 얻었습니다.", " 背景</color>を得ました。", "背景</color得到了", " </color>Get the background " };
	/// <summary>
	/// The trip cost is 100 times the 10,000 shown for movie and hospital offers. The English entry
	/// reads "1million" with no currency sign.
	/// </summary>
	public static readonly string[] TripCostLabels = new string[] { "여행가기\n비용 : <color=red>100만원</color>", "旅行に行く\n費用 : <color=red>100万円</color>", "去旅游\n费用 : <color=red>100万元</color>", "Going on a trip\nCost : <color=red>1million</color>" };
}
