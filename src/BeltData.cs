/*
 * Holds belt rank names as a language-by-rank table: four rows in Korean, Japanese, Chinese and
 * English order, each with eight ranks.
 */
using UnityEngine;

public class BeltData
{
    public static string[,] BeltNames = new string[,]
    {
            { "흰띄", "노란띠", "초록띠", "파란띠", "밤띠", "빨간띠", "품띠", "검은띠" },
            { "白帯", "黄色帯", "緑帯", "青帯", "茶色帯", "赤帯", "赤×黒帯", "黒帯" },
            { "白带", "黄带", "绿带", "蓝带", "夜带", "红带", "物带", "黑带" },
            { "White belt", "Yellow belt", "Green belt", "Blue belt", "Brown belt", "Red belt", "Poom belt", "Black belt" }
    };
}
