/*
 * Shows a shop entry for a group dance effect. Labels are filled in the current language, and
 * lock, buy, apply and cancel buttons are shown according to the ownership and apply flags kept in
 * DataMgr's Lottery data. Start only localizes the labels. Init reads the two flags, sets which
 * buttons are visible, and then attaches the click handlers. The apply and cancel handlers write
 * the apply flag, save, start or stop the fever group dance, and swap which of those two buttons
 * is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class Alba_GroupDance : MonoBehaviour
{

	public Button btn_Preview;                      // 미리보기 버튼
	public Button btn_Buy;                          // 구입 버튼
    public Button btn_Apply;                        // 적용 버튼
	public Button btn_CancelApplied;                // 적용 취소 버튼
	public GameObject img_Lock;                     // 자물쇠 이미지
	[SerializeField]
	private Text txt_Title;							//타이틀
	[SerializeField]
	private Text txt_Preview;						//미리보기
	[SerializeField]
	private Text txt_Buy;							//구입
	[SerializeField]
	private Text txt_Apply;							//적용
	[SerializeField]
	private Text txt_CancelApplied;					//적용 취소
	[SerializeField]
	private Text txt_info1;							//효과다국어
	[SerializeField]
	private Text txt_info2;
	[SerializeField]
	private Text txt_info3;
	[SerializeField]
	private Text txt_info4;

	void Start()
		{
		LocalizationText();
	}

	void LocalizationText()
		{
			// Each label comes from a per-language array indexed by the current language index
			// cast to int, so every array needs an entry at that index.
			txt_Title.text = GroupDanceTexts.GroupDanceLabels[(int)Localization.CurrentLanguageIndex];
			txt_Preview.text = GroupDanceTexts.PreviewButtonLabels[(int)Localization.CurrentLanguageIndex];
			txt_Buy.text = GroupDanceTexts.PurchaseButtonLabels[(int)Localization.CurrentLanguageIndex];
			txt_Apply.text = GroupDanceTexts.ApplyButtonLabels[(int)Localization.CurrentLanguageIndex];
			txt_CancelApplied.text = GroupDanceTexts.CancelButtonLabels[(int)Localization.CurrentLanguageIndex];
			txt_info1.text = GroupDanceTexts.DanceEffectTitles[(int)Localization.CurrentLanguageIndex];
			txt_info2.text = GroupDanceTexts.DanceEffectDescriptions[(int)Localization.CurrentLanguageIndex];
			txt_info3.text = GroupDanceTexts.TabGoldEffectDescriptions[(int)Localization.CurrentLanguageIndex];
			txt_info4.text = GroupDanceTexts.CancelNoteTexts[(int)Localization.CurrentLanguageIndex];
		}

	/// <summary>
	/// Gives the same result as Init's owned-but-not-applied state without reading the stored
	/// flags.
	/// </summary>
	public void OpenLock()
		{
			img_Lock.SetActive(false);
			btn_Buy.gameObject.SetActive(false);
			btn_Apply.gameObject.SetActive(true);
			btn_CancelApplied.gameObject.SetActive(false);
		}

	/// <summary>
	/// This gives three states: not owned shows the lock and buy button only; owned and applied
	/// shows cancel only; owned and not applied shows apply only. The preview button is never
	/// toggled here.
	/// </summary>
	public void Init()
		{
		// 소유하고 있으면면
		if (DataMgr.Instance.main.Lottery.IsBuyGroupDance)
		{
            btn_Buy.gameObject.SetActive(false);
            img_Lock.SetActive(false);

			// 적용상태면
			if (DataMgr.Instance.main.Lottery.IsApplyGroupDance)
			{
				btn_Apply.gameObject.SetActive(false);            // 적용 버튼
                btn_CancelApplied.gameObject.SetActive(true);    // 적용 취소 버튼
            }
			// 미적용 상태면
			else
			{
				btn_Apply.gameObject.SetActive(true);            // 적용 버튼
                btn_CancelApplied.gameObject.SetActive(false);    // 적용 취소 버튼
            }
		}
		// 미소유시 
		else
		{
			img_Lock.SetActive(true);
			btn_Buy.gameObject.SetActive(true);
            btn_Apply.gameObject.SetActive(false);            // 적용 버튼
            btn_CancelApplied.gameObject.SetActive(false);    // 적용 취소 버튼
        }

		SetButton();
	}
	void SetButton()
		{
		btn_Preview.onClick.AddListener(() =>
		{
			// Preview and buy open the same popup, passing false for preview and true for buy.
			UIManager.Instance.popup.ShowPreviewGroupDancePopup(false);
		});
		btn_Buy.onClick.AddListener(() =>
		{
			UIManager.Instance.popup.ShowPreviewGroupDancePopup(true);
		});
		btn_Apply.onClick.AddListener(() =>
		{
			// The flag is set and saved before the dance starts, and the fever effect label is
			// then set to "X 2.0".
			DataMgr.Instance.main.Lottery.IsApplyGroupDance = true;
			DataMgr.Instance.main.Lottery.Save();
			UIManager.Instance.sceneMain.fever.PlayGroupDance(true);
			UIManager.Instance.sceneMain.fever.txt_feverEffect.text = "X 2.0";
			btn_CancelApplied.gameObject.SetActive(true);
			btn_Apply.gameObject.SetActive(false);
		});
		btn_CancelApplied.onClick.AddListener(() =>
		{
			// Mirrors the apply handler, but the fever effect text is left as it was.
			DataMgr.Instance.main.Lottery.IsApplyGroupDance = false;
			DataMgr.Instance.main.Lottery.Save();
			UIManager.Instance.sceneMain.fever.PlayGroupDance(false);
			btn_Apply.gameObject.SetActive(true);
			btn_CancelApplied.gameObject.SetActive(false);
		});
	}

}
