/*
 * Holds localized strings for the claw machine doll draw screen. Every one-dimensional array has
 * four entries in the order Korean, Japanese, Chinese, English. The doll names sit in a
 * two-dimensional array whose first index is that same language index, so a single language value
 * selects text consistently across all members.
 */
using UnityEngine;

public class ClawMachineTexts
{
    /// <summary>
    /// A 4 by 5 rectangular array read as DollNames[lang, doll]. For example, DollNames[3, 0] is
    /// "Fashionista Doll" and DollNames[0, 4] is the Korean name of the judge doll. A doll index of
    /// 5 or more, or a language index of 4 or more, throws IndexOutOfRangeException.
    /// </summary>
    public static readonly string[,] DollNames = new string[,] { { "패셔니스타 인형", "화가 인형", "과학자 인형", "기타리스트 인형", "판사 인형" }, { "ファッショニスタの人形", "画家の人形", "科学者の人形", "ギタリストの人形", "裁判官の人形" }, { "时尚娃娃", "画家娃娃", "科学家娃娃", "吉他娃娃", "审判员 娃娃" }, { "Fashionista Doll", "Painter doll", "Scientist doll", "Guitarist doll", "Judge doll" } };
    public static readonly string[] ClawMachineTitles = new string[] { "인 형 뽑 기", "<size=45>ガ チャ ガ チャ</size>", "抓 娃 娃 机", "Claw machine" };
    public static readonly string[] ClawMachineDescriptions = new string[] { "<size=35>인형뽑기</size>\n인형뽑기에는 돈을 모으는데 큰 도움이\n되는 다양한 인형이 들어있습니다.", "<size=35>ガチャガチャ</size>\nガチャガチャにはお金を集めることに役に立つ\nいろんな人形が入っています。", "<size=35>抓娃娃机</size>\n抓娃娃机攒钱中有各种的帮助的娃娃", "<size=30>Claw machine</size>\nThere are a variety of dolls that\nhelp you collect money in the claw machine." };
    public static readonly string[] ThirtyManaPickTexts = new string[] { "마나 30개로\n인형뽑기", "<size=20>ポーション３０個を使って\nガチャガチャ</size>", "用药水30个\n抓娃娃机", "Pick a doll\nwith 30 Mana" };
    public static readonly string[] GoldenManaPickTexts = new string[] { "황금마나 3개로\n인형뽑기", "<size=19>ゴールドポーション３個を\n使ってガチャガチャ</size>", "用黄金药水3个\n抓娃娃机", "Pick a doll\nwith 30 golden Mana" };
    public static readonly string[] OwnedDollLabels = new string[] { "보유한 인형", "保有している人形", "持有的娃娃", "A possessed doll" };
    /// <summary>
    /// These buff and time labels all end in "+ " or ": +" and expect the amount to be appended
    /// directly after them.
    /// </summary>
    public static readonly string[] ClickGoldBuffLabels = new string[] { "클릭당골드 추가버프 : +", "<size=22>クリック収入ゴールドの追加アップ</size> : +", "点击算黄金增加斗篷 : +", "buffs for gold per click : +" };
    public static readonly string[] SecondGoldBuffLabels = new string[] { "초당골드 추가버프 : +", "秒収入ゴールドの追加アップ : +", "妙算黄金增加斗篷 : +", "buffs for gold per second : +" };
    public static readonly string[] DisconnectRewardBuffLabels = new string[] { "비접속보상 추가버프 : +", "非接続報酬の追加アップ : +", "非连接奖赏 增加斗篷 : +", "buff for disconnected rewards : +" };
    public static readonly string[] FeverTimeAddLabels = new string[] { "피버타임 시간추가 : +", "フィーバータイムの時間追加 : +", "热病时间增加时间 : +", "Add time for fever time : +" };
    public static readonly string[] GoldPuffTimeAddLabels = new string[] { "골드뻥튀기 시간추가 : +", "ゴールド爆弾の時間追加 : +", "黄金爆米花增加时间 : +", "Add time of gold puffed grain : +" };
    public static readonly string[] GoldBoosterTimeAddLabels = new string[] { "골드부스터 시간추가 : +", "ゴールドブースターの時間追加 : +", "黄金助推器时间追加 : +", "Add time of gold booster : +" };
    /// <summary>
    /// The first three entries read as text that follows the doll name. The English entry "Get "
    /// reads as text that comes before it.
    /// </summary>
    public static readonly string[] DrawResultPrefixes = new string[] { "을 뽑았다!\n", "をゲット！\n", "抽到了！\n", "Get " };
    public static readonly string[] OwnedCountLabels = new string[] { "보유 개수", "保有数", "持有数量", "The number" };
    /// <summary>
    /// The Korean, Japanese and Chinese entries are endings that follow a count or item, with the
    /// cost shown in a sized yellow tag that they close themselves. The English entry is a lead-in
    /// ending in "with " that expects the rest of the sentence after it.
    /// </summary>
    public static readonly string[] ThirtyManaConfirmTexts = new string[] { "개로 인형을 뽑겠습니까?\n<color=yellow><size=40>마나 30개</size></color>", "個を使って人形を引きますか？\n<color=yellow><size=40>ポーション３０個</size></color>", "能抓几个娃娃?\n<color=yellow><size=40>药水５０个</size></color>", "Will you pick a doll with " };
    public static readonly string[] GoldenManaConfirmTexts = new string[] { "개로 인형을 뽑겠습니까?\n<color=yellow><size=40>황금마나 3개</size></color>", "個を使って人形を引きますか？\n<color=yellow><size=40>ゴールドポーション３個</size></color>", "能抓几个娃娃?\n", "Will you pick a doll with " };
}
