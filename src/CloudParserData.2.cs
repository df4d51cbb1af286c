using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Public field names are the JSON keys JsonUtility matches when the cloud snapshot is read, so
/// renaming a field drops that value from older saves.
/// </summary>
[Serializable]
public class CloudParserData
{   
	// 캐쉬
	public double cash;

	// 골드원석
	public int mana;

	// 내 포인트
	public int winPoint;

	// 상대포인트
	public int losePoint;

	// 비긴포인트
	public int drawPoint;

	// 골드원석 빚 지우기를 처음했는지
	public bool isFirstCloudSaveAfterGoldManaAdd;
	/// <summary>
	/// Read only when isFirstCloudSaveAfterGoldManaAdd is false. Otherwise the loader sets gold
	/// mana to 1.
	/// </summary>
	public int goldmana;

	public bool introActive;

	// 인간개조 단계
	public int beggarLevel;
	/// <summary>
	/// Entry 0 is never read. In each inner list, only the value 1 counts as unlocked.
	/// </summary>
	public List<CloudParserData0Arr> isUnlockCartoonListArr;
	// 알바 횟수 레벨들
	public List<int> albaLevelArr;

	// 고객들의 부유층 단계
	public List<CloudParserData1Arr> wealthListArr;
	// 회사 상태(잠금, 열림, 매입완료)
	public List<int> companyArr;
	// 매입 비용
	public List<double> companyCostArr;
	// 투자 단계
	public List<int> investLevelArr;
	// 나라 상태(잠김, 열림, 정복완료)
	public List<int> countryArr;
	// 모든 나라에서 번 돈
	public double countryTotalTax;

	// 페이스북 자유이용권
	public bool isGoFacebook;
	// 친구초대 자유이용권
	public bool isInviteFriends;

	// 퀘스트 시스템에 사용
	public int townTotalDay;
	public int townCurrentDay;
	public int townCurrentTime;
	public int cafeRepeatNum;
	public int martialGymAttendNum;
	public int martialBelt;
	public List<int> isMenuLockArr;
	public List<int> isMenuDoneArr;

	// 거지 배율 보너스 포인트
	public int extraPoint;
	public int tabBuffPoint;
	public int secondsBuffPoint;
	public int rewardBuffPoint;

	// 거지 능력 아이템
	public List<int> beggarItemArr;

	//너구리방해율
	public List<bool> isWallArr;

	// 기부하기 정보
	public bool isSoldOut;
	public List<int> donateArr;
	public int donateFreeLevel;
	public int donatePoint;
	public int buyFood;

	// 예금 정보
	public double totalDeposit;
	public double interestRate;
	public int enterBankCount;
	public List<int> bankArr;

	// 미니게임 기록
	public int leagueOverwatchLegendBestScore;
	public int findCoinBestScore;
	public int findCostBestTime;
	public int matchGameBestTime;

	// 잠 자야할 시간
	public string startSleepTime = string.Empty;
	/// <summary>
	/// Parallel to skillStartCoolTime. The loader indexes both lists by this list's count.
	/// </summary>
	public List<int> skillLevel;
	public List<string> skillStartCoolTime;

	// 특수 효과 옵션
	public List<int> questLevel;

	public float parkGameBestScore;

	// 출석체크에 이용(거짓이면 출첵가능, 참이면 출첵 못함)
	public bool attendanceRecordImpossible;
	// 출석 일수
	public int attendanceDay;
	// 저장된 시점의 시간(출석체크,할인시간끝, 스킬쿨타임)
	public string saveTime = string.Empty;
	public string startTime = string.Empty;

	// 옷 입히기
	public int selectClothID;
	/// <summary>
	/// An empty list resets every farm consumer state to 0 when loaded.
	/// </summary>
	public List<Int32> stateArr;

	public int cashPerTabLevel;
	public int cashPerSecondsLevel;

	/// <summary>
	/// Each element is cast to int on load, so it must hold a boxed int. With one entry or none,
	/// the loader uses default plots.
	/// </summary>
	public ArrayList plantOpenArr;
	public ArrayList plantCurrentTimeArr;

	public bool firstPurchase;

	public List<int> eventPurchaseArray;

	public string eventTime = string.Empty;
	public int eventNum;

	public bool firstInFarm;

	public List<int> dollArr;

	public List<int> FishesCount;

	public int MadeFoodCount;

	/// <summary>
	/// The loader reads the Dance2 and UsedDance lists with this list's count, so they must be at
	/// least as long.
	/// </summary>
	public List<bool> d_CheckItBuyDance1;
	public List<bool> d_CheckItBuyDance2;
	public List<bool> d_CheckItUsedDance;

	public bool isBuyAllDance;
	public int d_TotalPlay;
	public int d_MultiWin;
	public int d_MultiLose;
	public int d_SingleBestScore;
	public bool d_CheckAlbaGroupDanceBought;
	public bool d_CheckAlbaGroupDanceApply;
	public string d_DeviceLanguage = null;
}
