/*
 * Sets the sibling EventSystem's drag threshold in pixels from a physical distance in centimetres,
 * using the screen DPI once in Awake.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class DragThreshold : MonoBehaviour
{
    private const float CONVERSION_CONSTANT = 2.54f; // Centimetres per inch.
    [SerializeField]
    private float dragThresholdCM = 0.5f;
    [SerializeField]
    private EventSystem eventSystem;

    private void Awake()
    {
        // This overwrites any reference assigned in the Inspector; with no EventSystem on this
        // object, the threshold stays unchanged.
        eventSystem = GetComponent<EventSystem>();
        if (eventSystem != null)
        {
            // Example: 0.5 cm at 326 dpi gives 163 / 2.54 = 64.17, which the cast truncates to 64
            // pixels; a DPI of 0 gives 0.
            eventSystem.pixelDragThreshold = (int)((dragThresholdCM * Screen.dpi) / CONVERSION_CONSTANT);
        }
    }
}
