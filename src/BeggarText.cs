/*
 * Holds the boss beggar's title in each of four languages, indexed Korean, Japanese, Chinese,
 * English, three spoken lines per language, and two coin values.
 */
using UnityEngine; 
using System.Runtime.Serialization.Formatters.Binary; 

public class BeggarText
{
	public static readonly string[] BeggarTitles = {"사장 거지", "社長ベガー", "老板乞丐", "Boss beggar"};

	public static readonly double BeggarStartingCoins = 10;

	public static readonly double BeggarCoinStep = 10;

	public static readonly string[,] BeggarLines = { {"한푼! 줍슈!", "다 잘될거야!", "구걸하기 딱 좋은 날이군!"}, {"一文！ください！", "きっと大丈夫！", "物乞いにピッタリな\nいい天気だね！"}, {"给我！一分！", "都会变得很好！", "今天是乞讨的美好的一天！"}, {"Mercy on me! please!", "Everything is gonna be alright!", "What a good day to beg!"} };
}
