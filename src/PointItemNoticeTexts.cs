/// <summary>
/// Holds two four-entry arrays, Korean to English, for the notice about getting a point item.
/// </summary>
public class PointItemNoticeTexts {
	public static readonly string[] CheerExclamation = new string[]{"아싸", "やった", "阿萨", "Oh yeah!"};
	/// <summary>
	/// Starts by closing &lt;/size&gt;&lt;/color&gt;, so it needs text before it that opened both
	/// tags.
	/// </summary>
	public static readonly string[] PointItemObtainedNotice = new string[]{"</size></color>\n포인트를 올릴 수 있는\n아이템을 획득했습니다.\n(사장거지집에서 확인가능)", "</size></color>\nポイントを上げれる\nアイテムを獲得しました。\n（社長ベガーの家で確認可能）", "</size></color>\n获得了可以提升积分的\n单品。\n(老板乞丐家可以确认)", "</size></color>\nYou obtained a \nitem to raise the point\n(Can check at the house)"};

}
