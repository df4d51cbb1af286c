/*
 * Four-entry localized arrays (Korean, Japanese, Chinese, English) for the 1 vs 1 invitation popup
 * and its chant texts.
 */
using UnityEngine;

public class InvitationTexts
{
    public static readonly string[] PileUpChants = new string[] { "쌓쌓쌓", "つみつみつみ", "攒攒攒", "Pile Pile Pile" };
    public static readonly string[] TapChants = new string[] { "탭탭탭", "タップタップタップ", "嗒嗒嗒", "Tab Tab Tab" };
    public static readonly string[] VersusFightTitle = new string[] { "1 vs 1 대결!", "１vs１対決！", "1 vs 1 对决!", "1 vs 1 Fight" };
    public static readonly string[] InvitationArrivedMessage = new string[] { "초대가 도착했습니다", "招待されました。", "邀请到了", "The invitation has arrived" };
    /// <summary>
    /// Each entry starts right where the inviter's name would end, so the name is expected in front
    /// of it.
    /// </summary>
    public static readonly string[] InvitationAcceptPrompts = new string[] { "의 초대에 응하시겠습니까?", "の招待を受け入れますか？", "的回答邀请了吗？", "'s invitation, will you accept that?" };
}
