/*
 * Wraps Google Play saved games for a single snapshot named "SAVEGAME". The constructor subscribes
 * the handlers to the manager's static events; Save and CallCloud start asynchronous calls whose
 * results come back through OnSaved and OnLoaded. OnLoaded keeps the last successful load in r,
 * and Load later hands that snapshot's string data to the store. Results are reported to the UI
 * and to AccountMgr's store.
 */
using SA.Common.Pattern;
using UnityEngine;
using System.Collections;

public class CloudSaveController : ICloudSaveService
{
    GP_SpanshotLoadResult r;

    IEnumerator MakeScreenshotAndSaveGameData()
    {
        // ReadPixels copies from the screen buffer, so waiting for the end of the frame lets
        // rendering finish before the capture.
        yield return new WaitForEndOfFrame();

        int width = Screen.width;
        int height = Screen.height;

        Texture2D screenShot = new Texture2D(width, height, TextureFormat.RGB24, false);
        // The whole screen is copied into the texture at its origin, and Apply then commits those
        // pixels.
        screenShot.ReadPixels(new Rect(0, 0, width, height),                            0, 0);
        screenShot.Apply();

        string displayName         = "SAVEGAME";
        // This local time stamp becomes the snapshot's description, which the success handlers
        // show through SetCloudText.
        string description         = System.DateTime.Now.ToString("MM/dd/yyyy H:mm:ss");

        // OnSaved is added once per save and removes itself when the result arrives.
        GooglePlaySavedGamesManager.ActionGameSaveResult += OnSaved;
        long playedTime = 20000;
        GooglePlaySavedGamesManager.Instance.CreateNewSnapshot(displayName, description, screenShot, AccountMgr.Instance.Store.SetParsedData(), playedTime);
        
        Object.Destroy(screenShot);
    }

    public CloudSaveController()
    {
        GooglePlaySavedGamesManager.ActionNewGameSaveRequest -= Save;
        GooglePlaySavedGamesManager.ActionGameSaveLoaded     -= OnLoaded;
        GooglePlaySavedGamesManager.ActionGameSaveRemoved    -= OnRemoved;
        GooglePlaySavedGamesManager.ActionConflict           -= ActionConflict;


        // ActionNewGameSaveRequest sends the manager's save requests into Save, so they follow the
        // same screenshot path.
        GooglePlaySavedGamesManager.ActionNewGameSaveRequest += Save;
        GooglePlaySavedGamesManager.ActionGameSaveLoaded     += OnLoaded;
        GooglePlaySavedGamesManager.ActionGameSaveRemoved    += OnRemoved;
        GooglePlaySavedGamesManager.ActionConflict           += ActionConflict;
    }

    public void Save()
    {
        // MakeScreenshotAndSaveGameData is a coroutine, so it needs a host to start it, and
        // DataMgr's instance runs it.
        DataMgr.Instance.StartCoroutine(MakeScreenshotAndSaveGameData());
    }

    public void CallCloud()
    {
        string name = "SAVEGAME";

        // Nothing is returned here, and the result arrives later in OnLoaded.
        GooglePlaySavedGamesManager.Instance.LoadSpanshotByName(name);
    }

    void OnLoaded(GP_SpanshotLoadResult result)
    {
        if (result.IsSucceeded)
        {
            // Kept so that Load can parse this snapshot's data later. Until a CallCloud succeeds,
            // Load shows the failure popup.
            r = result;

            UIManager.Instance.bottomBar.option.SetCloudText(result.Snapshot.meta.Description);

            UIManager.Instance.popup.CloseSystemPopup();
        }
        else
        {
            AccountMgr.Instance.Store.OnSavedFail();
        }
    }

    public void ShowUI()
    {
        string title    = "See My Saves";
        int    maxSnaps = 2; //how many saves are displayed


        GooglePlaySavedGamesManager.Instance.ShowSavedGamesUI(title, maxSnaps, true, true);
    }

    void OnSaved(GP_SpanshotLoadResult result)
    {
        GooglePlaySavedGamesManager.ActionGameSaveResult -= OnSaved;

        if (result.IsSucceeded)
        {
            UIManager.Instance.bottomBar.option.SetCloudText(result.Snapshot.meta.Description);
            AccountMgr.Instance.Store.OnSaved();
        }
        else
        {
            AccountMgr.Instance.Store.OnSavedFail();
        }

    }


    public void Load()
    {
        // Without a loaded snapshot (nothing in the cloud, or a failed load) there is nothing to
        // parse, and the failure popup shows.
        if (r == null)
        {
            AccountMgr.Instance.Store.OnSavedFail();
            return;
        }
        // r is set only by OnLoaded, so a later save does not change the data parsed here.
        AccountMgr.Instance.Store.GetParsedData(r.Snapshot.stringData);
    }

    public void Remove()
    {
        // OnRemoved ignores the result, and r keeps any snapshot that was loaded before.
        GooglePlaySavedGamesManager.Instance.DeleteSpanshotByName("SAVEGAME");
    }

    void OnRemoved(GP_DeleteSnapshotResult result)
    {
    }

    void ActionConflict(GP_SnapshotConflict result)
    {
        Debug.Log("Conflict Detected: ");


        GP_Snapshot server = result.Snapshot;
        GP_Snapshot local  = result.ConflictingSnapshot;

        GP_Snapshot resolvedVersion = server;
        // The newer timestamp wins: with server at 100 and local at 150, local is chosen. On a tie
        // the server copy is kept.
        if (server.meta.LastModifiedTimestamp < local.meta.LastModifiedTimestamp)
        {
            resolvedVersion = local;
        }

        result.Resolve(resolvedVersion);

        UIManager.Instance.bottomBar.option.SetCloudText(result.Snapshot.meta.Description);
        AccountMgr.Instance.Store.OnSavedFail();
    }
}
