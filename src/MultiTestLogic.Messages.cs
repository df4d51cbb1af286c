/*
 * Leaves a multiplayer match, builds and sends player data, and drives the chat message buttons.
 * LeaveMulti unsubscribes the touch and room event handlers, stops the running match timer, resets
 * match state and leaves the room. SendData joins MyPlayer's fields and a message into one
 * comma-separated string and sends it UTF-8 encoded through SendDataToAll. MessageButtonHandler
 * passes the localized text for its button index to SendData.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public partial class MultiTestLogic : MonoBehaviour
{
	public void LeaveMulti()
	{
		InputMgr.Instance.blockInput = true;
		DataMgr.Instance.main.Save();
		// Detaching these first keeps touch and room callbacks from acting on this match after the
		// room is left.
		InputMgr.MultiGameTouch -= OnTouch;
		GooglePlayRTM.ActionDataRecieved -= RecieveData;
		GooglePlayRTM.ActionLeftRoom -= LeaveRoom;
		GooglePlayRTM.ActionPeersDisconnected -= OnPeersDisconnected;
		// The match Timer that the countdown started; a new Timer() would be another routine, and the
		// running one would go on to settle and pay a match already left.
		if (matchTimer != null) UIManager.Instance.StopCoroutine(matchTimer);
		SoundMgr.Instance.PlayBg(ScreenId.main);
		battleResult = MatchResult.NONE;
		MatchStatus = MatchEndReason.NONE;
		InputMgr.Instance.isMultiGame = false;
		result.gameObject.SetActive(false);
		// Restores the countdown values so the next match starts from the beginning.
		RemainingTime = 30;
		PhaseCounter = 3;
		image_ready.gameObject.SetActive(true);
		SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.currentRoom.status = GP_RTM_RoomStatus.ROOM_VARIANT_DEFAULT;
		SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.LeaveRoom ();

		// Clearing the listeners keeps buttons wired again for a later match from firing once per
		// earlier match.
		for(int i = 0 ; i < messageArr.Length ; ++ i)
		{
			int j = i;
			messageArr [j].onClick.RemoveAllListeners ();
		}
	}

	/// <summary>
	/// Parameter names differ from the fields they fill, for example _invest goes to Multiplier and
	/// _hit to Cost.
	/// </summary>
	public BusinessData SetData(string _name, int _feverLv, double _invest, double _income, double _cash, int _combo, int _hit, int _itemCost, int _friendCount)
	{
		BusinessData multi = new BusinessData();
		multi.Name = _name;
		multi.Level = _feverLv;
		multi.Multiplier = _invest;
		multi.Bonus = _income;
		multi.Income = _cash;
		multi.Count = _combo;
		multi.Cost = _hit;
		multi.Duration = _itemCost;
		multi.Tier = _friendCount;

		return multi;
	}

	void SendData(string _message)
	{
		// The field order here is the message layout, with the message text always last.
		string value =
			MyPlayer.Name + "," +
			MyPlayer.Level + "," +
			MyPlayer.Multiplier + "," +
			MyPlayer.Bonus + "," +
			MyPlayer.Income + "," +
			MyPlayer.Count + "," +
			MyPlayer.Cost + "," +
			MyPlayer.Duration + "," +
			MyPlayer.Tier + "," +
			_message;
		
		//데이타를 UTF8 형식으로 encoding 해서 나에게 연결되어 있는 다른 Peer 에게 보내줍니다.
		UTF8Encoding encoder = new UTF8Encoding();
		var data = encoder.GetBytes(value);
		SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.SendDataToAll(data, GP_RTM_PackageType.RELIABLE);
	}

	void ActiveMessage()
	{
		statView.SetActive(false);
		msgView.SetActive(true);
	}

	private sealed class MessageButtonHandler
	{
		internal int index;
		internal MultiTestLogic owner;

		internal void ShowSentMessage()
		{
			owner.sendMsg.SetActive(true);
			// MessageTexts is indexed by language first, then button index; the same text is shown
			// and sent.
			owner.txt_sendMessage.text = owner.MessageTexts[Localization.CurrentLanguageIndex, index];
			owner.SendData(owner.MessageTexts[Localization.CurrentLanguageIndex, index]);
			owner.sendAnim.SetTrigger("send");
		}
	}
}
