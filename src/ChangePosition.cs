/*
 * Shows a panel for repositioning characters, blocking game input while it is open and restoring
 * input and the previous menu state when it closes. Init must run before the other methods because
 * it looks up the panel and buttons that they use. SetButton wires the complete button to close
 * the panel and the reset button to ResetPosition.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangePosition : MonoBehaviour
{
    private Button completeButton;
    private Button resetButton;
    public Transform panel;
    public bool active;
    /// <summary>
    /// Saved when the panel opens so that closing it restores the earlier input-block value instead
    /// of forcing it off.
    /// </summary>
    private bool prevBlockInput;

    public void Init()
    {
        panel = transform.Find("panel");
        completeButton = panel.Find("btn_complete").GetComponent<Button>();
        resetButton = panel.Find("btn_reset").GetComponent<Button>();

        panel.gameObject.SetActive(false);
    }


    public void SetActiveTrue()
    {
        // This guard stops a second call from overwriting prevBlockInput with the already-blocked
        // true value.
        if(!active)
        {
            UIManager.Instance.ChangeMenuState(ScreenId2.changePos);

            active = true;
            prevBlockInput = InputMgr.Instance.blockInput;
            InputMgr.Instance.blockInput = true;
            
            panel.gameObject.SetActive(true);
        }
    }

    public void SetActiveFalse()
    {
        active = false;
        InputMgr.Instance.blockInput = prevBlockInput;
        
        panel.gameObject.SetActive(false);
    }

    public void SetButton()
    {
        completeButton.onClick.AddListener(() => {
            SetActiveFalse();
            UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
        });

        resetButton.onClick.AddListener(() => {
            ResetPosition();
        });
    }

    public void ResetPosition()
    {
        DataMgr.Instance.main.Progress.Character.ResetPosition();
        for (int i = 0; i < DataMgr.Instance.main.Items.SlotCount; i++)
        {
            DataMgr.Instance.main.Items.Albas[i].ResetPosition();
            // Child order follows the slot index, so slot 0 becomes the first sibling.
            DataMgr.Instance.main.Items.Albas[i].transform.SetSiblingIndex(i);
            DataMgr.Instance.main.Items.Albas[i].ChangeSpriteOrder();
        }
        UIManager.Instance.sceneMain.kids.ResetPosition();
    }
}
