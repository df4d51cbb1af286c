using UnityEngine;
using System.Collections;

public partial class Fish : MonoBehaviour {
  /// <summary>
  /// Coroutine that swims one fish on three round trips between x = -570 and x = 570, stepping once
  /// per 0.02 s wait, then returns it to fishPool.
  /// </summary>
  private IEnumerator CoodMoveExamination() {
    WaitForSeconds IdleWait = new WaitForSeconds(0.02f);
    // Random start delay, drawn once, so fish started on the same frame set off at different
    // times.
    WaitForSeconds RandomWait = new WaitForSeconds(Random.Range(0.0f, 1.0f));

    yield return RandomWait;

    // startPosition holds the per-tick step, not a position, and its y sign is flipped during the
    // swim.
    startPosition = new Vector2(SetMoveSpeedX(), SetMoveSpeedY());
    Vector2 StartPosition = Vector2.zero;

    int Side = Random.Range(0, 2);
    if (Side == 0) {
      StartPosition = new Vector2(-570f, Random.Range(150f, -250f));
      m_RectTransform.anchoredPosition = StartPosition;
    } else {
      StartPosition = new Vector2(570f, Random.Range(150f, -250f));
      m_RectTransform.anchoredPosition = StartPosition;
    }

    // VerticalOffset is never reset between crossings, while the height is reset at each edge.
    float Bound = AdjustMoveYPos();
    float VerticalOffset = 0.0f;

    for (int Step = 0; Step < 3; Step++) {

      if (Side == 0) {
        m_RectTransform.localRotation = Quaternion.Euler(new Vector3(0.0f, 180.0f, 0.0f));

        // The loop stops one step past the edge: with an x step of 5 from -570, it ends at 575
        // after 229 ticks, about 4.6 s.
        while (m_RectTransform.anchoredPosition.x <= 570f) {
          m_RectTransform.anchoredPosition += startPosition;

          VerticalOffset += startPosition.y;
          // Reversing y when drift leaves ±Bound gives a zigzag: with Bound 30 and a y step of 2,
          // the flip comes at offset 32.
          if (VerticalOffset > Bound || VerticalOffset < -Bound) {
            startPosition.y = -startPosition.y;
          }

          yield return IdleWait;
        }

        // Snaps back to the edge at the entry height, which removes the overshoot and drift before
        // the turn.
        m_RectTransform.anchoredPosition = new Vector2(570f, StartPosition.y);

        m_RectTransform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));

        while (m_RectTransform.anchoredPosition.x >= -570f) {
          m_RectTransform.anchoredPosition -= startPosition;

          VerticalOffset += startPosition.y;
          if (VerticalOffset > Bound || VerticalOffset < -Bound) {
            startPosition.y = -startPosition.y;
          }

          yield return IdleWait;
        }

        m_RectTransform.anchoredPosition = new Vector2(-570f, StartPosition.y);
      } else {
        m_RectTransform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));

        while (m_RectTransform.anchoredPosition.x >= -570f) {
          m_RectTransform.anchoredPosition -= startPosition;

          VerticalOffset += startPosition.y;
          if (VerticalOffset > Bound || VerticalOffset < -Bound) {
            startPosition.y = -startPosition.y;
          }

          yield return IdleWait;
        }

        m_RectTransform.anchoredPosition = new Vector2(-570f, StartPosition.y);

        m_RectTransform.localRotation = Quaternion.Euler(new Vector3(0.0f, 180.0f, 0.0f));

        while (m_RectTransform.anchoredPosition.x <= 570f) {
          m_RectTransform.anchoredPosition += startPosition;

          VerticalOffset += startPosition.y;
          if (VerticalOffset > Bound || VerticalOffset < -Bound) {
            startPosition.y = -startPosition.y;
          }

          yield return IdleWait;
        }

        m_RectTransform.anchoredPosition = new Vector2(570f, StartPosition.y);
      }
    }

    // Runs only after all three round trips.
    fishPool.ResetFish(ListIndex);

    yield return null;
  }
}
