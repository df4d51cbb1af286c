/*
 * Book-reading screen text: a prompt, a nodding reply and a choice label, one string per language
 * at indexes 0 Korean, 1 Japanese, 2 Simplified Chinese, 3 English.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;


public class BookChoice {
	public static readonly string[] ChooseBookPrompts = new string[] { "어떤 책을 읽어 볼까...", "どんな本を読んでみようか...", "要读什么样的书呢...", "Which book shall I read?" };
	public static readonly string[] NodReplies = new string[] { "음...그랬군...(끄덕끄덕)", "そうだったね...(こくりこくり）", "嗯...是的...(点点头头)", "Well...i see(Nod)" };
	public static readonly string[] ReadAnythingChoices = new string[] { "아무거나 읽기", "なんでも読む", "随便读书", "Read anything" };

}
