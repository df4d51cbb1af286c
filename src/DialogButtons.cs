/// <summary>
/// Shared dialog button captions (confirm, yes, no, close), each a four-entry array in Korean,
/// Japanese, Chinese, English order.
/// </summary>
public class DialogButtons {

public static readonly string[] ConfirmButtonLabels =  {"확인","確認","确认", "Check"};
public static readonly string[] YesButtonLabels =  {"네","はい","是",                      "Yes"};
public static readonly string[] NoButtonLabels =  {"아니오","いいえ","不是",           "No"};
public static readonly string[] CloseButtonLabels =  {"닫기","とじる","关闭",              "Close"};
}
