using UnityEngine;
using UnityEngine.UI;

public class DebugBtn : MonoBehaviour
{
    /// <summary>
    /// Listeners are bound by position in this array: elements 0 through 6 each get a fixed cash
    /// amount, and any elements past index 6 get no listener.
    /// </summary>
    [SerializeField]
    Button[] buttonArr;


    void Start()
    {
        // Element 0 adds 10^12 and element 1 adds 10^14; from there each button adds ten times the
        // previous one, up to 10^19 at element 6.
        for (int i = 0; i < buttonArr.Length; i++)
        {
            int index = i;

            switch (index)
            {
                case 0:
                    buttonArr[index].onClick.AddListener(() => DataMgr.Instance.AddCash(1000000000000));
                    break;
                case 1:
                    buttonArr[index].onClick.AddListener(() => DataMgr.Instance.AddCash(100000000000000));
                    break;
                case 2:
                    buttonArr[index].onClick.AddListener(() => DataMgr.Instance.AddCash(1000000000000000));
                    break;
                case 3:
                    buttonArr[index].onClick.AddListener(() => DataMgr.Instance.AddCash(10000000000000000));
                    break;
                case 4:
                    buttonArr[index].onClick.AddListener(() => DataMgr.Instance.AddCash(100000000000000000));
                    break;
                case 5:
                    buttonArr[index].onClick.AddListener(() => DataMgr.Instance.AddCash(1000000000000000000));
                    break;
                case 6:
                    buttonArr[index].onClick.AddListener(() => DataMgr.Instance.AddCash(10000000000000000000));
                    break;
            }
        }
    }


    /// <summary>
    /// Nothing in this class attaches this method to a button, so it runs only if something outside
    /// the class, such as an inspector OnClick, calls it.
    /// </summary>
    public void onClickeReset()
    {
        DataMgr.Instance.ResetAll();
    }

    /// <summary>
    /// Adds 10^18, the same amount that element 5 of buttonArr adds.
    /// </summary>
    public void AddCash100gyung()
    {
        DataMgr.Instance.AddCash(1000000000000000000);
    }

    /// <summary>
    /// Adds 10^8, far below the smallest amount bound in Start.
    /// </summary>
    public void AddCash1Uk()
    {
        DataMgr.Instance.AddCash(100000000);
    }

}
