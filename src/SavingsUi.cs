/*
 * Savings screen text: balance and interest labels, button captions, and a grid of selectable
 * deposit amounts. The one-dimensional arrays use the language order Korean, Japanese, Simplified
 * Chinese, English. MoneyAmountOptions is two-dimensional, with language rows and amount columns.
 */
using UnityEngine;
using UnityEngine.UI;

public class SavingsUi{
	public static readonly string[] TotalSavingsLabels = new string[] { "총 저축액 : ", "合計貯金額 : ", "总存钱额 : ", "Savings : " };
	public static readonly string[] InterestLabels = new string[] { "이자 : ", "利子 : ", "利息 : ", "Interest : " };
	public static readonly string[] SavingSuccessMessages = new string[] { "저축 성공!\n정말 훌륭해요!", "貯蓄成功！\nお見事！", "储存成功!\n太厉害了！", "Savings success!\nThat's great!" };
	public static readonly string[] WithdrawButtonLabels = new string[] { "저축한 돈 찾기", "<size=22>貯金したお金を探す</size>", "找储存的钱", "To withdraw saved money" };
	public static readonly string[] FreeSavingButton = new string[] { "자유 저축", "自由に貯金", "自由 储存", "Save freely" };
	public static readonly string[] SaveAllButton = new string[] { "가진 돈 전부 저축하기", "持っている金をすべて貯金", "拿的钱全部储存", "Saving all the money" };
	/// <summary>
	/// The stated minimum of 100 million matches the first column of MoneyAmountOptions.
	/// </summary>
	public static readonly string[] FreeSavingHint = new string[] { "자유 저축은 1억 이상부터 가능합니다.\n저축하려는 만큼 클릭하세요.", "「自由に貯金」は１億以上から可能です。\n貯金したい金額を入力してください。", "自由储存一亿以上可以\n想存多少点击多少", "Free savings can start over 100 million\nClick as much as you want to save" };

	/// <summary>
	/// Equals the column count of MoneyAmountOptions, which has 12 entries in every row. It is not
	/// derived from the array, so adding or removing a column means updating it by hand.
	/// </summary>
	public static readonly int UnitCount = 12;
	/// <summary>
	/// Column c stands for 10 to the power 8 + c in every row. For example, column 0 is 1억 or
	/// 100mill, column 4 is 1조 or 1tril (10^12), and column 11 is 1000경 or 10quin (10^19).
	/// </summary>
	public static readonly string[,] MoneyAmountOptions = new string[,] { //이 배열의 앞의 두자리는 인덱스가 숫자그대로 한국어, 일본어, 중국어(간체), 영어 이다.
				                                  { "1억", "10억", "100억", "1000억", "1조", "10조", "100조", "1000조", "1경", "10경", "100경", "1000경" },
				                                  { "１億", "１０億", "１００億", "１000億", "１兆", "10兆", "100兆", "1000兆", "1京", "10京", "100京", "1000京" },
				                                  { "一亿", "10亿", "100亿", "1000亿", "1万亿", "10万亿", "100万亿", "1000万亿", "一京", "10京", "100京", "1000京" },
				                                  { "100mill", "1bill", "10bill", "100bill", "1tril", "10tril", "100tril", "1quad", "10quad", "<size=28>100quad</size>", "1quin", "10quin" }
	};
	public static readonly string[] ResetButtonLabels = new string[] { "다시 입력", "再入力", "从新输入", "Reset" };
	public static readonly string[] SaveButtonLabels = new string[] { "저축!", "貯金！", "储存！", "Saving" };
	public static readonly string[] CancelButtonLabels = new string[] { "취소", "キャンセル", "取消", "Cancel" };
}
