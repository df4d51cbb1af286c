/*
 * Holds item-tab and shop-title labels per language. The collapsed and expanded tab variants
 * differ only in the arrow and a Japanese size tag.
 */
using UnityEngine;

public class ItemTabLabels
{
    public ItemTabLabels() { }

    public static readonly string[] ItemTabCollapsedLabels = { "▼아이템", "<size=24>▼アイテム</size>", "▼商品", "▼Item" };
    public static readonly string[] ItemTabExpandedLabels = { "▲아이템", "<size=25>▲アイテム</size>", "▲商品", "▲Item" };
    public static readonly string[] ShopTitleLabels = { "마나상점", "Shop", "药水商店", "Shop" };
}
