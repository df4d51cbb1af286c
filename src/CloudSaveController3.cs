/*
 * Keeps the store's save text in cloud saved games through ISN_GameSaves. CallCloud fetches the
 * saved games; OnFetched takes only the first one, shows its date and starts loading its bytes,
 * and OnLoaded decodes them into loadedData. Load then hands that text to the store, so it only
 * finds data after a fetch and load have finished. Save encodes the store's text and writes it
 * under "SAVEGAME", and OnSaved updates the shown cloud date and reports the outcome to the store.
 */
using UnityEngine;
using SA.Common.Models;

public class CloudSaveController3 : ICloudSaveService {
    private string loadedData;

    public void CallCloud() {
        // Removing before adding stops repeated calls from subscribing twice, which would run
        // OnFetched twice per fetch.
        ISN_GameSaves.ActionSavesFetched -= OnFetched;
        ISN_GameSaves.ActionSavesFetched += OnFetched;
        ISN_GameSaves.Instance.FetchSavedGames();
    }

    private void OnLoaded(GK_SaveDataLoaded result) {
        if (result.IsSucceeded) {
            // UTF-8 here matches the encoding Save uses, so the store gets back the same text it
            // wrote.
            loadedData = System.Text.Encoding.UTF8.GetString(result.SavedGame.Data);
            UIManager.Instance.popup.CloseSystemPopup();
        }
        else {
            // A failed load reports through the same store call as a failed save.
            AccountMgr.Instance.Store.OnSavedFail();
        }
    }

    public void ShowUI() {

    }

    private void OnSaved(GK_SaveResult result) {
        if (result.IsSucceeded) {
            UIManager.Instance.bottomBar.option.SetCloudText(result.SavedGame.ModificationDate.ToString());
            AccountMgr.Instance.Store.OnSaved();
        }
        else {
            AccountMgr.Instance.Store.OnSavedFail();
        }
    }

    /// <summary>
    /// Parses the save that the last fetch loaded. With none (no fetch yet, no save, or a failed
    /// fetch) loadedData is null and the failure popup shows instead.
    /// </summary>
    public void Load() {
        if (loadedData == null) {
            AccountMgr.Instance.Store.OnSavedFail();
            return;
        }
        AccountMgr.Instance.Store.GetParsedData(loadedData);
    }

    public void Remove() {
        // Uses the same name that Save writes; OnRemoved gets the result only once Save has
        // subscribed it.
        ISN_GameSaves.Instance.DeleteSavedGame("SAVEGAME");
    }

    private void OnFetched(GK_FetchResult result) {
        if (result.IsSucceeded) {
            if (result.SavedGames.Count != 0) {
                UIManager.Instance.bottomBar.option.SetCloudText(result.SavedGames[0].ModificationDate.ToString());
                // The handler is attached before LoadData so the result reaches OnLoaded.
                result.SavedGames[0].ActionDataLoaded += OnLoaded;
                result.SavedGames[0].LoadData();
            }
            else {
                // With no save there is nothing to load, and the popup still closes.
                loadedData = null;
                UIManager.Instance.popup.CloseSystemPopup();
            }
        }
        else {
            Debug.Log(result.Error.Message);
            // A failed fetch leaves nothing to load either.
            loadedData = null;
            UIManager.Instance.popup.CloseSystemPopup();
        }
    }

    private void OnRemoved(GK_SaveRemoveResult result) {
        if (result.IsSucceeded) {
        }
        else {
        }
    }

    public void Save() {
        ISN_GameSaves.ActionGameSaved -= OnSaved;
        ISN_GameSaves.ActionGameSaved += OnSaved;
        ISN_GameSaves.ActionSaveRemoved -= OnRemoved;
        ISN_GameSaves.ActionSaveRemoved += OnRemoved;
        // The store's text becomes UTF-8 bytes, which OnLoaded decodes the same way.
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(AccountMgr.Instance.Store.SetParsedData());
        ISN_GameSaves.Instance.SaveGame(bytes, "SAVEGAME");
    }
}
