/*
 * Holds the children's dialogue: KidsLines has three lines for each of four languages, while
 * KidsName is one Korean string that no language index selects.
 */
using UnityEngine; 
using System.Runtime.Serialization.Formatters.Binary; 

public class KidsDialogue
{
	public static readonly string KidsName = "애기들";

	public static readonly string[,] KidsLines = {{"이렇게 즐거운 느낌은\n처음이야!", "저 형 뭔가 특이해", "따듯한 기운이\n느껴져..."},{"こんなに楽しいのは\n初めてだよ！", "あの兄ちゃんはなんか特異だね。", "暖かい感じが\nする…"},{"这么高兴的感觉\n是第一次！", "那个哥哥总感觉很奇特", "暖和的气息\n感觉到..."},{"This joyful moment\nis the first time!", "That guy is perticular...", "I can feel\na warm atmosphere..."}};
}
