/*
 * Localized labels and descriptions for two skills, kept in four-entry arrays ordered Korean,
 * Japanese, Chinese, English. The level requirements, cooldowns and durations written here are
 * display text only, not values that any code in this class reads.
 */
using UnityEngine;

public class SkillTexts
{
    public static readonly string[] SkillUseLabels = new string[] { "스킬사용", "スキル\n使用", "时装使用", "Skill" };
    public static readonly string[] JackpotLabels = new string[] { "돈벼락", "金のカミナリ", "钱打雷", "Jackpot" };
    public static readonly string[] DjembeBeggarNames = new string[] { "잼베 구걸도사", "ジェンベ物乞い達人", "果酱 乞讨道士", "Djembe begging whiz" };
    public static readonly string[] ImmediateSkillDetails = new string[] { "(즉시시전 / 쿨타임 10분 / 최대 레벨 20)", "（早速発動／休憩時間１０分／最大レベル２０）", "（早速发动 / 休息时间10分 / 最大等级20)", "(Immediately / Cooltime 10min / Max Lv 20)" };
    public static readonly string[] DurationSkillDetails = new string[] { "(지속시간 30초 / 쿨타임 10분 / 최대 레벨 20)", "（持続時間３０分／休憩時間１０分最大レベル２０）", "（持续30秒 / 休息时间10分 / 最大等级20)", "(Duration time 30sec / Cooltime 10min / Max Lv 20)" };
    /// <summary>
    /// GoldPerClickLabels and MultiplierLabels frame a number. For English, "Gold per click " + 100
    /// + " times" reads as a hundredfold gain.
    /// </summary>
    public static readonly string[] GoldPerClickLabels = new string[] { "한방에 클릭당 골드 ", "一発でクリック収入", "一次性点击算黄金可获得", "Gold per click " };
    public static readonly string[] MultiplierLabels = new string[] { "배 획득", "倍ゲット", "倍", " times" };
    /// <summary>
    /// ClicksPerSecondLabels starts with "/" and expects a click count in front of it, e.g. 10 +
    /// "/click per sec".
    /// </summary>
    public static readonly string[] ClicksPerSecondLabels = new string[] { "/초당 클릭", "／秒当クリック", "/妙算点击", "/click per sec" };
    public static readonly string[] ThirtySecondClickLabels = new string[] { "30초 동안 초당 ", "３０秒間秒当 ", "30秒间 妙算", "click per sec for 30 sec" };
    /// <summary>
    /// The English entry is empty, so in English the sentence built with ThirtySecondClickLabels
    /// gets no suffix and carries its wording on its own.
    /// </summary>
    public static readonly string[] ClickCountSuffixes = new string[] { "번 클릭", "番クリック", "遍 点击", "" };
    public static readonly string[] MaxSkillLevelMessages = new string[] { "스킬 레벨을 \n더 이상 올릴 수 없습니다.", "スキルレベルが\n最大です。", "时装等级\n不可以在增加了", "Max Level" };
    /// <summary>
    /// The description entries are complete multi-line texts, including the required boss level,
    /// and take no appended values.
    /// </summary>
    public static readonly string[] JackpotDescriptions = new string[] { "돈벼락\n한방에 탭당 골드 100배\n(조건 : 사장거지 200 레벨)", "金のカミナリ\n一発でクリック収入 100倍ゲット\n（条件：社長ベガー２００レベル）", "钱打雷\n一次性点击算黄金可获得100倍\n(条件 : 老板乞丐 200 等级)", "Jackpot\nWin 100times the gold per click in one shot\n(Condition : Boss beggar's Lv 200)" };
    public static readonly string[] DjembeBeggarDescriptions = new string[] { "젬베 구걸도사\n30초 동안 자동 탭\n(조건 : 사장거지 250 레벨)", "ジェンベ物乞い達人\n３０秒の間自動タップ\n（条件：社長ベガー250レベル）", "果酱 乞讨道士\n30秒间 妙算自动点击\n(条件 : 老板乞丐 250 等级)", "Djembe begging whiz\nAuto click per second for 30 seconds\n(Condition : Boss beggar's Lv 250)" };
}
