/// <summary>
/// Holds the text for the seven-day attendance screen as parallel static arrays. Each array has
/// four entries in the same order: Korean, Japanese, Chinese, English. A caller picks one language
/// index and reads that position from every array, so the arrays must stay aligned. The static
/// readonly modifier fixes only the array references, so assigning to an element still changes that
/// text for every reader.
/// </summary>
public class AttendanceTexts {
	/// <summary>
	/// Entries can carry Unity rich-text size tags, as the Japanese title does with size 35. The
	/// label showing them needs rich text on for the tag to resize the text instead of printing as
	/// characters.
	/// </summary>
	public static readonly string[] ChallengeTitles =   {"도전! 7일 출석 콤보!","<size=35>チャレンジ！７日連続出席！</size>","挑战！7天出勤套装！",     "Challenge! 7 day attendance!"};
	public static readonly string[] TripleRewardLabels =   {"출석보상 3배","出席報酬３倍","出勤奖赏三倍","3 times reward"};
	public static readonly string[] TripleRewardDescriptions =   {"출석보상을 3배로 얻습니다","出席報酬を３倍でもらいます","收到出勤奖赏三倍","You can get 3 times the attendance reward"};
	public static readonly string[] ActiveStatusLabels =   {"(적용중)","（適用中）","(适用中)", "(Applying)"};
	/// <summary>
	/// Each entry is one multi-line block separated by \n. The Japanese entry wraps its whole body
	/// in a size-20 tag, so only that language is scaled down.
	/// </summary>
	public static readonly string[] AttendanceRulesDescriptions =   {"- 출석할때마다 하루 1번씩 마나 보상을 얻을 수 있습니다.\n(출석은 네트워크에 연결이 되어야만 정상적으로 실행됩니다.)\n- 연속 7일 출석도장을 찍으면 더 큰 마나보상을 얻을 수 있습니다.\n- 하루라도 도장을 못찍으면 출석은 다시 처음으로 돌아갑니다.\n- 하루 기준 : 밤 12시(00시, 대한민국 시간기준)\n",	"<size=20>‐出席すると１日１回ポーション報酬がもらえます。\n（出席はネットワークに接続してる時のみ正常的に実行されます。）\n‐連続７日出席するともっと大きな報酬がもらえます。\n-連続で出席しないと、出席は始まりに戻ります。\n‐一日の基準 : 夜１２時（００時、韓国時間基準）\n</size>",	"- 每天出勤点名的话能拿到药水奖赏\n（网络连接了才能正常中出勤）\n‐ 连续盖7天出勤图章可获得更大的药水奖赏\n‐ 假如一天也没出席的话会从新回到之前\n‐ 一天基准:晚上12点(00点,大韩民国时间基准)",		"You can get Mana rewards once a day for each attendance(The attendance must be connected to the network for normal operation.)- More Mana rewards are available for 7 consecutive days of attendance stamp- If you can't get a stamp for one day, yours will be back to the first"};
	public static readonly string[] TimeChangeWarnings =   {"시간을 임의로 변경하면 출석기록이 초기화되니 유의해주세요.",	"時間を変更すると,\n出席の記録が初期化されますのでご注意ください。","任意变更时间出席记录将初始化敬请留意"	,"Please note that changing the time arbitrarily will reset attendance records"};

	/// <summary>
	/// Only the first and seventh days have reward arrays of their own here (Day1RewardLabels and
	/// WeeklyBonusRewardLabels). FiveManaRewardLabels is the other reward string; days two to six
	/// have label arrays only.
	/// </summary>
	public static readonly string[] FiveManaRewardLabels =   {"마나 5개",			"ポーション５個",		"药水五个"	,"5 Manas"};
	public static readonly string[] Day1Labels =   {"1일차",			"１日目",		"第一天"	,"1 Day"};
	/// <summary>
	/// The Japanese entry adds a size-18 tag and a line break, so it renders smaller and on two
	/// lines while the other languages stay on one.
	/// </summary>
	public static readonly string[] Day1RewardLabels =   {"황금마나 1개",			"<size=18>ゴールドポーション\n１個</size>",		"黄金药水一个"	,"1 Golden Mana"};
	public static readonly string[] Day2Labels =   {"2일차",			"２日目",		"第二天"	,"2 Day"};
	public static readonly string[] Day3Labels =   {"3일차",			"３日目",		"第三天"	,"3 Day"};
	public static readonly string[] Day4Labels =   {"4일차",			"４日目",		"第四天"	,"4 Day"};
	public static readonly string[] Day5Labels =   {"5일차",			"５日目",		"第五天"	,"5 Day"};
	public static readonly string[] Day6Labels =   {"6일차",			"６日目",		"第六天"	,"6 Day"};
	/// <summary>
	/// Declared just before Day7Labels. In every language the embedded \n stacks the two reward
	/// amounts on separate lines.
	/// </summary>
	public static readonly string[] WeeklyBonusRewardLabels =   {"황금마나 3개\n마나 10개",	"ゴールドポーション３個\nポーション１０個",		"黄金药水三个\n药水十个"	,"3 Golden Manas\n10 Manas"};
	public static readonly string[] Day7Labels =   {"7일차",			"７日目",		"第七天"	,"7 Day"};
	}
