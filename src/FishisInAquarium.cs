/*
 * Animates a fish image inside a UI canvas. It picks a random starting point, then keeps swimming
 * toward random x targets while bobbing up and down. Awake works out the fish kind from the
 * GameObject name, and that kind sets the horizontal speed, the vertical speed and how far the
 * fish bobs. The movement runs as a coroutine that takes one step every 0.02 s. Disabling the
 * object stops the coroutine and parks the fish at x 520, while MoveStop only halts it where it
 * is.
 */
using System.Collections;
using UnityEngine;

public class FishisInAquarium : MonoBehaviour
{
    [SerializeField] private RectTransform m_RectTransform;
    /// <summary>
    /// Holds the running coroutine instance so that OnDisable and MoveStop stop exactly the one
    /// OnEnable started.
    /// </summary>
    private IEnumerator enumerator;
    public int FishNumber => m_FishNumber;
    [SerializeField] private string m_FishName;
    [SerializeField] private int m_FishNumber;
    /// <summary>
    /// The members run from 0 to 9 in the same order as the numbers SetName assigns, so the speed
    /// methods compare m_FishNumber with casts of these values.
    /// </summary>
    public enum FishKind
    {
        RedFish,
        YellowFish,
        CommonMola,
        Crab,
        JellyFish,
        Hippocampus,
        Octopus,
        Bluemarlin,
        Shark,
        Whale
    }
    private Vector2 m_MoveSpeed;
    private void OnEnable()
    {
        enumerator = Move();
        StartCoroutine(enumerator);
    }
    private void OnDisable()
    {
        StopCoroutine(enumerator);
        m_RectTransform.anchoredPosition = new Vector2(520.0f, 0.0f);
    }
    public void MoveStop()
    {
        StopCoroutine(enumerator);
    }
    private IEnumerator Move()
    {
        WaitForSeconds waitInterval = new WaitForSeconds(0.02f);
        m_MoveSpeed = new Vector2(SetMoveSpeedX(), SetMoveSpeedY());
        Vector2 position = Vector2.zero;
        // The integer Random.Range excludes its upper bound, so choice is 0 or 1. The start x
        // comes from either [-520,-100] or [0,320], and y from [-300,340].
        int choice = Random.Range(0, 2);
        if (choice == 0)
        {
            position = new Vector2(Random.Range(-520.0f, -100.0f), Random.Range(-300.0f, 340.0f));
            m_RectTransform.anchoredPosition = position;
        }
        else
        {
            position = new Vector2(Random.Range(0.0f, 320.0f), Random.Range(-300.0f, 340.0f));
            m_RectTransform.anchoredPosition = position;
        }
        // maxY limits vertical drift measured from the starting y, not from a screen edge.
        float maxY = AdjustMoveYPos();
        float targetX = Random.Range(-520.0f, 520.0f);
        float currentY = 0.0f;
        // Rotation 0 is used when the target lies to the left, and a 180° turn about y mirrors the
        // image when it lies to the right.
        if (position.x > targetX)
        {
            m_RectTransform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        }
        else
        {
            m_RectTransform.localRotation = Quaternion.Euler(0.0f, 180.0f, 0.0f);
        }
        while (true)
        {
            // A 3-unit window is enough to catch arrival, because the fastest x step (1.2) is
            // smaller than the window and cannot jump past it.
            if (Mathf.Abs(m_RectTransform.anchoredPosition.x - targetX) < 3.0f)
            {
                m_RectTransform.anchoredPosition = new Vector2(targetX, m_RectTransform.anchoredPosition.y);
                position = m_RectTransform.anchoredPosition;
                targetX = Random.Range(-520.0f, 520.0f);
                if (position.x > targetX)
                {
                    m_RectTransform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
                }
                else
                {
                    m_RectTransform.localRotation = Quaternion.Euler(0.0f, 180.0f, 0.0f);
                }
            }
            // This compares against the position saved at the last retarget, not the live x. That
            // works because x only moves toward targetX until the fish snaps to it.
            if (position.x < targetX)
            {
                m_RectTransform.anchoredPosition += new Vector2(m_MoveSpeed.x, 0.0f);
            }
            else
            {
                m_RectTransform.anchoredPosition -= new Vector2(m_MoveSpeed.x, 0.0f);
            }
            m_RectTransform.anchoredPosition += new Vector2(0.0f, m_MoveSpeed.y);
            currentY += m_MoveSpeed.y;
            // For example, with y speed 0.12 and maxY 30, currentY passes 30 after about 251 steps
            // and the sign flips. The fish then oscillates about ±30 units around its start.
            if (currentY > maxY || currentY < -maxY)
            {
                m_MoveSpeed.y = -m_MoveSpeed.y;
            }
            yield return waitInterval;
        }
    }
    private float SetMoveSpeedX()
    {
        // The speeds are units per 0.02 s step, so 0.7 moves the fish about 35 units per second.
        if (m_FishNumber == (int)FishKind.RedFish || m_FishNumber == (int)FishKind.YellowFish)
        {
            return Random.Range(0.6f, 0.8f);
        }
        else if (m_FishNumber == (int)FishKind.Bluemarlin || m_FishNumber == (int)FishKind.Shark)
        {
            return Random.Range(1.0f, 1.2f);
        }
        else
        {
            return Random.Range(0.2f, 0.4f);
        }
    }
    private float SetMoveSpeedY()
    {
        if (m_FishNumber == (int)FishKind.Bluemarlin || m_FishNumber == (int)FishKind.Shark)
        {
            return Random.Range(0.25f, 0.3f);
        }
        else if (m_FishNumber == (int)FishKind.Whale)
        {
            return Random.Range(0.15f, 0.2f);
        }
        else
        {
            return Random.Range(0.1f, 0.15f);
        }
    }
    private void Awake()
    {
        m_RectTransform = GetComponent<RectTransform>();
        SetName();
    }
    private void SetName()
    {
        Renaming();
        // If no name matches, m_FishNumber keeps its serialized value.
        if (m_FishName.Equals("A_RedFish"))
        {
            m_FishNumber = 0;
        }
        else if (m_FishName.Equals("A_YellowFish"))
        {
            m_FishNumber = 1;
        }
        else if (m_FishName.Equals("A_CommonMola"))
        {
            m_FishNumber = 2;
        }
        else if (m_FishName.Equals("A_Crab"))
        {
            m_FishNumber = 3;
        }
        else if (m_FishName.Equals("A_JellyFish"))
        {
            m_FishNumber = 4;
        }
        else if (m_FishName.Equals("A_Hippocampus"))
        {
            m_FishNumber = 5;
        }
        else if (m_FishName.Equals("A_Octopus"))
        {
            m_FishNumber = 6;
        }
        else if (m_FishName.Equals("A_Bluemarlin"))
        {
            m_FishNumber = 7;
        }
        else if (m_FishName.Equals("A_Shark"))
        {
            m_FishNumber = 8;
        }
        else if (m_FishName.Equals("A_Whale"))
        {
            m_FishNumber = 9;
        }
    }
    private void Renaming()
    {
        m_FishName = gameObject.name;
        // Cutting at '(' removes a suffix such as "(Clone)", so an instantiated "A_RedFish(Clone)"
        // still matches "A_RedFish".
        string[] name = m_FishName.Split('(');
        m_FishName = name[0];
    }
    private float AdjustMoveYPos()
    {
        if (m_FishNumber == (int)FishKind.Bluemarlin || m_FishNumber == (int)FishKind.Shark)
        {
            return 10.0f;
        }
        else if (m_FishNumber == (int)FishKind.Whale)
        {
            return 20.0f;
        }
        else
        {
            return 30.0f;
        }
    }
}
