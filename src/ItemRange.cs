/// <summary>
/// The beggar items that a town building gives at random: the whole item section of the town save
/// data (town.Cafe.Items, in InventoryItem order), from FirstIndex on, Count of them. strDesc holds
/// their names, [language, item], in the order Korean, Japanese, Chinese, English.
/// </summary>
public class ItemRange
{
	/// <summary>
	/// Zero, so the range starts at the first item of the section and an item's place in the
	/// section equals its offset from FirstIndex; as a const, its value is built into each caller
	/// when that caller is compiled.
	/// </summary>
	public const int FirstIndex = 0;

	/// <summary>
	/// Read through on every access, not stored, so it follows whatever ItemCount the town data
	/// holds at that moment; DataMgr.Instance, its town and town.Cafe must all be non-null, or the
	/// getter throws a NullReferenceException.
	/// </summary>
	public static int Count
	{
		// strDesc has names for 39 items per language (indexes 0 to 38), so an index from this
		// range has a name only while it stays below 39.
		get { return DataMgr.Instance.town.Cafe.ItemCount; }
	}

	/// <summary>
	/// All four rows must hold the same number of names, because a rectangular array initializer
	/// with rows of unequal length does not compile; a new item needs a name added to every row, at
	/// the same position as its slot in the section.
	/// </summary>
	public static readonly string[,] strDesc = new string[,] {
		{"강철 솔방울", "황금 사슴벌레", "다이아몬드 단풍잎", "비단 돗자리", "출입금지 표지판", "번개 맞은 나뭇가지",
		 "핫세븐", "달콤한 떡볶이", "매운 팝콘", "느끼한 버터칩", "30분 카레", "60분 짜장",
		 "시베리아산 원두", "신기한 머그컵", "김치 치즈케익", "쓴 과일쥬스", "뜨거운 팥빙수", "아재드립 커피",
		 "골드 회원권", "타버린 팝콘", "김빠진 콜라", "먹다 만 츄러스", "나쵸 부스러기", "마늘 오징어구이",
		 "황금 청진기", "맛있는 알약", "반짝이는 가위", "깨끗한 체온계", "꽈배기 주사기", "지압 슬리퍼",
		 "깨지지 않는 송판", "찢어진 도복", "무지개 허리띠",
		 "두꺼운 책갈피", "찢어진 마법책", "오래된 돋보기안경", "천년만년필", "푹신푹신 돌방석", "고장난 흔들의자"},
		{"鋼鉄の松ぼっくり", "黄金のクワガタ", "ダイヤモンドのもみじ", "絹のござ", "立入禁止の看板", "雷に打たれた枝",
		 "ホットセブン", "甘いトッポッキ", "辛いポップコーン", "こってりバターチップス", "30分カレー", "60分ジャージャー麺",
		 "シベリア産コーヒー豆", "不思議なマグカップ", "キムチチーズケーキ", "苦いフルーツジュース", "熱いかき氷", "おやじギャグコーヒー",
		 "ゴールド会員券", "焦げたポップコーン", "気の抜けたコーラ", "食べかけのチュロス", "ナチョスのかけら", "ニンニクイカ焼き",
		 "黄金の聴診器", "おいしい錠剤", "光るハサミ", "きれいな体温計", "ねじれた注射器", "指圧スリッパ",
		 "割れない板", "破れた道着", "虹色の帯",
		 "分厚いしおり", "破れた魔法の本", "古い老眼鏡", "千年万年筆", "ふかふか石座布団", "壊れたロッキングチェア"},
		{"钢铁松果", "黄金锹形虫", "钻石枫叶", "丝绸席子", "禁止入内标牌", "被雷劈的树枝",
		 "热七", "甜炒年糕", "辣爆米花", "油腻黄油薯片", "30分钟咖喱", "60分钟炸酱面",
		 "西伯利亚咖啡豆", "神奇马克杯", "泡菜芝士蛋糕", "苦果汁", "热红豆冰", "冷笑话咖啡",
		 "黄金会员卡", "烧焦的爆米花", "没气的可乐", "吃剩的吉事果", "玉米片碎屑", "蒜香烤鱿鱼",
		 "黄金听诊器", "好吃的药片", "闪亮的剪刀", "干净的体温计", "麻花注射器", "指压拖鞋",
		 "打不破的木板", "破了的道服", "彩虹腰带",
		 "厚书签", "破损的魔法书", "旧老花镜", "千年万年笔", "松软石坐垫", "坏掉的摇椅"},
		{"Steel pinecone", "Golden stag beetle", "Diamond maple leaf", "Silk mat", "No-entry sign", "Lightning-struck branch",
		 "Hot Seven", "Sweet tteokbokki", "Spicy popcorn", "Greasy butter chips", "30-minute curry", "60-minute jjajang",
		 "Siberian coffee beans", "Curious mug", "Kimchi cheesecake", "Bitter fruit juice", "Hot red bean ice", "Dad-joke coffee",
		 "Gold membership", "Burnt popcorn", "Flat cola", "Half-eaten churros", "Nacho crumbs", "Garlic grilled squid",
		 "Golden stethoscope", "Tasty pill", "Shiny scissors", "Clean thermometer", "Twisted syringe", "Acupressure slippers",
		 "Unbreakable board", "Torn uniform", "Rainbow belt",
		 "Thick bookmark", "Torn magic book", "Old reading glasses", "Thousand-year pen", "Fluffy stone cushion", "Broken rocking chair"}
	};
}
