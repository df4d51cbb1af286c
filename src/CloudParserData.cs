using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps an int list and a double list side by side. Wrapping them in a class lets a list of these
/// entries be serialized, because Unity's serializer does not handle a list of lists directly.
/// </summary>
[System.Serializable]
public class WealthList
{
    public List<int> wealthArr = new List<int>();
    public List<double> wealthCostArr = new List<double>();
}

/// <summary>
/// Wraps one int list so that CloudParserData can hold a list of them, for the same reason as
/// WealthList.
/// </summary>
[System.Serializable]
public class IsUnlockCartoonList
{
    public List<int> isUnlockCartoonArr = new List<int>();
}

/// <summary>
/// Holds the saved game state as public fields marked serializable, so the whole object can be
/// turned into text and back in one pass. It has no methods, so any rule between fields is kept by
/// the code that fills it.
/// </summary>
[System.Serializable]
public class CloudParserData
{
    /// <summary>
    /// Starts true, so a new instance counts as not yet having made that save until something sets
    /// it false.
    /// </summary>
    public bool isFirstCloudSaveAfterGoldManaAdd = true; //골드마나 구입후 첫 클라우드 저장인지 (03-09)

	/// <summary>
	/// Money amounts use double, which covers a far wider range than int but stops holding exact
	/// whole numbers above 2^53.
	/// </summary>
	public double cash;
	public int mana;
	public int goldmana;

	/// <summary>
	/// Uses wrapper objects instead of a nested int list so this field can still be serialized.
	/// </summary>
	public List<IsUnlockCartoonList> isUnlockCartoonListArr = new List<IsUnlockCartoonList>();

	public int winPoint, losePoint, drawPoint;
	public List<int> albaLevelArr = new List<int>();

	public List<WealthList> wealthListArr = new List<WealthList>();

	public List<int> companyArr = new List<int>();
	public List<double> companyCostArr = new List<double>();

	public List<int> investLevelArr = new List<int>();

	public List<int> countryArr = new List<int>();
	public double countryTotalTax = 0;

	public List<int> isMenuLockArr = new List<int>();
	public List<int> isMenuDoneArr = new List<int>();

	public bool introActive = false;

	public int beggarLevel = 0;
	public List<int> beggarItemArr = new List<int>();

	public List<int> isWallArr = new List<int>();

	public bool isGoFacebook;
	public bool isInviteFriends;

	public int townTotalDay = 0;
	public int townCurrentDay = 0;
	public int townCurrentTime = 0;

	public int cafeRepeatNum = 0;

	public int martialGymAttendNum = 0;
	public int martialBelt = 0;

	public List<int> donateArr = new List<int>();

	public int extraPoint;
	public int tabBuffPoint;
	public int secondsBuffPoint;
	public int rewardBuffPoint;
	public bool isSoldOut = false;

	public List<int> bankArr = new List<int>();

	public bool buyFood = false;
	public int donateFreeLevel;
	public int donatePoint;
	public double totalDeposit = 0;
	public double interestRate = 0;
	public int enterBankCount = 0;
	public int leagueOverwatchLegendBestScore;
	public int findCoinBestScore;
	public int findCostBestTime;
	public int matchGameBestTime;

	public List<int> skillLevel = new List<int>();
    /// <summary>
    /// Start times are kept as strings, so whoever reads them must parse them back into times.
    /// </summary>
    public List<string> skillStartCoolTime = new List<string>();

    public List<int> questLevel = new List<int>();

    /// <summary>
    /// saveTime starts as an empty string, but startSleepTime starts as null, so readers must
    /// handle both kinds of unset value.
    /// </summary>
    public string saveTime = string.Empty;
	public string startSleepTime;
	public List<int> stateArr = new List<int>();

	/// <summary>
	/// Starts at -1 instead of the int default of 0.
	/// </summary>
	public int selectClothID = -1;
	public float parkGameBestScore;
    public int cashPerTabLevel;
    public int cashPerSecondsLevel;
    public bool attendanceRecordImpossible;
    public int attendanceDay;
    public bool firstInFarm = false;
    public bool firstPurchase = false;
    public int MadeFoodCount = 0;  //도시락 총생산량
    public bool isBuyAllDance = false;

	public List<int> plantOpenArr = new List<int>();
	public List<int> plantCurrentTimeArr = new List<int>();
	public string startTime = string.Empty;
    public List<int> eventPurchaseArray = new List<int>();    //어떤 이벤트로 구입했는지 기록 1 ~ 
	public string eventTime = string.Empty;	//구입시 시간 저장
	public int eventNum = -1;	//어떤 이벤트 인지 저장
	public List<int> dollArr = new List<int>();

    public List<int> FishesCount = new List<int>();

    //교내 게임 추가사항 (13-01)
    public int d_TotalPlay = 0;
    public int d_MultiWin = 0;
    public int d_MultiLose = 0;
    public int d_SingleBestScore = 0;
    public int d_DeviceLanguage = 0;
    public bool d_DeviceLanguageisDefault = false;
    
    public bool d_CheckAlbaGroupDanceBought = false;
    public bool d_CheckAlbaGroupDanceApply = false;

    /// <summary>
    /// The two purchase lists hold bools, but d_CheckItUsedDance holds ints. Code that reads them
    /// together must match entries by position itself, since nothing here keeps their lengths
    /// equal.
    /// </summary>
    public List<bool> d_CheckItBuyDance1 = new List<bool>();
    public List<bool> d_CheckItBuyDance2 = new List<bool>();
    public List<int> d_CheckItUsedDance = new List<int>();
}
