/*
 * Lazily creates one scene-persistent manager and forwards bill checks to the shared Downloader,
 * choosing the iOS or login URL from PageConfig; Get must run first so that Init has set the
 * downloader.
 */
using UnityEngine;

public class HTTPClientMgr : MonoBehaviour
{
    /// <summary>
    /// Null until Init runs, and both Check methods dereference it.
    /// </summary>
    private Downloader mDownloader = null;

    public const string GO_NAME = "HttpClientMgr";
    private static HTTPClientMgr instance = null;

    public void CheckBillIOS(Downloader.DownloadCallback listener, string param, string postData)
    {
        mDownloader.Download(PageConfig.GetIOSPage(), param, listener, postData);
    }

    public void CheckBill(Downloader.DownloadCallback listener, string param, string postData)
    {
        mDownloader.Download(PageConfig.GetLoginPage(), param, listener, postData);
    }

    public void Init()
    {
        mDownloader = Downloader.Get();
    }

    public static HTTPClientMgr Get()
    {
        if (null == instance)
        {
            GameObject obj = new GameObject();
            obj.name = GO_NAME;
            // Keeps the object across scene loads so the cached instance stays valid.
            DontDestroyOnLoad(obj);
            instance = obj.AddComponent<HTTPClientMgr>();
            instance.Init();
        }

        return instance;
    }
}
