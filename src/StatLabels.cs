/// <summary>
/// Labels for the gold and buff stat lines. Most end in a colon and space, or in ": +", so a number
/// can be appended. For example, ClickBuffLabels[3] + 25 gives "Click buff : +25".
/// </summary>
public class StatLabels {
public static readonly string[] CostLabels =  {"비용 ",		"費用 ",			"费用",	"Cost "};
/// <summary>
/// A suffix placed after a value rather than a prefix before it, e.g. an amount followed by
/// "/click".
/// </summary>
public static readonly string[] PerClickSuffixLabels =  {"/클릭",	"／クリック",		"/点击",	"/click"};

public static readonly string[] GoldPerClickLabels =  {"클릭당 골드 : "	,"クリック収入ゴールド : ",	"点击算黄金 : ",	"Gold per click : "};
public static readonly string[] GoldPerSecondLabels =  {"초당 골드 : "	,"秒収入ゴールド : ",		"秒算黄金 : ",	"Gold per sec : "};
public static readonly string[] ClickBuffLabels =  {"클릭 버프 : +"	,"クリックアップ : +",		"点击斗篷 : +",	"Click buff : +"};
public static readonly string[] PerSecondBuffLabels =  {"초당 버프 : +"	,"秒アップ : +",			"妙算斗篷 : +",	"Per sec buff : +"};
public static readonly string[] OfflineRewardLabels =  {"비접속보상 : +"	,"非接続報酬 : +",		" 非连接奖赏 : +",	"offline reward : +"};
public static readonly string[] FeverTimeLabels =  {"피버타임 : "		,"フィーバータイム : ",		"热病时间 : ",	"Fever time : "};
public static readonly string[] GoldTabBoosterLabels =  {"골드뻥튀기 : "	,"ゴールド爆弾 : ",		"黄金爆米花 : ",	"Gold tab booster : "};
public static readonly string[] GoldBoosterLabels =  {"골드부스터 : "	,"ゴールドブースター : ",		"黄金助推器 : ",	"Gold booster : "};
}
