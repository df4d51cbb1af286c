/*
 * Holds shared static values: a palette of UnityEngine Color values, a starting count, and strings
 * for outside pages, a share hashtag and end-of-game popup resources. Every field is public,
 * static and writable, so other classes read these values directly.
 */
using UnityEngine;

public class GameConstants
{
	/// <summary>
	/// The components are 0–255 channel values divided by 255 to fit Color's 0–1 range, and alpha
	/// defaults to 1.
	/// </summary>
	public static Color SoftGreen = new Color(147f / 255f, 196f / 255f, 125f / 255f);	// FF93C47D
	public static Color SkyBlue = new Color(33f / 255f, 150f / 255f, 254f / 255f);	// FF2196FE
	public static Color AmberColor = new Color(1, 0.7f, 0);
	public static Color PaleYellow = new Color(1f, 1f, 0.5f);
	/// <summary>
	/// An alpha of 0.2 makes this mid gray mostly see-through.
	/// </summary>
	public static Color TransparentGray = new Color(0.5f, 0.5f, 0.5f, 0.2f);
	public static Color Yellow = new Color(255f / 255f, 255f / 255f, 0);
	public static Color OpaqueWhite = new Color(1, 1, 1, 1);
	public static Color DarkGray = new Color(0.3f, 0.3f, 0.3f);
	public static Color Parchment = new Color(223f / 255f, 203f / 255f, 154f / 255f);
	public static Color LightParchment = new Color(219f / 255f, 212f / 255f, 193f / 255f);
	public static Color PureWhite = new Color(1, 1, 1, 1);
	
	
	/// <summary>
	/// Declared unsigned, so it cannot hold a negative count.
	/// </summary>
	public static uint InitialCount = 5;
	
	public static string FacebookPageUrl = "https://www.facebook.com/example-games";
	public static string FacebookFanPageUrl = "https://www.facebook.com/example-games-fanpage/";
	public static string PlayStoreDeveloperUrl = "https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID";
	
	public static string ShareHashtag = "#거지키우기2";
	
	public static string EndBannerImageUrl = "http://games.example/end_popup/go_banner.png";
	public static string EndPopupUrl = "http://games.example/end_popup/end_popup.html";
	public static string StoreDetailsUrl = "market://details?id=com.example.BeggarKing2";
}
