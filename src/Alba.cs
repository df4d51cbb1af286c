/*
 * Represents one dance character whose name, price, income and buffs are looked up by the index
 * parsed from its GameObject name, then scaled by its level. Init must run first: it loads the
 * base data, rebuilds the price by replaying every level step, restores the saved position and
 * shows or hides the object. LevelUp then charges the current price, recomputes income and buffs,
 * and raises the price for the next level. While position editing is on, dragging moves the
 * character inside a fixed rectangle and draws it in front. While the object is active, a
 * coroutine shows a speech bubble every 10 to 14 seconds.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.EventSystems;
using UnityEngine;
using System.Collections;

public class Alba : MonoBehaviour, IDragHandler
{
	[HideInInspector]
	public ObscuredDouble currentCashPerSeconds = 0;
	
	
	public string albaName;
	public ObscuredInt level;
    public ObscuredDouble startCost;
    public ObscuredDouble currentCost;
	
    public ObscuredDouble startCashPerSeconds;
    public ObscuredDouble startTabBuff = 0;
    public ObscuredDouble currentTabBuff = 0;
	
    public ObscuredDouble startSecondsBuff = 0;
    public ObscuredDouble currentSecondsBuff = 0;


    Vector2 firstPosition;
    public Vector2 currentPosition;

    public Animator m_Animator;
    int index;


    string lastDialog;

    bool inShow = false;
	
    public int spriteOrder;
	
    public bool isHide;

    IEnumerator dialogRoutine;

    public void Init()
    {
        SetAlbaData(System.Convert.ToInt32(gameObject.name));

        // Captured before the saved position is applied, so ResetPosition can return to the
        // scene-placed spot.
        firstPosition = transform.localPosition;

        currentCost = startCost;

        // Compounding replays the price history. Start 100 at level 2 gives round(100×1.015)=102,
        // then round(102×1.015²)=105.
        for (int i = 1; i <= level; i++)
        {
            CalculateCurrentCost(i);
        }

        if (level <= 0)      // 초기값 레벨이 0 이하일때
            currentPosition = firstPosition;

        transform.localPosition = currentPosition;
        

        CalculateCurrentCashPerSeconds();
        SetCurrentBuff();
        

        if (level <= 0)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
            CartoonMgr.Instance.isUnlockCartoonArr[0][System.Convert.ToInt32(gameObject.name)] = true;

            Hide(isHide);
        }

        m_Animator = GetComponent<Animator>();

        index = int.Parse(gameObject.name);

    }
    private void SetAlbaData(int INDEX)
    {
        albaName = DanceCharacters.CharacterJobs[Localization.CurrentLanguageIndex, INDEX];
        startCost = DanceCharacters.PriceTiers[INDEX];
        startCashPerSeconds = DanceCharacters.SmallPriceTiers[INDEX];
        startTabBuff = DanceCharacters.PercentTiers[INDEX];
        startSecondsBuff = DanceCharacters.SmallPercentTiers[INDEX];
    }
    public void CalculateCurrentCashPerSeconds()
    {
        if (level > 0)
        {
            currentCashPerSeconds = GetCashPerSeconds(level);
        }
    }
    public void ResetPosition()
    {

        currentPosition = firstPosition;
        transform.localPosition = currentPosition;
    }
    /// <summary>
    /// Order matters: the price is charged before it is raised, and income and buffs use the new
    /// level.
    /// </summary>
    public void LevelUp(){
        // A level-0 character is inactive until its first purchase, so it is activated here.
        if (level == 0)
        {
            gameObject.SetActive(true);
            m_Animator.SetInteger("Dance", DataMgr.Instance.main.Lottery.UsedDanceIds[index]);
        }

        level++;

        CalculateCurrentCashPerSeconds();
		SetCurrentBuff();
		
        DataMgr.Instance.SubtractCash(currentCost);
        DataMgr.Instance.SetCashPerSeconds();
		DataMgr.Instance.SetTotalBuff();

        // Passing the new level compounds the price for the next purchase.
        CalculateCurrentCost(level);

        DataMgr.Instance.main.Items.TotalLevel += 1;

        UIManager.Instance.bottomBar.SetActiveQuestText();
        

    }

    public void CalculateCurrentCost(int level)
    {
        // Rounding at each step means the result can differ slightly from a single closed-form
        // power.
        currentCost = System.Math.Round(currentCost * System.Math.Pow(1.015, level));
    }

    public double GetCashPerSeconds(int level)    //현재 돈 계산
    {
        // Triangular growth: start × L(L+1)/2, rounded up. A start of 10 at level 3 gives
        // 10×4×3×0.5=60.
        return System.Math.Ceiling(startCashPerSeconds * (level + 1) * level * 0.5);

    }

    public void SetCurrentBuff()
    {
        // Below level 20 the current buffs keep the value they already hold.
        if (level >= 20)
        {
            // One multiplier step per five levels from 20: levels 20–24 give 1 and level 25 gives
            // 2.
            int myLevel = (level - 20) / 5 + 1;
            currentTabBuff = myLevel * startTabBuff;
            currentSecondsBuff = myLevel * startSecondsBuff;
        }
    }

    public void Hide(bool hide)
    {
        isHide = hide;
        gameObject.SetActive(!hide);

        if (m_Animator != null)
        {
            m_Animator.SetInteger("Dance", DataMgr.Instance.main.Lottery.UsedDanceIds[index]);
        }
    }

    public void ChangeSpriteOrder()
    {
        spriteOrder = transform.GetSiblingIndex();
    }

    public void ChangeSpriteOrderAsLast()
    {
        transform.SetAsLastSibling();

        for (int i = 0; i < DataMgr.Instance.main.Items.SlotCount; i++)
        {
            DataMgr.Instance.main.Items.Albas[i].ChangeSpriteOrder();
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (UIManager.Instance.bottomBar.changePos.active)
        {
            Vector3 pos = Camera.main.ScreenToWorldPoint(new Vector3(eventData.position.x, eventData.position.y, 0f));

            // Clamped to x in [-300, 300] and y in [-120, 280] in world units.
            if (pos.x < -300f)
                pos.x = -300f;
            else if (pos.x > 300f)
                pos.x = 300f;

            if (pos.y < -120f)
                pos.y = -120f;
            else if (pos.y > 280f)
                pos.y = 280f;

            pos.z = 90f;

            transform.position = pos;
            currentPosition = pos;

            // Skips re-sorting when this character already holds the last sibling slot.
            if (spriteOrder != DataMgr.Instance.main.Items.SlotCount - 1)
            {
                ChangeSpriteOrderAsLast();
            }
        }
    }

    void OnEnable()
    {
        dialogRoutine = ShowDialog();
        StartCoroutine(dialogRoutine);
    }

    void OnDisable()
    {
        StopCoroutine(dialogRoutine);
    }

    IEnumerator ShowDialog()
    {
        // The integer overload of Random.Range excludes the maximum, so the wait is 10 to 14
        // seconds.
        int waitSeconds = Random.Range(10, 15);
        yield return new WaitForSeconds(waitSeconds);

        SetDialog();
        // Each pass starts a fresh coroutine instead of looping.
        StartCoroutine(ShowDialog());
    }

    public void OnPointerDown(BaseEventData eventData)
    {
        SetDialog();
    }

    void SetDialog()
    {
        // This guard blocks another bubble until SetDialogFalse runs four seconds later.
        if (!inShow)
        {
            inShow = true;
            // Offsets the bubble upward by 256 units scaled by the character's vertical scale.
            UIManager.Instance.sceneMain.characterDialog.ShowAlbaDialog(System.Convert.ToInt32(gameObject.name), transform.position + new Vector3(0f, transform.localScale.y * 256f, 0f));
            Invoke("SetDialogFalse", 4f);
        }
    }

    void SetDialogFalse()
    {
        inShow = false;
    }

}
