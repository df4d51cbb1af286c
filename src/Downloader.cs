/*
 * Fetches a URL asynchronously through one shared, scene-persistent component and reports the
 * result through a callback. Download starts a coroutine that sends the cookie string's UTF-8
 * bytes as the POST body and waits for the request to finish. It then calls the callback with the
 * outcome and the response text, passing extraData through unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class Downloader : MonoBehaviour {
    public const string GO_NAME = "Downloader";

    public delegate void DownloadCallback(bool success, string data, string extraData);

    private static Downloader instance = null;

    /// <summary>
    /// The instance is created on the first call and survives scene loads, so every caller shares
    /// it.
    /// </summary>
    public static Downloader Get() {
        if (instance == null) {
            GameObject go = new GameObject();
            go.name = Downloader.GO_NAME;
            GameObject.DontDestroyOnLoad(go);
            instance = go.AddComponent<Downloader>();
        }

        return instance;
    }

    public void Download (string url, string cookieString, DownloadCallback onFinished, string extraData) {
        StartCoroutine(coDownload(url, cookieString, onFinished, extraData));
    }

    private IEnumerator coDownload(string url, string cookieString, DownloadCallback onFinished, string extraData) {
        byte[] cookieData = Encoding.UTF8.GetBytes(cookieString.ToCharArray());

        WWW www = new WWW(url, cookieData);
        yield return www;

        while (www.isDone == false && www.error == null) {
            yield return new WaitForSeconds(0.01f);
        }
        // A null or empty error counts as success; on failure the callback gets null data.
        if (string.IsNullOrEmpty(www.error)) {
            onFinished(true, www.text, extraData);
            Debug.Log(www.text);
        } else {
            onFinished(false, null, extraData);
            Debug.Log(www.error);
        }
    }
}
