/*
 * Drives the house scene's item tab, the spending of spare cafe points on buffs, and the clothing
 * choice list. Point methods move value from ExtraPoint into one buff counter, then call SetText
 * and SetTotalBuff so labels and combined buffs match the new totals. Clothing slot 0 is the basic
 * outfit and slots 1 and up map in order onto UnlockedClothIds, an offset CheckClothList and
 * SelectCloth share.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class SceneTown_House : BaseUI
{
		private void ShowItemList()
		{
				this.CheckItemList();
				this.CardPanel.SetActive(false);
				this.ItemListPanel.SetActive(true);
				this.WallListPanel.SetActive(false);
				this.ChoicePanel.SetActive(false);
				// Amber marks the active tab, and the other three tabs are reset to pale yellow.
				this.BuffTabButton.image.color = GameConstants.PaleYellow;
				this.ItemTabButton.image.color = GameConstants.AmberColor;
				this.WallTabButton.image.color = GameConstants.PaleYellow;
				this.BonusTabButton.image.color = GameConstants.PaleYellow;
				// Points the scroll view at the item panel so scrolling moves this list.
				this.ContentScroll.content = this.ItemListPanel.GetComponent<RectTransform>();
				this.StatusText.text = CollectionStatusTexts.OwnedItemCountLabel [Localization.CurrentLanguageIndex] + DataMgr.Instance.town.Cafe.GetTotalItemCount() + CollectionStatusTexts.ItemCountLimitSuffix [Localization.CurrentLanguageIndex] + DataMgr.Instance.town.Cafe.GetTotalItemCount() + CollectionStatusTexts.PointsSuffix [Localization.CurrentLanguageIndex];
				this.SetText();
		}

		private void CheckItemList()
		{
		}

		public void AddSecondsBuffPoint100()
		{
				// More than 99 means at least 100, so ExtraPoint cannot go negative.
				if ((int)DataMgr.Instance.town.Cafe.ExtraPoint > 99) {
						DataMgr.Instance.town.Cafe.ExtraPoint -= 100;
						DataMgr.Instance.town.Cafe.SecondsBuffPoint += 100;
						this.SetText();
						// Recomputed after each change so the combined buff includes the new
						// points.
						DataMgr.Instance.SetTotalBuff();
				}
		}

		public void AddBuffPoint(int _idx)
		{
				// _idx picks the amount: 0 gives 1, 1 gives 100, and 2 gives all remaining
				// ExtraPoint (250 spare points move all 250). Any other value leaves 0.
				int point = 0;
				switch (_idx) {
				case 0:
						point = 1;
						break;
				case 1:
						point = 100;
						break;
				case 2:
						point = (int)DataMgr.Instance.town.Cafe.ExtraPoint;
						break;
				}
				// The balance check comes before the deduction, so a spend larger than the balance
				// does nothing.
				if ((int)DataMgr.Instance.town.Cafe.ExtraPoint >= point) {
						DataMgr.Instance.town.Cafe.ExtraPoint -= point;
						// PendingBuffTabIndex picks the counter: 0 for tab, 1 for seconds, 2 for
						// reward.
						switch (this.PendingBuffTabIndex) {
						case 0:
								DataMgr.Instance.town.Cafe.TabBuffPoint += point;
								break;
						case 1:
								DataMgr.Instance.town.Cafe.SecondsBuffPoint += point;
								break;
						case 2:
								DataMgr.Instance.town.Cafe.RewardBuffPoint += point;
								break;
						}
						this.SetText();
						DataMgr.Instance.SetTotalBuff();
				}
		}

		private void SelectCloth(int _idx)
		{
				// Clears every highlight first so only the chosen slot stays marked. Child i + 1
				// holds slot i.
				for (int i = 0; i < DataMgr.Instance.town.MiniGame.ClothCount + 1; i++) {
						this.ChoicePanel.transform.GetChild(i + 1).Find("image_select").gameObject.SetActive(false);
				}
				this.ChoicePanel.transform.GetChild(_idx + 1).Find("image_select").gameObject.SetActive(true);
				if (_idx == 0) {
						// Slot 0, labelled basic, is stored as -1.
						DataMgr.Instance.town.MiniGame.SelectedClothIndex = -1;
				} else {
						// Slot 3, for example, selects UnlockedClothIds[2].
						DataMgr.Instance.town.MiniGame.SelectedClothIndex = DataMgr.Instance.town.MiniGame.UnlockedClothIds [_idx - 1];
				}
		}

		public void AddTabBuffPoint100()
		{
				if ((int)DataMgr.Instance.town.Cafe.ExtraPoint > 99) {
						DataMgr.Instance.town.Cafe.ExtraPoint -= 100;
						DataMgr.Instance.town.Cafe.TabBuffPoint += 100;
						this.SetText();
						DataMgr.Instance.SetTotalBuff();
				}
		}

		private void CheckClothList()
		{
				this.ChoicePanel.transform.Find("cloth" + 0).Find("txt_name").GetComponent<Text>().text = CollectionStatusTexts.BasicCategoryLabel [Localization.CurrentLanguageIndex];
				this.ChoicePanel.transform.Find("cloth" + 0).Find("image_icon").GetComponent<Image>().sprite = UIManager.Instance.sceneTown.menuArr [15].GetComponent<SceneTown_Mall>().spriteIconArr [0];
				this.ChoicePanel.transform.Find("cloth" + 0).gameObject.SetActive(true);
				for (int i = 1; i < DataMgr.Instance.town.MiniGame.UnlockedClothIds.Count + 1; i++) {
						this.ChoicePanel.transform.Find("cloth" + i).Find("txt_name").GetComponent<Text>().text = ClothingItems.ClothingNames [Localization.CurrentLanguageIndex, DataMgr.Instance.town.MiniGame.UnlockedClothIds [i - 1]];
						// Icons are shifted by one because icon 0 shows the basic slot, so cloth
						// id 4 uses icon 5.
						this.ChoicePanel.transform.Find("cloth" + i).Find("image_icon").GetComponent<Image>().sprite = UIManager.Instance.sceneTown.menuArr [15].GetComponent<SceneTown_Mall>().spriteIconArr [DataMgr.Instance.town.MiniGame.UnlockedClothIds [i - 1] + 1];
						this.ChoicePanel.transform.Find("cloth" + i).gameObject.SetActive(true);
				}
		}
}
