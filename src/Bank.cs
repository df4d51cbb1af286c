using UnityEngine;
using UnityEngine.UI;

// Token: 0x020004B9 RID: 1209
public class Bank : MonoBehaviour
{
	// Token: 0x06001E17 RID: 7703 RVA: 0x000A2E58 File Offset: 0x000A1258
	public void Init(int v)
	{
		// v must be 0 to 4 and the language index 0 to 3, or this throws.
		this.depositName = this.names[Localization.CurrentLanguageIndex, v];
		// Each tier costs ten times the last, so v = 2 gives 10,000,000,000.
		this.startCost = Bank.startCosts[v];
		this.image_btn = base.GetComponent<Image>();
		// Throws unless a child named "Text" exists.
		this.txt_depositName = base.transform.Find("Text").GetComponent<Text>();
		this.txt_depositName.text = this.depositName;
		// trueCheck is read only here, so set it before Init; later changes do not retint the
		// button.
		if (this.trueCheck)
		{
			this.image_btn.color = GameConstants.AmberColor;
		}
		else
		{
			this.image_btn.color = GameConstants.PureWhite;
		}
	}

	// Token: 0x040022A8 RID: 8872
	public string depositName;

	// Token: 0x040022A9 RID: 8873
	public double startCost;

	// Token: 0x040022AA RID: 8874
	public bool trueCheck;

	// Token: 0x040022AB RID: 8875
	public Image image_btn;

	// Token: 0x040022AC RID: 8876
	public Text txt_depositName;

	// Token: 0x040022AD RID: 8877
	private static double[] startCosts = new double[]
	{
		100000000.0,
		1000000000.0,
		10000000000.0,
		100000000000.0,
		1000000000000.0
	};

	// Token: 0x040022AE RID: 8878
	private string[,] names = new string[,]
	{
		{
			"1억 저축",
			"10억 저축",
			"100억 저축",
			"1000억 저축",
			"1조 저축"
		},
		{
			"1億を貯金",
			"１０億を貯金",
			"１００億を貯金",
			"１０００憶を貯金",
			"１兆を貯金"
		},
		{
			"1亿 储存",
			"10亿 储存",
			"100亿 储存",
			"1000亿 储存",
			"一万亿储存"
		},
		{
			"100 million is deposited",
			"1 billion is deposited",
			"10 billion is deposited",
			"100 billion is deposited",
			"1 trillion is deposited"
		}
	};
}
