/*
 * Hospital scene text: a health prompt, nurse and patient dialogue lines, and three treatment
 * offers. Arrays use collection initializers without "new string[]", which builds the same string
 * arrays. Entries follow the order Korean, Japanese, Simplified Chinese, English.
 */
using UnityEngine;
using UnityEngine.UI;
public class HospitalTexts {
	public static readonly string[] HealthAdvice = { "건강은 미리미리 챙겨야해", "健康はあらかじめチェックしよう", "健康要事先准备好", "You should take care of your health in advance" };
	public static readonly string[] NurseNames = { "간호원", "看護師", "护士员", "nurse" };
    /// <summary>
    /// Same speaker name as the BossBeggarNames arrays elsewhere, but the Korean entry here has no
    /// space.
    /// </summary>
    public static readonly string[] BossBeggarNames = { "사장거지", "社長ベガー", "老板乞丐", "Boss beggar" };
    public static readonly string[] InjectionPrompts = { "엉덩이 내미세요", "お尻に注射打ちます", "拿屁股来", "Push your butt out" };
	public static readonly string[] NeedleReactions = { "헉! 주..주사바늘이 너무 큰거 아닌가요?", "えっ！ち..注射針が大きすぎませんか？", "啊！针..针是不是太大啊？", "Oh! Isn't the needle...too big??" };

	public static readonly string[] TreatmentDoneTexts = { "다 됐습니다!", "終わりました！", "好了！", "It's done!" };
	public static readonly string[] PainReactions = { "아야야..너무아프다...", "ああぁ...痛い...", "呀呀呀..太疼了...", "Ahh...it hurts so much..." };


	/// <summary>
	/// The cost is plain text in each language's currency wording with no conversion between them.
	/// All three treatments show the same 10,000 figure, in red.
	/// </summary>
	public static readonly string[] FluVaccinationInfo = { "감기 예방접종\n비용 : <color=red>1만원</color>", "風邪の予防接種\n費用 : <color=red>１万円</color>", "感冒预防针\n费用 : <color=red>1万元</color>", "Flu vaccination\nCost : <color=red>10,000$</color>" };
	public static readonly string[] OphthalmicInfo = { "안과 진료\n비용 : <color=red>1만원</color>", "眼科の診療\n費用 : <color=red>１万円</color>", "眼科诊疗\n费用 : <color=red>1万元</color>", "<size=27>ophthalmic treatment</size>\nCost : <color=red>10,000$</color>" };
	public static readonly string[] DentalInfo = { "치과 진료\n비용 : <color=red>1만원</color>", "歯科の診療\n費用 : <color=red>１万円</color>", "牙科诊疗\n费用 : <color=red>1万元</color>", "Dental treatment\nCost : <color=red>10,000$</color>" };
}
