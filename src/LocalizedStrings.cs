/*
 * Holds parallel per-language arrays for the loading label and the data-deletion warning, ordered
 * Korean, Japanese, Chinese, English. LoadScene indexes them by the current language index.
 */
using UnityEngine;

public class LocalizedStrings
{
	public static readonly string[] LoadingTexts = new string[]
	{
		"로딩중...",
		"ローディング中...",
		"登录中...",
		"Loading..."
	};

	public static readonly string[] DeleteWarnings = new string[]
	{
		"게임을 삭제하면 게임에 저장된\n데이터도 모두 삭제됩니다.\n\n(클라우드 저장으로 데이터를 백업하면 복구 가능)",
		"ゲームを削除すると保存した\nデータもすべて削除されます。\n\n(クラウド保存でデータ復旧可能）",
		"游戏删除中游戏里存起来的\n数据也都会删除掉 \n\n（用cloud存数据备份即可修复）",
		"When a game is deleted, all data saved\nin the game will also be deleted\n\n(Can be recovered by backing up data with cloud storage)"
	};
}
