/*
 * Builds and maintains a three-slot dance selection panel for the entry numbered m_ThisAlbaNum.
 * Init must run first: it collects each slot's buttons, lock image and name label, sets which
 * buttons are visible from saved lottery data, fills in the names, then wires the click handlers.
 * Preview and buy buttons open the same popup with a flag that picks the mode. Apply buttons move
 * the in-use marker, save the choice and pass it to the animator. BuyAllDance, SetButtonfromBuy
 * and OpenLock let other code refresh the panel after a purchase.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Alba_dance : MonoBehaviour
{
	[SerializeField]
	private GameObject m_Dance1;

	[SerializeField]
	private GameObject m_Dance2;

	[SerializeField]
	private GameObject m_Dance3;

	[SerializeField]
	private GameObject[] m_Lock;

	/// <summary>
	/// Number of passes the visibility loop in Init makes; every pass reads the same saved data and
	/// sets the same states.
	/// </summary>
	private readonly int m_RefreshCount = 4;

	/// <summary>
	/// One Button array per slot, in slot order 0, 1, 2. Within each array, position 0 is wired to
	/// preview, 1 to buy and 2 to apply in SetButton, while position 3 is shown only while that
	/// slot's dance is in use.
	/// </summary>
	[SerializeField]
	private List<Button[]> btn_of_Dance;

	[SerializeField]
	private Button[] btn_of_Dance0;

	[SerializeField]
	private Button[] btn_of_Dance1;

	[SerializeField]
	private Button[] btn_of_Dance2;

	[SerializeField]
	private Text[] txt_DanceName;

	public GameObject m_Main;

	public Animator m_MainAnimator;

	public BtnAlba btn_alba;

	public string m_ThisAlbaName;

	public int m_ThisAlbaNum;

	public void Init()
	{
		// GetComponentsInChildren returns components in hierarchy order and, with this overload,
		// skips inactive objects. All four buttons must therefore be active when Init runs, and
		// their child order decides which handler each one gets.
		btn_of_Dance0 = m_Dance1.GetComponentsInChildren<Button>();
		btn_of_Dance1 = m_Dance2.GetComponentsInChildren<Button>();
		btn_of_Dance2 = m_Dance3.GetComponentsInChildren<Button>();
		btn_of_Dance = new List<Button[]>();
		btn_of_Dance.Add(btn_of_Dance0);
		btn_of_Dance.Add(btn_of_Dance1);
		btn_of_Dance.Add(btn_of_Dance2);
		m_Lock = new GameObject[3];
		m_Lock[0] = null;
		// If no child named image_lock exists, Find returns null and reading gameObject throws.
		m_Lock[1] = m_Dance2.transform.Find("image_lock").gameObject;
		m_Lock[2] = m_Dance3.transform.Find("image_lock").gameObject;
		// The lock image shows while the flag is false: slot 1 is gated by UnlockedFlags and slot
		// 2 by PurchasedFlags, both indexed by this entry's number.
		m_Lock[1].SetActive(!DataMgr.Instance.main.Lottery.UnlockedFlags[m_ThisAlbaNum]);
		m_Lock[2].SetActive(!DataMgr.Instance.main.Lottery.PurchasedFlags[m_ThisAlbaNum]);
		txt_DanceName = new Text[3];
		// The name label is expected as the second child of each slot object.
		txt_DanceName[0] = m_Dance1.transform.GetChild(1).GetComponent<Text>();
		txt_DanceName[1] = m_Dance2.transform.GetChild(1).GetComponent<Text>();
		txt_DanceName[2] = m_Dance3.transform.GetChild(1).GetComponent<Text>();
		SetDanceName();
		// Example: with UsedDanceIds 1, UnlockedFlags true and PurchasedFlags false, slot 0 shows
		// apply, slot 1 shows the in-use button, and slot 2 shows only buy.
		for (int i = 0; i < m_RefreshCount; i++)
		{
			// Slot 0 has no purchase step, so its buy button is hidden unconditionally.
			btn_of_Dance[0][1].gameObject.SetActive(false);
			if (DataMgr.Instance.main.Lottery.UsedDanceIds[m_ThisAlbaNum] == 0)
			{
				btn_of_Dance[0][2].gameObject.SetActive(false);
				btn_of_Dance[0][3].gameObject.SetActive(true);
			}
			else
			{
				btn_of_Dance[0][2].gameObject.SetActive(true);
				btn_of_Dance[0][3].gameObject.SetActive(false);
			}
			if (DataMgr.Instance.main.Lottery.UnlockedFlags[m_ThisAlbaNum])
			{
				btn_of_Dance[1][1].gameObject.SetActive(false);
				if (DataMgr.Instance.main.Lottery.UsedDanceIds[m_ThisAlbaNum] == 1)
				{
					btn_of_Dance[1][2].gameObject.SetActive(false);
					btn_of_Dance[1][3].gameObject.SetActive(true);
				}
				else
				{
					btn_of_Dance[1][2].gameObject.SetActive(true);
					btn_of_Dance[1][3].gameObject.SetActive(false);
				}
			}
			else
			{
				btn_of_Dance[1][1].gameObject.SetActive(true);
				btn_of_Dance[1][2].gameObject.SetActive(false);
				btn_of_Dance[1][3].gameObject.SetActive(false);
			}
			if (DataMgr.Instance.main.Lottery.PurchasedFlags[m_ThisAlbaNum])
			{
				btn_of_Dance2[1].gameObject.SetActive(false);
				if (DataMgr.Instance.main.Lottery.UsedDanceIds[m_ThisAlbaNum] == 2)
				{
					btn_of_Dance[2][2].gameObject.SetActive(false);
					btn_of_Dance[2][3].gameObject.SetActive(true);
				}
				else
				{
					btn_of_Dance[2][2].gameObject.SetActive(true);
					btn_of_Dance[2][3].gameObject.SetActive(false);
				}
			}
			else
			{
				btn_of_Dance[2][1].gameObject.SetActive(true);
				btn_of_Dance[2][2].gameObject.SetActive(false);
				btn_of_Dance[2][3].gameObject.SetActive(false);
			}
		}
		// Listeners are added after visibility is set; each call to Init adds another set of
		// listeners to the same buttons.
		SetButton();
	}

	private void SetButton()
	{
		ShowPreview(btn_of_Dance[0][0], m_ThisAlbaNum, 0);
		ShowPreview(btn_of_Dance[1][0], m_ThisAlbaNum, 1);
		ShowPreview(btn_of_Dance[2][0], m_ThisAlbaNum, 2);
		BuyDance(btn_of_Dance[1][1], m_ThisAlbaNum, 1);
		BuyDance(btn_of_Dance[2][1], m_ThisAlbaNum, 2);
		ApplyDance(btn_of_Dance[0][2], m_ThisAlbaNum, 0);
		ApplyDance(btn_of_Dance[1][2], m_ThisAlbaNum, 1);
		ApplyDance(btn_of_Dance[2][2], m_ThisAlbaNum, 2);
	}

	private void SetDanceName()
	{
		// Picks this entry's localized name table, indexed as [language, slot]. Numbers outside 0
		// to 18 match no case and leave the labels unchanged.
		switch (m_ThisAlbaNum)
		{
		case 0:
			for (int j = 0; j < 3; j++)
			{
				txt_DanceName[j].text = DanceSkinShop.ClimbingLookAroundDances[Localization.CurrentLanguageIndex, j];
			}
			break;
		case 1:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.BackAndForthWriggleDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 2:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.StopStudyLimpDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 3:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.TturuRubbingDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 4:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.PatPatFascinatingDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 5:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.RoundHereThereDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 6:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.BloodstreamOldAgeDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 7:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.SirenDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 8:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.BokbiRustlingDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 9:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.BboomJumpingDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 10:
			for (int k = 0; k < 3; k++)
			{
				txt_DanceName[k].text = DanceSkinShop.CoolKickingDances[Localization.CurrentLanguageIndex, k];
			}
			break;
		case 11:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.OneTwoSsyukDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 12:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.StraightHoiDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 13:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.ParcelArrivalDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 14:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.CoverageStandbyDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 15:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.BounceBeltDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 16:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.SongDingDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 17:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.EnergyStepDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		case 18:
			for (int i = 0; i < 3; i++)
			{
				txt_DanceName[i].text = DanceSkinShop.AroundAroundDances[Localization.CurrentLanguageIndex, i];
			}
			break;
		}
	}

	/// <summary>
	/// When _isOpen is true the lock image is hidden; when false it is shown.
	/// </summary>
	public void OpenLock(int _id, bool _isOpen)
	{
		if (_isOpen)
		{
			m_Lock[_id].SetActive(false);
		}
		else
		{
			m_Lock[_id].SetActive(true);
		}
	}

	/// <summary>
	/// The lambda captures the parameters, so each button keeps its own entry and slot numbers.
	/// Passing false opens the popup in preview mode, while BuyDance passes true to the same popup.
	/// </summary>
	private void ShowPreview(Button _btn, int _albaID, int _btnID)
	{
		_btn.onClick.AddListener(delegate
		{
			UIManager.Instance.popup.ShowPreviewDancePopup(false, _albaID, _btnID);
		});
	}

	/// <summary>
	/// Treats every slot as owned: all buy buttons are hidden, slot _id shows the in-use button and
	/// the others show apply. For example, with _id 2, slots 0 and 1 show apply and slot 2 shows
	/// in-use.
	/// </summary>
	public void BuyAllDance(int _id)
	{
		for (int i = 0; i < btn_of_Dance.Count; i++)
		{
			btn_of_Dance[i][1].gameObject.SetActive(false);
			if (_id == i)
			{
				btn_of_Dance[i][2].gameObject.SetActive(false);
				btn_of_Dance[i][3].gameObject.SetActive(true);
			}
			else
			{
				btn_of_Dance[i][2].gameObject.SetActive(true);
				btn_of_Dance[i][3].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// After a single purchase, hides that slot's buy button and shows apply; the in-use buttons
	/// are left as they are.
	/// </summary>
	public void SetButtonfromBuy(int _id)
	{
		btn_of_Dance[_id][1].gameObject.SetActive(false);
		btn_of_Dance[_id][2].gameObject.SetActive(true);
	}

	private void BuyDance(Button _btn, int _albaID, int _btnID)
	{
		_btn.onClick.AddListener(delegate
		{
			UIManager.Instance.popup.ShowPreviewDancePopup(true, _albaID, _btnID);
		});
	}

	private void ApplyDance(Button _btn, int _albaID, int _btnID)
	{
		Alba_dance _this = this;
		_btn.onClick.AddListener(delegate
		{
			// Reads the saved choice before SaveApplyDanceData overwrites it, so the old slot can
			// be reset to apply. If the same slot is clicked again, current equals _btnID, and the
			// next two lines leave it marked in use.
			int current = DataMgr.Instance.main.Lottery.UsedDanceIds[_albaID];
			_this.btn_of_Dance[current][2].gameObject.SetActive(true);
			_this.btn_of_Dance[current][3].gameObject.SetActive(false);
			_this.btn_of_Dance[_btnID][2].gameObject.SetActive(false);
			_this.btn_of_Dance[_btnID][3].gameObject.SetActive(true);
			DataMgr.Instance.main.Lottery.SaveApplyDanceData(_albaID, _btnID);
			_this.SetDance(_btnID);
		});
	}

	/// <summary>
	/// Sets the animator's integer parameter "Dance" to the slot index, which is 0, 1 or 2 when
	/// called from ApplyDance.
	/// </summary>
	public void SetDance(int _dance)
	{
		m_MainAnimator.SetInteger("Dance", _dance);
	}
}
