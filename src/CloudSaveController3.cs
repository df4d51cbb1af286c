using UnityEngine;
using SA.Common.Models;

public class CloudSaveController3 : ICloudSaveService {
    private string loadedData;

    public void CallCloud() {
        ISN_GameSaves.ActionSavesFetched -= OnFetched;
        ISN_GameSaves.ActionSavesFetched += OnFetched;
        ISN_GameSaves.Instance.FetchSavedGames();
    }

    private void OnLoaded(GK_SaveDataLoaded result) {
        if (result.IsSucceeded) {
            // Decoded as UTF-8 to match the encoding Save uses.
            loadedData = System.Text.Encoding.UTF8.GetString(result.SavedGame.Data);
            UIManager.Instance.popup.CloseSystemPopup();
        }
        else {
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
    /// Parses whatever the last fetch left; loadedData stays null until a fetch result arrives.
    /// </summary>
    public void Load() {
        AccountMgr.Instance.Store.GetParsedData(loadedData);
    }

    public void Remove() {
        ISN_GameSaves.Instance.DeleteSavedGame("SAVEGAME");
    }

    private void OnFetched(GK_FetchResult result) {
        if (result.IsSucceeded) {
            // Only the first returned save is read, and its time is shown before its data finishes
            // loading.
            if (result.SavedGames.Count != 0) {
                UIManager.Instance.bottomBar.option.SetCloudText(result.SavedGames[0].ModificationDate.ToString());
                result.SavedGames[0].ActionDataLoaded += OnLoaded;
                result.SavedGames[0].LoadData();
            }
            else {
                // With no save, loadedData holds a fixed message rather than save data, and the
                // popup still closes.
                loadedData = "저장된 데이터가 없습니다.";
                UIManager.Instance.popup.CloseSystemPopup();
            }
        }
        else {
            Debug.Log(result.Error.Message);
            // On failure loadedData holds the error text.
            loadedData = result.Error.Message;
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
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(AccountMgr.Instance.Store.SetParsedData());
        // This name must match the one Remove deletes.
        ISN_GameSaves.Instance.SaveGame(bytes, "SAVEGAME");
    }
}
