/// <summary>
/// Goal-achievement title and reward hint, four entries each in Korean, Japanese, Chinese, English
/// order.
/// </summary>
public class GoalMessages {
	public static readonly string[] AchieveGoalTitles = {"목 표 달 성", 					"目 標 達 成", 					"目 标 达 成","Achieve the goal"};
	public static readonly string[] GoalRewardHints = {"목표를 달성하여 보상을 받아 보세요!","目標を達成して報酬をゲットしてください！","达成目标获得奖赏吧!" ,"Achieve your goal and get rewarded!"};
}
