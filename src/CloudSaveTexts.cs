/// <summary>
/// Holds the text for the cloud save and load screen as four-entry arrays in Korean, Japanese,
/// Chinese, English order. It covers descriptions, two confirmation prompts, and progress, success
/// and failure messages. The messages read as a sequence around one operation: confirm, then
/// saving, then saved or failure. The arrays hold only text and do nothing to enforce that order.
/// </summary>
public class CloudSaveTexts {
public static readonly string[] CloudLabels =  {"클라우드",				"クラウド",					"云端",		"Cloud"};
public static readonly string[] SaveAndQuitLabels =  {"저장하고 나가기",		"保存して出る",				"存起来以后出去",		"Save and Quit"};
public static readonly string[] CloudInfoLoadingMessages =  {"클라우드 정보를 불러오는 중입니다.",		"クラウド情報を読み込んでます。","在打开云端中", "Loading cloud information"};

/// <summary>
/// The Korean and Japanese entries use a red color tag to highlight the retry instruction, so the
/// label needs rich text enabled. The Chinese and English entries carry no tags.
/// </summary>
public static readonly string[] CloudSaveDescriptions =  {"• 게임의 중요 데이터를 저장하거나, 저장된 데이터를 가져올 수 있습니다.\n• 예기치 않은 오류 및 재설치의 경우, 클라우드에 저장해두지 않으면 처음부터 다시 해야하는 불편함이 있습니다. 꼭 클라우드 저장을 통해서 수시로 데이터를 저장해주세요.\n• 저장한 데이터가 실제 적용되기까지 약간의 시간이 필요합니다. 저장한 데이터 불러오기가 제대로 안된다면, <color=red>게임을 재실행 후에 다시 '불러오기'로 확인해주세요.</color>",
	"• ゲームの大事なデータを保存したり、保存したデータを読み込めます。\n• 急なエラーや再設置の場合、クラウドに保存して置かないと初めからやり直さなければならない不便があります。是非クラウド保存を通じてデータを保存してください。• 保存したデータの適用までは少しの間の時間がかかります。保存したデータの読み込みができない場合、<color=red>アプリを再実行した後また「読み込み」でご確認</color>ください。",
	"• 可以保存游戏的重要数据,或者带来保存的数据。\n• 出现意想不到的错误及重新设置的情况,如果不存在云端,会从头再来的不便之处。 请务必通过云端存起来随时保存数据\n• 保存的数据实际应用需要一些时间。 保存的数据叫来不好的话,请重新进行游戏后再次用'叫过来'确认。",
	"• You can save important data of the game or import saved data.• Errors and reinstallation can cause inconvenience if not stored in the cloud. You should save your data in cloud storage• It takes some time for the saved data to be actually applied. If the saved data doesn't load properly, please check it by 'loading' again after rerunning the game."};

/// <summary>
/// The Japanese entry wraps the whole notice in a size-22 tag, shrinking only the Japanese text.
/// </summary>
public static readonly string[] CloudRequirementNotices =  {"• 클라우드 저장기능은 '구글 플레이게임'이 설치되어야하며, 계정이 연동되어 있어야 사용이 가능합니다.\n• 설치후에도 저장에 문제가 있다면, '구글 플레이게임' 최신 업데이트를 확인해보시고, 설정에서 어플리케이션 정보 → 구글 플레이게임이 '사용함'으로 설정되어 있는지도 확인해보세요."
	,"<size=22>•クラウド保存をするには、「Google Playゲーム」 が設置してあり、アカウントが連動されてる必要があります。\n•設置後、保存に問題がある場合「Google Playゲーム」の更新をしてみてください。また端末の設定からアプリケーション→Google Playゲームが「無効」に設定されていないかご確認ください。</size>"
	,"• 云端功能需安装'Google Play Game',账户联动后才能使用\n• 如果安装后在存储上也存在问题,请确认'Google Play Game'最新更新,并在设置中查看应用软件信息 → Google Play Game'是否设定为'使用盒"
	,"• Cloud storage function requires 'Google Play Game' installed and the account must be linked for use.• If you have trouble saving after installation, please check the latest update of 'Google Play Game' and make sure your settings also set the application information → Google Play game to 'Enabled'."};

/// <summary>
/// Each entry ends with a colon and a space, so a timestamp can be appended directly, e.g.
/// LastSavedLabels[3] + time reads "Last saved : " followed by the time.
/// </summary>
public static readonly string[] LastSavedLabels =  {"마지막 저장 : "	,"最後の保存 : "	,"最后存起来 : "	,"Last saved : "};
/// <summary>
/// The embedded newline splits each button caption across two lines in all four languages;
/// CloudImportButtonLabels below does the same.
/// </summary>
public static readonly string[] CloudSaveButtonLabels =  {"클라우드\n저장하기","クラウド\n保存する"	,"云端\n储存"	,"Cloud\nSave"};
public static readonly string[] CloudImportButtonLabels =  {"클라우드\n불러오기","クラウド\n読み込む"	,"云端\n打开"	,"Cloud\nimport"};
/// <summary>
/// In every entry \n separates the question from the warning line. CloudImportConfirmMessages
/// follows the same two-line shape for the opposite direction.
/// </summary>
public static readonly string[] CloudSaveConfirmMessages =  {"정말 클라우드에 저장하시겠습니까? \n 저장된 데이터에 덮어 씌워집니다."	,"本当にクラウドに保存しますか？ \n 前に保存したデータに被せます。"	,"确定要保存在云端吗?\n 覆盖储存的数据"	,"Save to cloud??\nIt will be overwritten by the saved data."};
public static readonly string[] CloudImportConfirmMessages =  {"정말 클라우드를 불러오시겠습니까? \n 현재 데이터는 복구할 수 없습니다."	,"本当にクラウドのデータを読み込みますか？ \n 現在のデータは復旧できません。"	,"确定要打开云端吗？\n 现在数据备份不了"	,"import data from cloud??\nCurrent data can't be recovered"};

/// <summary>
/// These three arrays cover progress, success and failure of a save. CloudInfoLoadingMessages
/// covers the earlier loading step.
/// </summary>
public static readonly string[] CloudSavingMessages =  {"클라우드 저장 중입니다."	,"クラウドに保存してます。"	,"云端储存"	,"Saving to the cloud."};
public static readonly string[] CloudSavedMessages =  {"클라우드 저장됨"	,"クラウド保存完了"	,"云端已存"	,"Saved in the cloud"};
public static readonly string[] CloudFailureMessages =  {"클라우드 실패"		,"クラウド保存失敗"	,"云端储存失败"	,"Cloud failure"};
}
