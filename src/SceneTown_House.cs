using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class SceneTown_House : BaseUI {

	Image BackgroundImage;
	Text GameScreenText;
	Text DescriptionText;
	Text FirstStatText;
	Text BankCountText;
	Text RewardStatText;
	Text StatusText;

	public Button[] btn_tabBuffPointArray;
	public Button[] btn_secondsBuffPointArray;
	public Button[] btn_rewardBuffPointArray;
	int PendingBuffTabIndex = 0;

	Button ActionButton;
	Button BuffTabButton;
	Button ItemTabButton;
	Button WallTabButton;
	Button BonusTabButton;

	GameObject ItemListPanel;
	GameObject CardPanel;
	GameObject WallListPanel;
	GameObject ChoicePanel;

	ScrollRect ContentScroll;

	[SerializeField]
	Text txt_PointReset;		//포인트 리셋 설명
	[SerializeField]
	Text txt_PointResetWithMana;	//포인트 리셋(마나 쓰기) 설명

	[SerializeField]
	Text txt_itemContentinfo;		//아이템 동기부여 설명
	[SerializeField]
	Text txt_clothContentinfo;		//옷 동기부여 설명

	[SerializeField]
	Text txt_btnshowstat;		//포인트 리셋 버튼 텍스트
	[SerializeField]
	Text txt_btnshowitem;		//아이템 상점 버튼 텍스트
	[SerializeField]
	Text txt_btnshowwall;		//벽지 보기 버튼 텍스트
	[SerializeField]
	Text txt_btnshowcloth;		//옷보기 버튼 텍스트

	[SerializeField]
	Text txt_characterName;		//캐릭터 이름 텍스트
	[SerializeField]
	Text txt_dialog;		//캐릭터 대화 텍스트

	int activeWallCount = 0;
	public Sprite[] beggarItemSpriteArr;	//걸인 아이템 스프라이트 배열
	public Sprite[] wallSpriteArr;			//벽지 스프라이트 배열

	[SerializeField]
	Sprite[] beggarItem06;
	[SerializeField]
	Sprite[] beggarItem07;
	[SerializeField]
	Sprite[] beggarItem08;
	[SerializeField]
	Sprite[] beggarItem09;
	[SerializeField]
	Sprite[] beggarItem10;
	[SerializeField]
	Sprite[] beggarItem11;
	[SerializeField]
	Sprite[] beggarItem12;
	[SerializeField]
	Sprite[] beggarItem17;

	//포인트 초기화 눌럿을때
	public void ResetPoint()
	{
		// 포인트 초기화 할 수 있음
		if((int)DataMgr.Instance.town.Cafe.TabBuffPoint != 0 || (int)DataMgr.Instance.town.Cafe.SecondsBuffPoint != 0 || (int)DataMgr.Instance.town.Cafe.RewardBuffPoint != 0)
		{
			// 마나가 있음
			if(DataMgr.Instance.mana > 0)
			{
				// Only reached with at least 1 mana, so one mana is always there to subtract.
				DataMgr.Instance.SubtractMana(1);
				// This overwrites any unspent ExtraPoint rather than adding to it: 10 plus the
				// total, so a total of 25 gives 35. It is taken before the counters below are
				// zeroed.
				DataMgr.Instance.town.Cafe.ExtraPoint= 10 + DataMgr.Instance.town.Cafe.GetTotalBuffPoint();
				DataMgr.Instance.town.Cafe.TabBuffPoint = 0;
				DataMgr.Instance.town.Cafe.SecondsBuffPoint = 0;
				DataMgr.Instance.town.Cafe.RewardBuffPoint = 0;
				SetText();
				DataMgr.Instance.SetTotalBuff();
			}
			// 마나 없음
			else
			{
				UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.NotEnoughManaMessages[Localization.CurrentLanguageIndex]);
			}

		}
		// 포인트 초기화 할 수 없음
		else
		{
			// Reuses the mana icon, and the message follows the current language index.
			UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, CollectionStatusTexts.NoPointsToResetMessage[Localization.CurrentLanguageIndex]);
		}
	}

	//보상 포인트 100개 올리기
	public void AddRewardBuffPoint100()
	{
		// Needs at least 100, so the spend never drives ExtraPoint negative, e.g. 150 becomes 50.
		// With 99, nothing happens and no message is shown.
		if((int)DataMgr.Instance.town.Cafe.ExtraPoint > 99)
		{
			DataMgr.Instance.town.Cafe.ExtraPoint-= 100;
			DataMgr.Instance.town.Cafe.RewardBuffPoint+= 100;
			SetText();
			DataMgr.Instance.SetTotalBuff();
		}
	}

	//벽지 탭 눌렀을때
	void OnWallTabClicked()
	{
		ShowWallList();
	}
}
