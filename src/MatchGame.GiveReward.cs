using UnityEngine;


public partial class MatchGame : MonoBehaviour
{
    #region Callbacks

    void Start()
    {
        LocalizationText();
    }

    public void GiveReward()
    {
        // Unsubscribing first means a later Yes touch on the popup no longer calls this handler.
        Popup.TouchYes -= GiveReward;
        DataMgr.Instance.AddCash(rewardAmount);
        gameObject.SetActive(false);
    }

    #endregion


    void SetText()
    {
        // Shows progress such as "3 / 8".
        countText.text = matchCount + " / " + cardCount;
    }
}
