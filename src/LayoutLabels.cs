/*
 * Holds per-language labels for layout editing: card and house captions, a drag hint, and reset
 * and done button texts.
 */
using UnityEngine;

public class LayoutLabels
{
    public LayoutLabels() { }
    public static readonly string[] CardLabels = new string[] { "카드", "<size=25>カード</size>", "卡", "<size=27>Card</size>" };
    public static readonly string[] HouseLabels = new string[] { "집", "家", "家", "<size=22>House</size>" };
    /// <summary>
    /// Every hint contains a \n, so it displays on two lines.
    /// </summary>
    public static readonly string[] DragHintLabels = new string[] 
    { "캐릭터를 드래그하여\n위치를 조정하세요.",
    "キャラクターをドラッグして\n位置を調整できます。"
    , "请将角色拖拉过来调整\n位置",
    "Drag the character to\nadjust the position"};
    public static readonly string[] ResetLayoutLabels = new string[] { "배치 초기화", "配置初期化", "配置初始化", "Initialize layout" };
    public static readonly string[] LayoutDoneLabels = new string[] { "배치 완료", "配置完了", "配置完毕", "Layout completed" };
}
