/*
 * Polls keyboard, touch and mouse input each time Execute is called and turns it into static
 * events, choosing among four events by the mode flags isMiniGame and isMultiGame and by the
 * world-space y of the press. Touch and mouse handling stop at blockInput, but the Escape key is
 * read before that check and runs OnPressBackButton. OnPressBackButton looks up UIManager's
 * current menu state, closes whatever that state shows and switches to another state. A shared
 * timer, autoTouchCheckTime, makes a held press repeat as a tap. Instance either finds the scene's
 * component lazily or is set by Init.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class InputMgr : MonoBehaviour
{
	[SerializeField]
	private SceneMain_Multi_Lobby MultiLobby;

	/// <summary>
	/// Caps how many entries of Input.touches are read per frame; with 8 fingers down and the
	/// default 6, the last two in the array are ignored.
	/// </summary>
	public int fingerMax = 6;
	/// <summary>
	/// Seconds a press must be held before it repeats as a tap; see the reset to 1 in Execute for
	/// the repeat interval.
	/// </summary>
	public float autoTouchTime = 1.1f;
	/// <summary>
	/// Starts true, so touch and mouse input are ignored until other code clears it; the Escape key
	/// is still handled.
	/// </summary>
	public bool blockInput = true;

	/// <summary>
	/// These limits are compared with the y of the world point from Camera.main.ScreenToWorldPoint,
	/// not with screen pixels.
	/// </summary>
	private const float MiniGameTouchMaxY = 300f;
	private const float TouchScreenMinY = -130f;
	private const float MultiGameTouchMinY = -380f;

	private static InputMgr s_Instance = null;

	/// <summary>
	/// Returns the cached instance, searching the scene while the cache is null; Init overwrites
	/// the cache with the calling component.
	/// </summary>
	public static InputMgr Instance
	{
		get
		{
			if (s_Instance == null)
			{
				s_Instance = FindObjectOfType(typeof(InputMgr)) as InputMgr;
			}

			return s_Instance;
		}
	}

	public delegate void TouchScreenHandler(Vector2 pos);
	/// <summary>
	/// Each event starts with an empty delegate, so Execute can raise it without a null check when
	/// no one has subscribed.
	/// </summary>
	public static event TouchScreenHandler TouchScreen = delegate { };

	public delegate void MiniGameTouchHandler(Vector2 pos);
	public static event MiniGameTouchHandler MiniGameTouch = delegate { };

	public delegate void MiniGameTouchBeganHandler(Vector2 pos);
	public static event MiniGameTouchBeganHandler MiniGameTouchBegan = delegate { };

	public delegate void MultiGameTouchHandler(Vector2 pos);
	public static event MultiGameTouchHandler MultiGameTouch = delegate { };

    public void Init()
    {
		s_Instance = this;
	}

	/// <summary>
	/// Accumulated hold time of the tracked press; zeroed on press and release, and reset to 1
	/// after each repeat.
	/// </summary>
	public float autoTouchCheckTime = 0;

	public bool isTouch = false;
	/// <summary>
	/// Mode flags read by Execute; isMiniGame is tested first, so it wins when both are true.
	/// </summary>
	public bool isMiniGame = false;
	public bool isMultiGame = false;

	/// <summary>
	/// Each case undoes the screen named by currentMenuState and sets the state that follows,
	/// mostly prevMenuState; states with no case, and system, leave everything as is.
	/// </summary>
	void OnPressBackButton()
	{
		switch (UIManager.Instance.currentMenuState)
		{
			case ScreenId2.main:
				// From the main screen, back opens the options panel with its quit control active
				// instead of leaving.
				UIManager.Instance.bottomBar.option.SetActiveQuit();
				UIManager.Instance.ChangeMenuState(ScreenId2.option);
				break;

			case ScreenId2.main_menu:
                // The multiplayer lobby handles its own back step through MultiLobby, which must
                // be assigned in the inspector.
                if(UIManager.Instance.sceneMain.currentMenu == UnlockCategory.multi)
                {
					MultiLobby.PressBackButton();
				}
				else
				{
					UIManager.Instance.sceneMain.ChangeMenu(UnlockCategory.main);
					// The animation index is the selected cloth index plus one, so cloth 0 plays
					// animation 1.
					DataMgr.Instance.main.Progress.Character.ChangeAnim(DataMgr.Instance.town.MiniGame.SelectedClothIndex + 1);
				}
				break;

			case ScreenId2.main_menu_wealth:
				UIManager.Instance.sceneMain.menuArr[2].GetComponent<SceneMain_Wealth>().ChangeMenu(BusinessCategory.main);
				break;

			case ScreenId2.card:
				UIManager.Instance.bottomBar.card.SetActiveCard(false);
				UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
				break;

			case ScreenId2.quest:
				UIManager.Instance.bottomBar.quest.SetActiveQuest(false);
				UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
				UIManager.Instance.bottomBar.SetActiveQuestText();
				break;

			case ScreenId2.town:
				UIManager.Instance.sceneTown.GoSceneMain();
				UIManager.Instance.ChangeMenuState(ScreenId2.main);
				break;

			case ScreenId2.town_menu:
				// 낚시 종료
				if (UIManager.Instance.sceneTown.currentEnterMenu == TownLocation.River)
				{
					// Fishing ends through RiverFishing rather than through the generic town menu
					// close below.
					RiverFishing.Instance.OnPressBackButton();
				}
                else
                {
					UIManager.Instance.sceneTown.SetAtiveFalseAllMenu();
					UIManager.Instance.sceneTown.CheckSleep();
					UIManager.Instance.sceneTown.ChangeMenu(TownLocation.main);
					CartoonMgr.Instance.CloseCartoon();

					// This is read after ChangeMenu, so it sees currentEnterMenu as ChangeMenu
					// leaves it.
					if (UIManager.Instance.sceneTown.currentEnterMenu == TownLocation.Aquarium)
					{
						SceneTown_Sky.Instance.ChangeSound();
					}
				}
				break;

			case ScreenId2.sleep:
				UIManager.Instance.sceneTown.CheckSleep();
				UIManager.Instance.sceneTown.GoSceneMain();
				UIManager.Instance.ChangeMenuState(ScreenId2.main);
				CartoonMgr.Instance.CloseCartoon();
				break;

			case ScreenId2.popup:
				// Back on a general popup confirms it: its Yes callback runs before the popups
				// close.
				UIManager.Instance.popup.CallOnTouchYes();
				UIManager.Instance.popup.CloseAllPopup();
				UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
				break;

			case ScreenId2.usePopup:
				UIManager.Instance.popup.CloseAllPopup();
				UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
				break;

			case ScreenId2.donatePopup:
				UIManager.Instance.popup.CloseDonatePopup();
				break;

			case ScreenId2.bankPopup:
				UIManager.Instance.popup.CloseAllPopup();
				UIManager.Instance.sceneTown.menuArr[5].GetComponent<SceneTown_Bank>().CloseBankPopup();
				// The bank popup returns to town_menu directly, not to prevMenuState.
				UIManager.Instance.ChangeMenuState(ScreenId2.town_menu);
				break;

			case ScreenId2.remainTimePopup:
				UIManager.Instance.popup.CloseAllPopup();
				// The cash was granted when the popup opened (SceneMain.OnEnable); as with its Yes
				// button, the back key only sets the option value to 0.
				DataMgr.Instance.option.RemainingSeconds = 0;
				UIManager.Instance.ChangeMenuState(ScreenId2.main);
				break;

			case ScreenId2.costumePopup:
				UIManager.Instance.popup.CloseAllPopup();
				UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
				break;

			case ScreenId2.farmPopup:
				UIManager.Instance.popup.CloseAllPopup();
				UIManager.Instance.ChangeMenuState(ScreenId2.town);
				break;

			case ScreenId2.purchasePopup:
				UIManager.Instance.popup.CloseAllPopup();
				UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
				break;

			case ScreenId2.saleEventPopup:
				UIManager.Instance.popup.CloseAllPopup();
				UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
				break;

			case ScreenId2.saleEvent2Popup:
				UIManager.Instance.popup.CloseAllPopup();
				UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
				break;

			case ScreenId2.popupCartoon:
				CartoonMgr.Instance.popupCartoon.SetActivePopUpCartoon(false);
				UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
				break;

			case ScreenId2.option:
				UIManager.Instance.bottomBar.option.SetActiveOption(false);
				UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
				break;

			case ScreenId2.attendanceRecord:
				UIManager.Instance.bottomBar.attendanceRecord.SetActiveAttendance(false);
				UIManager.Instance.ChangeMenuState(ScreenId2.main);
				break;

			case ScreenId2.changePos:
				UIManager.Instance.bottomBar.changePos.SetActiveFalse();
				UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
				break;

			case ScreenId2.system:
				break;
		}
	}



	public void Execute()
	{
		// Escape is skipped during a multiplayer game and is read before the blockInput return, so
		// it works even while input is blocked.
		if (Input.GetKeyDown(KeyCode.Escape) && !isMultiGame)
		{
			OnPressBackButton();
		}

		if (Application.isMobilePlatform)
		{
			if (blockInput)
			{
				return;
			}

			if (Input.touchCount > 0)
			{
				int count = 0;

				// count grows only for processed touches, so every touch after the first fingerMax
				// is skipped.
				foreach (Touch touch in Input.touches)
				{
					if (count < fingerMax)
					{
						if (touch.phase == TouchPhase.Began)
						{
							// Only the touch at index 0 this frame drives the hold timer; other
							// fingers never change autoTouchCheckTime.
							if (touch.fingerId == Input.touches[0].fingerId)
							{
								autoTouchCheckTime = 0;
							}

							Vector2 localMousePos = (Vector2)touch.position;
							Vector2 pos = Camera.main.ScreenToWorldPoint(localMousePos);

							// A new press goes to one event only: in a mini game below y 300, in
							// multiplayer above y -380, otherwise TouchScreen above y -130;
							// presses outside the band are dropped.
							if (isMiniGame)
							{
								if (pos.y < MiniGameTouchMaxY)
								{
									MiniGameTouch(pos);
									MiniGameTouchBegan(pos);
								}
							}
							else if (isMultiGame)
							{
								if (pos.y > MultiGameTouchMinY)
								{
									MultiGameTouch(pos);
								}
							}
							else
							{
								if (pos.y > TouchScreenMinY)
								{
									TouchScreen(pos);
								}
							}
						}

						if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved)
						{
							Vector2 localMousePos = (Vector2)touch.position;
							Vector2 pos = Camera.main.ScreenToWorldPoint(localMousePos);

							// In a mini game a held or moving finger raises MiniGameTouch every
							// frame it stays below the limit.
							if (isMiniGame)
							{
								if (pos.y < MiniGameTouchMaxY)
								{
									MiniGameTouch(pos);
								}
							}

							// Repeats need the booster flag on; the held first finger then fires a
							// tap.
							if (DataMgr.Instance.main.Boosters.IsAutoTouch)
							{
								if (touch.fingerId == Input.touches[0].fingerId)
								{
									autoTouchCheckTime += Time.deltaTime;

									if (autoTouchCheckTime > autoTouchTime)
									{
										// Resetting to 1 rather than 0 makes later repeats come
										// faster: with autoTouchTime 1.1, the first repeat fires
										// after over 1.1 seconds of holding and each later one
										// after about 0.1 more.
										autoTouchCheckTime = 1;

										if (isMultiGame)
										{
											// The multiplayer repeat does not apply the y limit
											// that a new multiplayer press must pass.
											MultiGameTouch(pos);
										}
										else
										{
											if (pos.y > TouchScreenMinY)
											{
												TouchScreen(pos);
											}
										}
									}
								}
							}
						}

						if (touch.phase == TouchPhase.Ended)
						{
							if (touch.fingerId == Input.touches[0].fingerId)
							{
								autoTouchCheckTime = 0;
							}
						}

						count++;
					}
				}
			}
		}
		else
		{
			if (blockInput)
			{
				return;
			}

			// The mouse path mirrors a single touch, with button 0 as the finger.
			if (Input.GetMouseButtonDown(0))
			{
				Vector2 localMousePos = (Vector2)Input.mousePosition;
				Vector2 pos = Camera.main.ScreenToWorldPoint(localMousePos);

				if (isMiniGame)
				{
					if (pos.y < MiniGameTouchMaxY)
					{
						MiniGameTouch(pos);
						MiniGameTouchBegan(pos);
					}
				}
				else if (isMultiGame)
				{
					if (pos.y > MultiGameTouchMinY)
					{
						MultiGameTouch(pos);
					}
				}
				else
				{
					if (pos.y > TouchScreenMinY)
					{
						TouchScreen(pos);
					}
				}

				autoTouchCheckTime = 0;
			}
			else if (Input.GetMouseButton(0))
			{
				Vector2 localMousePos = Input.mousePosition;
				Vector2 pos = Camera.main.ScreenToWorldPoint(localMousePos);

				if (isMiniGame)
				{
					if (pos.y < MiniGameTouchMaxY)
					{
						MiniGameTouch(pos);
					}
				}

				// A held mouse button repeats whatever the booster and mode flags are, and the
				// repeat always raises TouchScreen.
				autoTouchCheckTime += Time.deltaTime;

				if (autoTouchCheckTime > autoTouchTime)
				{
					autoTouchCheckTime = 1;

					if (pos.y > TouchScreenMinY)
					{
						TouchScreen(pos);
					}
				}
			}
			else if (Input.GetMouseButtonUp(0))
			{
				// Release zeroes the timer, so the next hold waits the full autoTouchTime again.
				autoTouchCheckTime = 0;
			}
		}
	}
}
