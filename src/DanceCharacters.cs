/*
 * Holds localized data for the dancing characters: job titles, a name for the hungry children,
 * three speech lines per character per language, four 18-entry price and percent tables, and short
 * interface labels. Per-language arrays take the language first, ordered Korean, Japanese,
 * Chinese, English. The speech tables instead use one array per language, indexed by character and
 * then line. Speech rows follow the job order of CharacterJobs, so one character index picks both
 * a job and its lines.
 */
using UnityEngine; 
using System.Runtime.Serialization.Formatters.Binary; 

public class DanceCharacters
{   
	/// <summary>
	/// The shape is [language, job], with 18 jobs in each language. Index 7 is the new police
	/// officer and index 12 the convenience store part-timer in all four rows, matching rows 7 and
	/// 12 of every speech table.
	/// </summary>
	public static readonly string[,] CharacterJobs = {{"백수","취업준비생","척척박사 고시생","꿈많은 직장인","학원가기싫은 여고생","씩씩한 아줌마","허풍쟁이 가장","의욕적인 신입경찰","부동산 사장님","새침한 나레이터 모델","동네 태권도 관장님","은퇴한 권투선수","편의점 알바","택배아저씨","방송국 리포터","썰렁한 교장선생님","음치박치 싱어송라이터", "연습생 댄스 가수"}, {"プータロー","就活生","スマートな考試生","夢見る会社員","塾行きたくない女子高生","元気なおばちゃん","大げさ家長","一生懸命新入り警察","不動産社長さま","澄ますナレーターモデル","村のテコンドー館長","引退した拳闘選手","コンビニのバイト","配達夫のおじさん","放送局のレポーター","ダジャレ校長先生","音痴シンガーソングライター","練習生ダンス歌手"}, {"白手","就业准备生","聪明的考试生","梦想多的上班族","不想去学院的女高中生","直爽的大妈","吹牛大王","热情的新警察","房地产老板","装模做样的","村里的跆拳道馆长","退休的拳击选手","便利店兼职","快递叔叔","电台报道员","清凉的校长老师","音痴的创作歌手","练习生跳舞歌手"},{"Jobless person", "Job seeker", "Know-it-all examinee", "Dreamy worker", "High school girl who hates going to academy", "Brave lady", "Blowhard breadwinner", "Motivated new police", "Real estate manager", "Coy narrator model", "Village Taekwondo instructor", "Retired boxer", "Convenience store part-timer", "Delivery man", "Station reporter", "Principal with lame jokes", "Person of tone and rhythm deafness", "Trainee dance singer"}};
	/// <summary>
	/// This one-dimensional array is indexed only by language. C# allows the trailing comma after
	/// the English entry, and it adds no element.
	/// </summary>
	public static readonly string[] HungryChildrenNames = {"배고픈 아이들","オナペコ子供たち","犯饿的 儿童","Hungry children",};

	/// <summary>
	/// The shape is [character, line], 18 by 3; a language is chosen by picking one of the four
	/// speech arrays. Line breaks are written as \n inside the strings. The array is rectangular,
	/// so every character must keep exactly three lines.
	/// </summary>
	public static readonly string[,] KoreanCharacterSpeeches = { {"이렇게 땀 흘리긴\n처음이야", "한때는 친구도 많고\n꿈도 많았어", "모든게 귀찮던 내가\n길에서 춤추다니!"},
											{"언제쯤\n취업할수 있을까", "사실은 대기업에\n취직하고 싶었어", "오늘은 다 잊고\n신나게 흔들고싶어"},
											{"고시공부 힘들어", "어릴땐동네에서\n천재라고 불렀지", "그래, 다시\n시작하는거야!"},
											{"한때는 가수를\n꿈꿨었지", "언젠가 10층짜리\n빌딩을 세울거야!", "성공한 내 모습\n생각만해도 설레여"},
											{"학원가기 싫어", "가끔은 친구들이랑\n놀고싶어", "숙제가 너무 많아"},
											{"나도 한땐\n날렸었지", "아자아자!\n오늘도 힘내야지!", "룰루랄라~\n룰루랄라~♬"},
											{"왕년엔 다들\n날 부러워했어", "어릴땐 모든게\n내세상 같았지", "이 뜨거운 느낌\n정말 오랜만이야"},
											{"여러분! 여기서\n이러시면 안됩니다!", "공공장소에서\n춤추면 안됩니다~", "제가 춤추고있는걸\n비밀로 해주세요~!"},
											{"급매물\n싸게 나왔어요", "교통,학군 좋은곳이\n땅값이 올라", "집값이 오르는덴\n다 이유가 있어"},
											{"이렇게 신나긴처음이야", "다이어트 해야해", "다들 내 매력에\n흠뻑 빠져들겠지"},
											{"얍! 얍! 태-권!", "건강엔 태권도가\n제일이야~", "으라차차!\n이얍! 이얍!"},
											{"슉슉! 이것은 입에서\n나오는 소리가 아냐", "슈슈슉! 슉슉!\n슈슉! 슈슉!", "다이어트는\n복싱이 최고지"},
											{"컵라면에 삼각김밥♬", "사장님 마음을 훔치면\n알바는 식은죽먹기지", "바나나 우유\n커피 우유♬"},
											{"오늘안에 배송해야해", "이 종이 상자에는\n행복이 들어있지", "하루만 늦어도 \n고객들은 안절부절"},
											{"컷컷! 이건 찍지마!", "이런 춤을 추고있는\n내 자신이 한심해", "언젠가 최고의\n리포터가 될거야"},
											{"사람은 항상\n점잖아야돼~", "왕이 넘어지면?\n킹~ 콩~", "내가 이렇게\n날렵했었던가"},
											{"가진건 기타뿐~\n내일은 해가 뜰거야♬", "내 노래를 들어봐♬\n신나서 춤추게 될거야", "워우워우~ 우워어~♬\n유후유후~ 오오오~♬"},
											{"머지않아 TV에서\n날 보게 될거야", "연습땐 잘되는데\n무대위는 두려워", "해낼거야 언젠가\n모두앞에서 춤출거야"} };

	public static readonly string[,] JapaneseCharacterSpeeches = {{"こんなに汗を流すのは\n初めてだ", "かつては友達も夢も\n多かった", "<size=16>すべてが厄介だった俺が\n道で踊ってる！</size>"},
											{"いつになったら\n就職できるかな", "実は大企業に\n就職したかった", "今日は何もかも忘れて\n踊りたい"},
											{"考試の勉強は難しい", "小さい頃は村で\n天才だと呼ばれた", "そう、もう一度\n始めるんだ！"},
											{"一頃は歌手の\n夢見てた", "いつか10階の\nビルを建ちたい！", "成功した僕の姿って\nワクワクするなぁ"},
											{"塾は行きたくない", "たまには友達と\n遊びたい", "宿題が多すぎる"},
											{"私も昔は\nすごかったんだよ", "よし！\n今日も頑張ろう！", "ら～ららら\nらら～らら~♬"},
											{"昔はみんな\n俺を羨ましがった", "小さい頃はすべてが\n自分のものだと思った", "この感じ\n本当、久しぶりだなぁ"},
											{"皆さん！\nやめてください！", "公共の場所で\n踊ってはいけません～", "俺が踊ってることを\n秘密にしてください～！"},
											{"格安の\n出物です", "交通、学区がいい所が\n高くなる", "高くなるのは\n理由がある"},
											{"こんなに楽しいのは\n初めてだ", "ダイエットやらなきゃ", "みんな私の魅力に\n引き込まれるだろう"},
											{"やっ！やっ！テーコン！", "健康にはテコンドーが\n最高だ～", "おりゃぁぁ！\nやっ！やっ！"},
											{"しゅっ！これは口から\n出す音じゃない", "しゅしゅしゅっ！\nしゅっしゅっ！", "ダイエットは\nボクシングが最高だぞ"},
											{"カップラーメンに\nおにぎり♬", "社長の気に入ったら\nバイトは易くなる", "バナナジュース\nコーヒー牛乳♬"},
											{"今日の中に配送\n終わらせよ", "この箱の中には\n幸せが入ってる", "一日でも遅くなったら\nお客さんはイライラ"},
											{"カット！\nこれは撮らないで！", "こんなに踊ってる\n自分が情けない", "いつか最高の\nレポーターになる"},
											{"人はいつでも\n物柔らかく～", "牛の笑い声は？\nウッシッシ～", "わしがこんなに\nすばやかったとは"},
											{"私にはギターのみ～\n明日は晴れるだろう♬", "私の歌を聴いて♬\n楽しくなるよ", "ワァ～ウォオ～♬\nイェイ～オォオ～♬"},
											{"もうすぐテレビから\n俺を見られるはずさ", "練習はいいのに\nステージは怖いな", "いつかきっとやれる\nみんなの前で踊るんだ"} };

	/// <summary>
	/// This table mirrors the Korean one row for row, so a change to a character's lines belongs in
	/// the same row and column of all four speech tables.
	/// </summary>
	public static readonly string[,] ChineseCharacterSpeeches = {{"这么流汗\n还是第一次", "我曾经朋友也很多\n梦想也很多", "什么都觉得发懒的我\n既然会在街上跳舞"},
											{"什么时候\n才能就业", "其实想在大企业\n就业", "今天都忘掉\n想开心的摇晃"},
											{"考试复习很辛苦", "小时候在村里\n被叫成天才", "没错，从新\n开始就行！"},
											{"我曾经想当\n歌手", "总有一天盖大楼\n十层的！", "我成功的模样\n一想就激动"},
											{"不想去学院", "偶尔想和同学一起\n玩", "作业太多了"},
											{"我也\n曾飞过", "加油加油！\n今天也加油！", "噜噜啦啦~\n噜噜啦啦~♬"},
											{"过去的大家\n我很羡慕", "小时候所有的\n像是我的世界", "这个热情的感觉\n真的好久才感觉啊"},
											{"大家！在这里\n不可以这样！", "公共场所\n不可以跳舞~", "我跳舞的事\n帮我保密~！"},
											{"急卖品\n卖得便宜", "交通,学区好地方\n地涨价", "房价上涨\n都是有理由的"},
											{"这么兴奋还是第一次", "得减肥", "大家我的魅力\n会深陷其中吧"},
											{"呀！呀！跆-拳！", "健康方面跆拳道\n是第一~", "恩啦擦擦！\n咿呀！咿呀！"},
											{"咻咻！这不是从嘴里\n出来的声音", "咻咻秀！秀秀\n咻秀！咻秀！", "减肥呢\n拳击是最棒的"},
											{"碗面加三角饭团♬", "偷走老板村的话\n兼职简直就是小菜一碟", "香蕉牛奶\n咖啡牛奶♬"},
											{"今天之内得运过去", "这个箱子里\n装着幸福", "晚了一天\n客户也会坐立不安"},
											{"卡卡！这个别照！", "跳这种舞的\n我很不像话", "总有一天会成为最佳\n播音员"},
											{"人总是要\n年轻~", "王倒下的话？\n空~框~", "我曾经\n敏捷"},
											{"拥有的只有吉他~\n明天太阳会升起的♬", "听听看我的歌♬\n兴奋的会跳舞", "喔呜喔呜~ 唔喔唔~♬\n呦呼呦呼~ 哦哦哦~♬"},
											{"没多远了会在TV上\n看到我", "练习的时候挺好的\n舞台上面的话就害怕", "总有一天可以的\n在所有人的面前跳舞"} };

	public static readonly string[,] EnglishCharacterSpeeches = {{"It's the first time\nI've sweated like this", "I once had a lot of\nfriends and dreams.", "I, who was annoyed with everything\ndance on the road!"},
											{"When\ncan I get a job?", "Actually, I wanted to get a job\nat a big company.", "I want to forget all\nand rock today."},
											{"It's hard to study for the exam.", "When I was a kid, my neighborhood\ncalled me genius.", "Yes, I'll start\nagain!"},
											{"I once dreamed of\na singer", "Someday I will build a\n10-story building!", "Just thinking about\nmy success makes me excited"},
											{"I hate going to academy", "Sometimes I want to play\nwith my friends", "There are too many homework"},
											{"I have made a name\nfor myself", "Way to go!\n today, cheer up!", "Looloolala ~ \nLooloolala ~ ♬"},
											{"Everyone was once\nenvious of me", "When I was a kid, everything\nwas like my world.", "It's been a while\nsince I felt so hot."},
											{"Everyone!You can't\ndo this here!", "Don't dance\nin public.", "Please keep it secret\nthat I'm dancing!"},
											{"An urgent sale\nis going cheap.", "Good traffic, school districts\nkeep land prices high", "House prices are rising\nfor a reason"},
											{"This is the first time I've been so excited.", "I have to go on a diet", "Everyone's gonna fall\nfor my charm."},
											{"Yap! Yap!\nTae-kwon!", "Taekwondo is the best\nfor health~", "Eulachacha!\nYap! Yap!"},
											{"Shyukshyuk! This is not a sound\ncoming out of the mouth", "Shyushyushyuk! shyukshyuk!\nShyushyuk! Shyushyuk!", "Boxing is the best\non a diet"},
											{"Triangular Gimbap\nwith cup ramen♬", "If I steal the boss's heart,\nthe part time job is a piece of cake", "Banana milk\nCoffee milk ♬"},
											{"I have to\nsend it today", "This paper box\ncontains happiness", "Customers are on the\njig just one day later"},
											{"Cut cut!\nDon't take this!", "I am pathetic for myself\nthat I'm dancing like this", "Someday I'll be\nthe bestreporter"},
											{"People always\nhave to be gentle ~", "What if the king falls?\nKing~ Kong~", "Was I so\nagile?"},
											{"All I have is a guitar~\n The sun comes up tomorrow♬", "Listen to my song♬\nYou're gonna dance with joy", "Wouwou~Uwoeo♬\nYuhuyuhu~Oh oh oh~♬"},
											{"Soon you'll see\nme on TV", "It's good for practice but\nI'm afraid of the stage", "I'll make it someday\nI'm gonna dance in front of everyone"} };

	/// <summary>
	/// Ascending values from 10,000 to 100,000,000,000. Entries 14 and 15 are float products, 1F
	/// times 10,000,000,000 and 2F times that; both are exact in float before widening to double.
	/// Literals from 4000000000 up exceed int but convert to double without loss.
	/// </summary>
	public static readonly double[] PriceTiers = {10000,50000,100000,500000,1000000,5000000,10000000,50000000,100000000,1000000000,2000000000,3000000000,4000000000,5000000000,1F * 10000000000,2F * 10000000000,30000000000,100000000000};

	/// <summary>
	/// Eighteen ascending whole numbers from 10 to 1,000,000, written as float literals and
	/// products; all are small enough to be exact in float before widening to double.
	/// </summary>
	public static readonly double[] SmallPriceTiers = {10F, 50F, 100F, 500F, 1000F, 2000F, 3000F, 4000F, 5000F, 10000F, 20000F, 30000F, 40000F, 50000F, 1F * 100000, 2f*100000, 3F * 100000, 1f * 1000000};

	/// <summary>
	/// Values run from 0.05 to 0.9 in steps of 0.05, so entry i is 0.05 times (i + 1): index 0 is
	/// 0.05 and index 17 is 0.9. As double literals, values such as 0.15 are the nearest binary
	/// doubles, not exact decimals.
	/// </summary>
	public static readonly double[] PercentTiers = {0.05,0.1,0.15,0.2,0.25,0.3,0.35,0.4,0.45,0.5,0.55,0.6,0.65,0.7,0.75,0.8,0.85,0.9};

	/// <summary>
	/// Values run from 0.01 to 0.18 in steps of 0.01, so entry i is 0.01 times (i + 1): index 0 is
	/// 0.01 and index 17 is 0.18.
	/// </summary>
	public static readonly double[] SmallPercentTiers = {0.01,0.02,0.03,0.04,0.05,0.06,0.07,0.08,0.09,0.1,0.11,0.12,0.13,0.14,0.15,0.16,0.17,0.18};

	public static readonly string[] ShowLabels = {"보이기", "見せる", "给看", "Show"};

	public static readonly string[] HideLabels = {"숨기기", "かくす", "隐藏", "Hide"};

	public static readonly string[] CostLabels = { "비용", "費用", "费用", "Cost" };

	/// <summary>
	/// Each entry ends with a colon and a space, which separates a value appended after it; the
	/// Chinese entry also starts with a space.
	/// </summary>
	public static readonly string[] ClickBuffLabels = { "클릭 버프 : ", "クリックアップ : ", " 点击斗篷 : ", "Click buff : " };

	/// <summary>
	/// Each entry starts with a percent sign, so it reads right only directly after a number: 5
	/// followed by the English entry gives "5% / Buff per second : ".
	/// </summary>
	public static readonly string[] BuffPerSecondLabels = { "% / 초당 버프 : ", "% / 秒アップ : ", "% / 妙算斗篷 : ", "% / Buff per second : " };

	public static readonly string[] AlbaLockedLabels = { " 알바 잠김\n", " バイトロック\n", " 兼职 锁住\n", "Moonlight locked\n" };

	/// <summary>
	/// The parenthesis opened here is closed only by LevelRequirementLabels, whose level of 10 is
	/// fixed inside the text in all four languages.
	/// </summary>
	public static readonly string[] ConditionLabels = { "(조건:", "(条件:", "(条件:", "(Condition" };

	public static readonly string[] LevelRequirementLabels = { " 10레벨)", " 10レベル)", "10等级)", " 10Lv)" };
}
