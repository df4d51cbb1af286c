/*
 * Holds story book content: eleven stories, each with a title in StoryTitles, a dialogue in
 * StoryDialogues and a slot in StoryTexts, all addressed by the same story index. Both grids are
 * indexed first by language row, in Korean, Japanese, Chinese and English order, and then by story
 * column. StoryCount records the shared count of eleven. None of these fields is readonly, so any
 * code can replace a table or change the count without the others following.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has only static data plus an empty public constructor, so an instance carries no state of its
/// own and every read goes through the static fields.
/// </summary>
public class StoryBookData
{
    /// <summary>
    /// Constructing an instance does nothing. The static tables are initialized once, before the
    /// type's static members are first used, whether or not an instance is ever created.
    /// </summary>
    public StoryBookData() { }

    /// <summary>
    /// Each row has eleven titles, and column k names the dialogue in column k of StoryDialogues,
    /// so both grids must keep the same column order. Title text is not unique within a row: in the
    /// Japanese and Chinese rows, columns 0 and 1 carry the same title, so a story must be found by
    /// index rather than by matching its title. For example, StoryTitles[3, 6] is "Prince and
    /// beggar", and StoryDialogues[3, 6] is that story's English dialogue.
    /// </summary>
    public static string[,] StoryTitles = new string[,] {
        {"백살공주", "뱃살공주", "신발렐라", "이상한나라의엘리스", "눈의 여왕", "노인과 바다", "왕자와 거지", "대지", "전쟁과 평화", "바람과 함께 사라지다", "오만과 편견"} ,
        {"白雪姫", "白雪姫", "シューズデレラ", "不思議の国のアリス", "雪の女王", "老人と海", "王子と乞食", "大地", "戦争と平和", "風と共に去りぬ", "ごまんと偏見" },
        {"白雪公主", "白雪公主", "灰姑娘", "不可思议的国家爱丽丝", "雪的女王", "老人和海", "王子和乞丐", "大智", "战争和平华", "和风一起消失", "傲慢和偏见" },
        {"Hundred-year-old princess", "Princess with a potbelly", "Shoesrella", "Ellis in a country with bad teeth", "Eye queen", "The Old Man and the Take", "Prince and beggar",  "Dae-ji", "War and peace", "Gone with the wind", "Pride and prejudice"}
    };

    /// <summary>
    /// Each entry is one complete dialogue, built by joining literal pieces with +, with \n between
    /// spoken lines and the speaker in square brackets at the start of a line. The // markers give
    /// each story's Korean title and repeat in every language block to show the column. Rows are
    /// not line-for-line translations: for column 0 the Korean entry has three lines, the Japanese
    /// and Chinese five, and the English four, so a layout cannot assume one line count per story.
    /// Some speaker tags have no colon after them, so splitting on "]: " would miss those speakers.
    /// </summary>
    public static string[,] StoryDialogues = new string[,] {
        {
            //백살공주
            "[마녀]: 아리따운 아가씨~ 이 사과 좀 먹어봐~ 아주 달콤하고 싱싱한 사과란다~\n"
            +"[백살공주]: 초면에 왜 반말? 난 백살인데, 그쪽은 몇살?\n"
            +"[마녀]: 어머! 언니~~!!",
            //뱃살공주
            "[마녀]: 아리따운 아가씨~ 이 사과 좀 먹어봐요~\n"
            +" 아주 달콤하고 싱싱한 사과라우~\n"
            +"[뱃살공주]: 먹고는 싶지만 제 뱃살 좀 보세요.\n"
            +"[마녀]: 헉! 뭘 먹었길래 뱃살이 그렇게 많이..... \n"
            +"[뱃살공주]: 다이어트에 실패해서.... 크흑....",
            //신발렐라
            "[왕의신하]: 자 이 신발 맞는지 확인해봅시다. 자 발을 이쪽으로 주시요.\n"
            +"[신발렐라]: 네, 여기있습니다.\n"
            +"[왕의신하]: 가...갑자기 숨이....... 바...발냄새가.....(콰당!)\n"
            +"[신발렐라]: 헉! 저기요! 이보세요??",
            //이상한나라의 엘리스
            "[토끼]: 앨리스 선생님, 제 이빨 상태 좀 봐주세요.\n"
            +"[엘리스]: 상했어 상했어. 이빨이 모두 상했어!\n"
            +"[토끼]: 그럼 뽑아야 하나요?\n"
            +"[엘리스]: 뽑아야지. 이 나라 동물들은 다 이가 상했어! \n"
            +"계속 이런식이면 모두들 나를 이 상한 나라의 엘리스 라고 부를거야!",
            //눈의 여왕
            "[의사샘]: 자 이건\n"
            +"[숙녀]: 7\n"
            +"[의사샘]: 이건?\n"
            +"[숙녀]: C\n"
            +"[의사샘]: 시력이 3.0 입니다. 당신은 눈의 여왕입니다.\n"
            +"[숙녀]: 호호호~ 이정도는 보통이죠 뭐~ ",
            //노인과 바다
            "[자식]: 아버지 이 돈 받으세요.\n"
            +"[할아버지]: 아유, 뭘 이런걸 다 주니, 괜찮다 나는. \n"
            +"[할머니]: 그냥 다 바다요. \n"
            +"[할아버지]: 그냥 다 바다도 되나 모르겠네~ 허허~\n"
            +"[자식]: 네, 다 바다요 아버지~ ",
            //왕자와 거지
            "[왕자]: 내가 너보다 훨씬 부자야. 난 성과 광활한 땅을 갖고 있어.\n"
            +"[사장거지]: 그거 얼마정도 해?\n"
            +"[왕자]: 돈으로 따지면 10 조는 될걸\n"
            +"[사장거지]: 푼돈이네~ 자꾸 귀찮게 하면 내가 사버린다?\n"
            +"[왕자]: 헉.... ",
            //대지
            "[친구1]: 돼지~ 해봐\n"
            +"[친구2]: 대지~\n"
            +"[친구1]: 아니, 돼~ 지~\n"
            +"[친구2]: 대~ 지~\n"
            +"[친구1]: 으이그! 혀 짧은 발음을 고칠수가 없네~!",
            //전쟁과 평화
            "[부인]: 시간이 몇신데 이제 들어와요? 말해봐요! 왜 늦었는지!!\n"
            +"[남편]: 당신에게 어울리는 금목걸이 파는데 찾느라 늦었어. 자~\n"
            +"[부인]: 여보..... 고마워..... 알라뷰~",
            //바람과 함께 사라지다
            "[아빠]: (뿌우우웅~) ............아...미안....\n"
            +"[엄마]: 아유 냄새~!  애야 창문좀 열어라~\n"
            +"[자식]: 네 엄마 (드르르륵~)\n"
            +"- 바람 휘이이이이잉 -\n"
            +"[엄마]: 휴.... 다행히 냄새가 바람과 함께 사라졌구나.",
            //오만과 편견
            "[부인]: 여보, 이번달 생활비가 부족해요.\n"
            +"[남편]: 걱정마시오. 자 여기~ 오만원! \n"
            +"[부인]: 오만원으로 생활이 나아질거라고 생각하는건 아니겠죠?\n"
            +"그렇게 생각한다면 그건 당신의 편견이에요!"
        },
        {
            //백살공주
            "[白雪姫]: ああ、私のおうじさま～どこにいらっしゃるかしら～\n"
            + "[おじさん]: うむ？呼んだ？\n"
            + "[白雪姫]: いいえ...おじさんじゃなくて、お・う・じ・さまですよ～\n"
            + "[おじいさん]: わし？わしを呼んだか？\n"
            + "[白雪姫]: ......もうやめて(T ^ T)",
            //뱃살공주
            "[魔女]: お嬢さん～このリンゴ食べてみない～？\n"
            + "とてもおいしいんですよ～\n"
            + "[白雪姫]: 食べたいけど...私の体は...\n"
            + "[魔女]: げっ！なんでそんなに太っちゃったの...！！？\n"
            + "[白雪姫]: 森の中はおいしい食べ物が多くて...くっ...",
            //신발렐라
            "[王の臣下]: このシューズが合うか確認しましょう。さぁ、足をこちらへ。\n"
            + "[シューズデレラ]: はい、どうぞ。\n"
            + "[王の臣下]: い...息が...足の臭いが...（ばったり！）\n"
            + "[シューズデレラ]: えっ！もしもし！？",
            
            //이상한나라의엘리스
            "[ウサギ]: アリス先生、こんにちは。ご無沙汰しております。\n"
            + "[アリス]: 今日はなんでこんなに礼儀正しい態度してるの？\n"
            + "また何かの遊び？\n"
            + "[ウサギ]: いいえ、遊びではありません。\n"
            + "むしろ不思議な姿は演技でした。\n"
            + "[アリス]: そんな...！不思議なウサギが正常的って...！\n"
            + "こっちの方が不思議！！",
            //눈의 여왕
            "[妖精１]: 寒い...これはあの城に住む、雪の女王のせいだ！\n"
            + "[妖精２]: みんなで女王を倒して私たちの森を救おう！\n"
            + "‐お城‐\n"
            + "[雪の女王]: 寒い...さ...寒い...寒すぎる...（ハクション！）\n"
            + "[妖精１]: ねぇ、雪の女王も寒いのを感じるの？\n"
            + "[雪の女王]: 当然でしょう！そして今は冬だから寒いんだ！\n"
            + "私のせいじゃない！",
            //노인과 바다
            "[娘]: このお金はお父さんに差し上げます。\n"
            + "[老人]: わしは大丈夫だ。もっといい所に使え。\n"
            + "[娘]: いいえ、お父さんのために集めたお金ですから、どうぞ。\n"
            + "[老人]: ならば可愛い海ちゃんに使え。\n"
            + "[娘]: お父さん...海ちゃんは私ですよ！",
            //왕자와 거지
            "[王子]: 俺がお前よりずっと金持ちだ。\n"
            + "俺はお城と広い土地を持ってる。\n"
            + "[社長ベガー]: それ、いくら？\n"
            + "[王子]: 金では１０兆も超えるぞ！\n"
            + "[社長ベガー]: へぇ～俺が買っちゃおうか？\n"
            + "[王子]: げっ...",
            //대지
            "[友達１]: だいち～言ってみて\n"
            + "[友達２]: たいちぃ～\n"
            + "[友達１]: いや、だ～いち～\n"
            + "[友達２]: た～いちぃ～\n"
            + "[友達１]: 俺の名前は「たいちぃ」じゃない！「だいち」だ！",
            //전쟁과 평화
            "[妻]: 今が何時か分かります？こんなに遅くまで何したんですか！！\n"
            + "[夫]: あなたに似合う金のネックレスを探してたんだ。ほら～\n"
            + "[妻]: あなた...ありがとう...I love you～",
            //바람과 함께 사라지다
            "[お父さん]: （プップッ）......あ...ごめん...\n"
            + "[お母さん]: くさい～！窓を開けてちょうだい～\n"
            + "[娘]: はーい（ガタガタ～）\n"
            + "‐風（ピューピュー）－\n"
            + "[お母さん]: 早く風と共に去れ～",
            //오만과 편견
            "[妻]: あなた、今月の月給はありませんか。\n"
            + "[夫]: 当然あるぞ。さぁ～５万円！\n"
            + "[妻]: ５万円？これでいいと思いますか？\n"
            + "そう思ったら偏見ですよ！"
        },
        {
            //백살공주
            "[魔女]:美丽小姐~尝尝这个苹果~\n"
            + "非常甜蜜新鲜的苹果~\n"
            + "[白煞公主]:初次见面为什么说话?\n"
            + "我一百岁，你几岁？\n"
            + "[魔女]:哎呀! 姐姐 ~~！！",
            
            //뱃살공주
            "[魔女]:漂亮小姐~尝尝这个苹果~\n"
            + "非常甜蜜新鲜的苹果~\n"
            + "[肚腩公主]:我想吃点,但看看我的肚子。\n"
            + "[魔女]:喂!\n"
            + "你吃了什么肚子会那么肥....\n"
            + "[肚腩公主]:减肥失败了......呜呜...",
            //신발렐라
            "[王义臣下]:来,确认一下这双鞋是否合适。 请把脚伸过来。\n"
            + "[鞋雷拉]:是的,在这里。\n"
            + "[王义臣下]:走...突然呼吸......吧......脚的气息......(咣当!）\n"
            + "[鞋雷拉]:喂! 喂？？",
            
            //이상한나라의 엘리스
            "[兔子]:爱丽丝老师,请照顾一下我的牙齿状况。\n"
            + "[ELIS]:坏了,坏了。\n"
            + "牙齿全坏了！\n"
            + "[兔子]:那得拔掉吗?\n"
            + "[爱丽丝]:得拔掉。 这个国家的动物都 牙坏了!\n"
            + "如果继续这样下去,大家都会叫我这个不可思议的的国家的爱丽丝!",
            //눈의 여왕
            "[医生]:额 这个\n"
            + "[淑女]: 7\n"
            + "[医生腺:这个?\n"
            + "[淑女]: C\n"
            + "[医生腺]:视力3.0。 你是雪之女王。\n"
            + "[淑女]:呵呵呵~这种的一般嘛~",
            //노인과 바다
            "[子女]:爸爸,请收这笔钱。\n"
            + "[爷爷]:哎哟,什么这些东西都给,没关系,我。\n"
            + "[奶奶]:就是全部都是海。 \n"
            + "[爷爷]:不知道就这样都变成大海了 ~呵呵~\n"
            + "[子女]:是的,都是海,爸爸 ~",
            //왕자와 거지
            "[王子]:我比你富多了。 我有一片城堡和广阔的土地。\n"
            + "[社长居志]:这个大概多少钱?\n"
            + "[王子]:如果用钱来计算的话应该有10万亿吧\n"
            + "[社长居志]:零钱啊 ~老是烦我,我就买了?\n"
            + "[王子]:额......",
            //대지
            "[朋友1]:猪~试试看\n"
            + "[朋友2]:大智~\n"
            + "[朋友1]:不,行啦~~\n"
            + "[朋友2]:大~智~\n"
            + "[朋友1]:哎哟！你那个多舌头发音治不了呢~！",
            //전쟁과 평화
            "[夫人]:时间是几点了,现在进来了吗? 说说看! 为什么迟到!!\n"
            + "[丈夫]:找一条适合你的金项链,找着晚了,来~\n"
            + "[夫人]:亲爱的...谢谢...我爱你~",
            //바람과 함께 사라지다
            "[爸爸]:(呜呜呜呜呜~) .....啊...对不起..\n"
            + "[妈妈]:哎哟 味儿~!\n"
            + "孩子开窗户吧~\n"
            + "[子女]:好 妈妈(滴答滴答~)\n"
            + "- 吹风-\n"
            + "[妈妈]: 咻......好在气味随风消失了",
            //오만과 편견
            "[夫人]:老婆,这个月生活费不够。\n"
            + "[丈夫]:别担心。 来这儿 ~5万元!\n"
            + "[夫人]:你不会认为只要5万元生活就会好起来吧?\n"
            + "那样想的话, 那是你的偏见!"
        },
        {
            //백살공주
            "[Witch]: Beautiful girl ~ please try this apple ~ \n"
            + "It's a very sweet and fresh apple~\n"
            + "[Hundred-year-old princess]: Why do you talk down? I am a hundred years old, how old are you?\n"
            + "[Witch]: Oh! Older sister ~~ !!",
            //뱃살공주
            "[Witch]: Beautiful girl~ please try this apple~\n"
            + "It's very sweet and fresh apple~\n"
            + "[Princess with a potbelly]: I'd love to, but look at my potbelly.\n"
            + "[Witch]: Huck! What made your belly so fat... \n"
            + "[Princess with a potbelly]: I failed in diet.... Keuheuk...",
            //신발렐라
            "[King's servant]: Now let's see if this is the right shoes. Now, give me your feet over here.\n"
            + "[Shoesrella]: Yes, here it is.\n"
            + "[King's servant]: Su ... suddenly breathe ....... foo ... foot odor ..... (Quadang!) \n" 
            + "[Shoesrella]: Huck! excuse me! Look??",
            //이상한나라의 엘리스
            "[Rabbit]: Miss. Alice, look at my teeth.\n"
            + "[Ellis]: It's gone. It's gone. Your teeth are all damaged! \n"
            + "[Rabbit]: So do I have to pull it out?\n"
            + "[ELLIS]: You have to pull.The animals in this country all have bad teeth! \n"
            + "This way, everyone will call me Ellis in a country with bad teeth!",
            //눈의 여왕
            "[Doctor] Now what about this\n"
            + "[Lady]: 7\n"
            + "[Doctor]: What about this?\n"
            + "[Lady]: C\n"
            + "[Doctor]: Your eyesight is 3.0. You are the eye queen.\n"
            + "[Lady] Hoho-ho, this is normal. Well~", 
            //노인과 바다
            "[Child]: Dad, take this money.\n"
            + "[Grandpa]: Oh, you shouldn't give me all these things, I'm fine. \n"
            + "[Grandma]: Just take it all. \n"
            + "[Grandpa]: I don't know if I can take it all ~ haha~\n"
            + "[Child] Yes, take it all, dad.", 
            //왕자와 거지
            "[Prince]: I'm much richer than you. I have a castle and a vast land.\n"
            + "[Boss beggar] How much is it?\n"
            + "[Prince]: Ten trillion won by money\n"
            + "[Boss beggar] That's a penny~ if you keep bothering me, I'll buy it?\n"
            + "[ Prince]: Huck....",
            //대지
            "[Friend 1]: Dwae-ji~ do it \n"
            + "[Friend 2]: Dae-ji~\n"
            + "[Friends 1]: No, Dwae~ji~ \n"
            + "[Friend 2]: Dae~ji~\n"
            + "[Friend 1]: Jeez! You can't fix your lisp!",
            //전쟁과 평화
            "[Wife]: Why are you coming in now? Tell me why you're late!!\n"
            + "[Husband]: I'm late to get back a gold necklace that suits you. Now~ \n"
            + "[Wife]: Honey ..... Thank you ..... Allaview~",
            //바람과 함께 사라지다
            "[Dad]: (Prrrt!)) ..........Oh...sorry \n"
            + "[Mom]: Goodness smell! Open the window, dear.\n"
            + "[Child] Yes, mom(Deureureureuk)\n"
            + "- Windy Hwiiiiiing - \n"
            + "[Mom]: Phew.... Luckily, the smell went away with the wind.", 
            //오만과 편견
            "[Wife] Honey, I'm short of living expenses this month.\n"
            + "[Husband] Don't worry. Here it is  ~ 50,000 won! \n"
            + "[Wife] You don't think living in 50,000 won will improve, right?\nIf you think so, it's your prejudice!"
        }
    };

    /// <summary>
    /// Holds one string per story, eleven in all, matching the column count of the two grids. Each
    /// slot starts as an empty string rather than null, so reading a slot before anything assigns
    /// it gives empty text instead of a null reference. It is a plain one-dimensional array with no
    /// language row, unlike the two grids above.
    /// </summary>
    public static string[] StoryTexts = new string[] {
        "","","","","","","","","","",""
    };
    
    /// <summary>
    /// Matches StoryTitles.GetLength(1), StoryDialogues.GetLength(1) and StoryTexts.Length, which
    /// are all eleven. Because it is a separate, non-readonly field, adding a story means extending
    /// every table and raising this value together. A loop from 0 to StoryCount over a table left
    /// shorter would throw IndexOutOfRangeException.
    /// </summary>
    public static int StoryCount = 11;


}
