/*
 * Runs a collapsible quick-item panel. Init finds the child widgets by name, sets the localized
 * labels and restores the panel's open or closed state from DataMgr. SetButton then wires clicks
 * on those widgets, so it depends on Init having run first. ActiveContent is the one place that
 * switches between the open panel and the show button, and it saves the choice back to DataMgr.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneMain_QuickItem : BaseUI {
	public Button btn_showQuickItem;
	public Transform content;
	
	public Button btn_hideQuickItem;
	
	public Button btn_boostTab;
	public Button btn_boostSeconds;
	public Button btn_boostBigTab;
	public Button btn_boostBigSeconds;
	public Button btn_item;
	
	public Text txt_mana;
	public Text txt_goldmana;


	/// <summary>
	/// These labels are not looked up in Init, so they must be assigned in the inspector or Init
	/// throws when it sets their text.
	/// </summary>
	[SerializeField] Text txt_hideQuickItem;
	[SerializeField] Text txt_item;
	[SerializeField] Text txt_showQuickitem;


	public override void Init() {
		// Find matches direct children by name, so renaming a child in the hierarchy leaves the
		// matching field null.
		content = transform.Find("content");
		btn_showQuickItem = transform.Find("btn_showQuickItem").GetComponent<Button>();
		btn_hideQuickItem = content.Find("btn_hideQuickItem").GetComponent<Button>();
		
		txt_mana = content.Find("txt_mana").GetComponent<Text>();
		txt_goldmana = content.Find("txt_goldmana").GetComponent<Text>();
		
		btn_boostTab = content.Find("btn_boostTab").GetComponent<Button>();
		btn_boostSeconds = content.Find("btn_boostSeconds").GetComponent<Button>();
		btn_boostBigTab = content.Find("btn_boostBigTab").GetComponent<Button>();
		btn_boostBigSeconds = content.Find("btn_boostBigSeconds").GetComponent<Button>();
		btn_item = content.Find("btn_item").GetComponent<Button>();
		
		txt_hideQuickItem.text = ItemTabLabels.ItemTabExpandedLabels[Localization.CurrentLanguageIndex];
		txt_item.text = ItemTabLabels.ShopTitleLabels[Localization.CurrentLanguageIndex];
		txt_showQuickitem.text = ItemTabLabels.ItemTabCollapsedLabels[Localization.CurrentLanguageIndex];
		
		// Restores the last saved state; calling ActiveContent also writes that same value back.
		ActiveContent(DataMgr.Instance.main.ShowQuickItem);
	}

	public override void SetButton() {
		btn_showQuickItem.onClick.AddListener (Ptr_OnClick_Btn_showQuickItem);
		btn_hideQuickItem.onClick.AddListener (Ptr_OnClick_Btn_hideQuickItem);

		btn_boostTab.onClick.AddListener (delegate {
			// The component on menuArr[3] is fetched on each click, so that slot must hold a
			// SceneMain_Item or the click throws.
			UIManager.Instance.sceneMain.menuArr[3].GetComponent<SceneMain_Item>().BuyItemBoostCashPerTab();
		});
		btn_boostSeconds.onClick.AddListener (delegate {
			UIManager.Instance.sceneMain.menuArr[3].GetComponent<SceneMain_Item>().BuyItemBoostCashPerSeconds();
		});
		btn_boostBigTab.onClick.AddListener (delegate {
			UIManager.Instance.sceneMain.menuArr[3].GetComponent<SceneMain_Item>().BuyItemBigBoostCashPerTab();
		});
		btn_boostBigSeconds.onClick.AddListener (delegate {
			UIManager.Instance.sceneMain.menuArr[3].GetComponent<SceneMain_Item>().BuyItemBigBoostCashPerSeconds();
		});
		btn_item.onClick.AddListener (delegate {
			UIManager.Instance.sceneMain.ChangeMenu(UnlockCategory.item);
		});
	}

    public void ShowQuickItem (bool isOn) { gameObject.SetActive(isOn); }
		
	public override void SetText() {
		txt_mana.text = "" + (DataMgr.Instance.mana);
		txt_goldmana.text = "" + (DataMgr.Instance.goldmana);
	}
    
    /// <summary>
    /// Keeps content and the show button mutually exclusive: true shows content and hides the
    /// button, false does the reverse.
    /// </summary>
    public void ActiveContent(bool isOn) {
		content.gameObject.SetActive (isOn);
		btn_showQuickItem.gameObject.SetActive (!isOn);
		DataMgr.Instance.main.ShowQuickItem = isOn;
	}
    
	void Ptr_OnClick_Btn_showQuickItem() {
		ActiveContent(true);
	}
	
	void Ptr_OnClick_Btn_hideQuickItem() {
		ActiveContent(false);
	}
}
