/*
 * Holds fixed server URLs, a retry count and a version string, each exposed through a static
 * getter.
 */
using UnityEngine;

public class PageConfig
{
    public const string LoginPageUrl = "https://game-server.example/test.php";
    public const string IosPageUrl = "https://game-server.example/ios.php";

    public const int RetryLimit = 3;
    public const string VersionString = "0.5.0";

    public static string GetIOSPage()
    {
        return IosPageUrl;
    }

    /// <summary>
    /// Returns RetryLimit, so callers get 3.
    /// </summary>
    public static int GetMarket()
    {
        return RetryLimit;
    }

    public static string GetLoginPage()
    {
        return LoginPageUrl;
    }

    public static string GetVersion()
    {
        return VersionString;
    }
}
