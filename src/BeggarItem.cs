/*
 * Shows one beggar item's name, count and cafe buff points in a UI row, and adds count changes to
 * the cafe's extra points. Init must run first, since it finds the UI elements that AddCount and
 * SetText write to.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class BeggarItem : MonoBehaviour
{
	public string beggarItemName;
	public ObscuredInt count;
	public Image image_icon;
	public Text txt_name;
	public Text txt_count;
	public Text txt_point;

	readonly Color colorActive = new Color(1.0f, 1.0f, 1.0f);
	readonly Color colorDeActive = new Color(0.5f, 0.5f, 0.5f, 0.5f);

	public void AddCount(int cnt)
	{
		// Adds only while count is below 300, so a large cnt can still push it past 300.
		if(count < 300)
		{
			count += cnt;

			// Adds the new total, not cnt: count 5 plus cnt 1 gives 6, and ExtraPoint rises by 6.
			DataMgr.Instance.town.Cafe.ExtraPoint += count;

			if(count != 0)
			{
				image_icon.color = colorActive;
			}

			SetText();
		}
	}

	public void SetText()
	{
		txt_name.text = beggarItemName;
		txt_count.text = count.ToString();
		txt_point.text = "+" + DataMgr.Instance.town.Cafe.GetBuffPoint(count) + "P";
	}

	public void Init(int idx)
	{
		beggarItemName = ItemRange.strDesc[Localization.CurrentLanguageIndex, idx];
		
		// Child objects must have exactly these names.
		image_icon = transform.Find("image_icon").GetComponent<Image>();
		txt_name = transform.Find("txt_name").GetComponent<Text>();
		txt_count = transform.Find("txt_count").GetComponent<Text>();
		txt_point = transform.Find("txt_point").GetComponent<Text>();

		image_icon.sprite = UIManager.Instance.sceneTown.menuArr[0].GetComponent<SceneTown_House>().beggarItemSpriteArr[idx];

		// A zero count dims the icon to half-transparent grey.
		if (count == 0)
		{
			image_icon.color = colorDeActive;
		}
		else
		{
			image_icon.color = colorActive;
		}

		SetText();
	}
}
