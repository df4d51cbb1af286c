/*
 * Each of two skills pairs an array of two integers with a learned message in each language,
 * ordered Korean, Japanese, Chinese, English.
 */
using UnityEngine; 
using System.Runtime.Serialization.Formatters.Binary; 

public class SkillUnlocks
{
	public static readonly int[] JackpotSkillValues = {100,5};
	public static readonly int[] DjembeSkillValues = {50,2};
	public static readonly string[] JackpotLearnedMessages = {"돈벼락 스킬을 배웠습니다.","金のカミナリ\nスキルを学びました。", "钱打雷学会了技能", "You learned Jackpot skill."};
	public static readonly string[] DjembeLearnedMessages = {"잼베 구걸도사 스킬을 배웠습니다.","ジェンベ物乞い達人\nスキルを学びました。", "果酱 乞讨道士学会了技能", "You learned djembe begging whiz skill."};
}
