/// <summary>
/// Game title and payment-inquiry notice, each indexed Korean, Japanese, Chinese, English.
/// </summary>
public class PaymentNotices {
public static readonly string[] GameTitles =  {"[거지키우기2]", "[ベガーそだち２]","[养乞丐2]","[Beggar life 2]"};

/// <summary>
/// The Korean and Japanese entries end with two newlines, leaving a blank line after the notice;
/// the Chinese and English entries do not.
/// </summary>
public static readonly string[] PaymentInquiryNotices =  {"‐ 아이템 구매 및 취소 등 결제 관련 문의는 반드시 '결제하신 주문번호'를 적어서 문의주세요.\n- '주문번호'는 결제하신 구글계정의 메일(G메일)에서 확인하실 수 있습니다.\n\n",
	"‐アイテムの購入や購入キャンセルのような決済にかかるお問い合わせは必ず「注文番号」を書いてください。\n‐「注文番号」はお支払ったGoogleアカウントのメール（Gmail）で確認できます。\n\n",
	"‐ 物品购买或取消等结账关联的问题一定要 把‘结账的订单号码’写下来\n‐ ‘结账的订单号码’是结账以后google邮件里可确认",
	"‐ If you have any inquiries regarding payment, such as purchase and cancellation of items, please write down 'the order number paid'\n‐ You can check your 'Order Number' in the Google Account e-mail you paid(Gmail)"};
}
