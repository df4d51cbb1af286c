/*
 * Creates one BtnAlba per item slot from this object's children and forwards setup and level-up
 * checks to each; while enabled, it reruns the check whenever DataMgr.CheckButtonPressed fires.
 */
using UnityEngine;

public class SceneMain_Alba : BaseUI
{
    BtnAlba[] btns;

    public override void Init()
    {
        btns = new BtnAlba[DataMgr.Instance.main.Items.SlotCount];

        for (int n = 0; n < DataMgr.Instance.main.Items.SlotCount; n++)
        {
            // Child n becomes slot n's button, so the first SlotCount children must each carry a
            // BtnAlba, in slot order.
            btns[n] = transform.GetChild(n).GetComponent<BtnAlba>();
            btns[n].Init();
        }
    }

    public override void SetText()
    {
        
    }

    public override void SetButton()
    {
        for (int n = 0; n < btns.Length; n++)
        {
            btns[n].SetButton();
        }
    }

    private void OnEnable()
    {
        DataMgr.CheckButtonPressed += CheckButton;
        // Refreshes at once rather than waiting for the next event.
        CheckButton();
    }

    private void OnDisable()
    {
        // Stops a disabled object from receiving further checks.
        DataMgr.CheckButtonPressed -= CheckButton;
    }

    public void CheckButton()
    {
        for (int n = 0; n < btns.Length; n++)
        {
            btns[n].CheckCanLevelUp();
        }
    }
}
