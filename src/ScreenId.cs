/*
 * Identifies the screen the player is on, from main at zero through the town, fever and mini-game
 * screens.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

// 플레이어가 위치하는 타입
public enum ScreenId
{
    main, town, fever, item, martialTest, goldmanaItem, Raining, Aquarium, RiverFishing, Ssah
}
