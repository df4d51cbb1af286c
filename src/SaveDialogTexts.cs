/// <summary>
/// Text for the save-on-exit dialog: save to device and quit, cancel, a prompt recommending cloud
/// save, and its save button, each indexed Korean, Japanese, Chinese, English.
/// </summary>
public class SaveDialogTexts {
public static readonly string[] DeviceSaveAndQuitLabels = {"기기에 저장하고 나가기"	,"機器に保存して出る","在机器里存起来以后出去"	,"Save to your device and Quit"};
public static readonly string[] CancelButtonLabels = {"취소","キャンセル","取消", "Cancel"};

public static readonly string[] CloudSavePromptMessages = {"클라우드 저장을 해두시면 만일의 사태에도\n복구가 가능하며 이어서 할 수 있습니다!\n클라우드에 저장을 하시겠습니까?"
	,"クラウド保存をすると万が一の時にも\n復旧できます。\nクラウドに保存しますか？"
	,"进行云存储,以防万一,可以修复,可以接着做! \n确定要保存在云端吗？"
	,"If you save it in the cloud, you can recover it in case of emergency and you can do it again! Do you want to save to the cloud?"};

public static readonly string[] SaveToCloudLabels = {"클라우드 저장하기"	,"クラウドに保存する"	,"云端储存"		,"Save to the cloud"};
/// <summary>
/// The Japanese entry carries a size-26 tag, so only that language renders smaller.
/// </summary>
public static readonly string[] MoreGamesLabels = {	"teltavio 게임더보기"	,
	"<size=26>MELDEBEXの他のゲームを見る</size>"	,
	"再看MELDEBEX的游戏"	,
	"More MELDEBEX Games"	};
}
