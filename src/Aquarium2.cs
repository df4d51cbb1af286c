/*
 * Static read-only arrays of aquarium screen text. Each array holds one line per language at
 * indexes 0 to 3: Korean, Japanese, Simplified Chinese and English. One language index therefore
 * picks the same language from every array.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


public class Aquarium2 {
    public static readonly string[] AquariumPrompts = new string[] { "내가 잡은 물고기가 잘 있나 볼까?", "俺がとった魚、よく泳いでいるかな？", "我抓的雨看看有没有过的好？", "Is the fish I caught ok?" };
    public static readonly string[] BossBeggarNames = new string[] { "사장 거지", "社長ベガー", "老板乞丐", "Boss beggar" };
    public static readonly string[] ViewAquariumLabels = new string[] { "수족관 보기", "アクアリウムを見る", "看水族馆", "View the aquarium" };

    public static readonly string[] OwnedFishLabels = new string[] { "보유한 물고기", "保有魚", "持有的鱼", "The fish retained" };
    /// <summary>
    /// Each entry already carries its own surrounding brackets, so text placed next to it needs no
    /// extra parentheses.
    /// </summary>
    public static readonly string[] FishCountNotes = new string[] { "(화면에 보여지는 최대 물고기 수는 물고기 종류에 따라 다릅니다.)", "（画面に見える最大魚の数は魚の種類によって違います。）", "（画面中显示的最大鱼数量因鱼种类不同而不同。)", "(The max number of fish shown on the screen depends on the type of fish)" };


}
