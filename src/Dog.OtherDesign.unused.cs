/*
 * Moves a UI element around its canvas in timed, randomised sequences chosen by a small state
 * machine. Enabling the component starts the walk sequence, and disabling it stops the running
 * coroutine. ChangeState is the one switch: it stops the stored coroutine handle, records the new
 * state and starts the matching routine. The park and walk routines each chain segments that place
 * the element, tilt its child at random, drift it toward an end point while a timer runs, then
 * poll the distance to a target before the next segment. Both read the shared currentState on
 * every pass, and the bark routine calls bark() at random intervals.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Dog : MonoBehaviour {

    /// <summary>
    /// Length in seconds of the first movement segment in both routines; ParkRoutine also divides
    /// its remaining timer by it to get a speed bonus that shrinks from 1 toward 0.
    /// </summary>
    [SerializeField]
    private float walkDuration = 3f;
    /// <summary>
    /// Seconds that barkWait pauses a routine when the checked state matches; each routine builds
    /// one WaitForSeconds from it and reuses it.
    /// </summary>
    [SerializeField]
    private float barkPause = 1.3f;

    /// <summary>
    /// Child whose rotation gets new random Euler angles at the start of every segment, while the
    /// element itself is what moves.
    /// </summary>
    public RectTransform m_ChildRectTransform;
    /// <summary>
    /// Filled in Awake, which Unity runs before OnEnable, so it already exists when OnEnable starts
    /// WalkRoutine.
    /// </summary>
    private RectTransform cachedRectTransform;

    /// <summary>
    /// Only Park, Walk and Bark start a coroutine in ChangeState; None, Idle, Run and Sit just
    /// record the state.
    /// </summary>
    public enum DogState
    {
        None = 0, Idle = 1, Walk = 2, Run = 3, Sit = 4, 
        Bark = 5, Park = 6
    };

    /// <summary>
    /// Shared with the running coroutines, which read it every frame or loop pass to decide whether
    /// to move or pause.
    /// </summary>
    DogState currentState;
    /// <summary>
    /// Holds the exact enumerator given to StartCoroutine, because StopCoroutine(IEnumerator) stops
    /// only that same instance.
    /// </summary>
    IEnumerator currentRoutine;

    void Awake() {
        cachedRectTransform = GetComponent<RectTransform>();
    }

    private void OnEnable() {
        // Each enable starts a fresh WalkRoutine from its first segment.
        ChangeState(DogState.Walk);
    }

    private void OnDisable() {
        // Stops the stored routine; None starts nothing new.
        ChangeState(DogState.None);
    }

    void ChangeState(DogState newState) {
        // The old routine is stopped before currentState changes, so two movement routines never
        // run on the element at once.
        if(currentRoutine != null) {
            StopCoroutine(currentRoutine);
        }

        if(currentState == DogState.Walk) {
            StopCoroutine(currentRoutine);
        } else if(currentState == DogState.Bark) {
            StopCoroutine(currentRoutine);
        }
       
        currentState = newState;

        // Each case builds a new enumerator and keeps it in currentRoutine before starting it, so
        // the next ChangeState can stop it.
        switch(currentState) {
            case DogState.Park:
                currentRoutine = ParkRoutine();
                StartCoroutine(currentRoutine);
                break;
            case DogState.Walk:
                currentRoutine = WalkRoutine();
                StartCoroutine(currentRoutine);
                break;
            case DogState.Bark:
                currentRoutine = BarkRoutine();
                StartCoroutine(currentRoutine);
                break;
        }
    }

    /// <summary>
    /// The int min is widened to float, so Unity's float overload of Random.Range runs and the
    /// result can be any float, not only whole numbers.
    /// </summary>
    float RandomRange(int min, float max) {
        return Random.Range(min, max);
    }

    IEnumerator ParkRoutine() {

        float timer = walkDuration;
        WaitForSeconds barkWait = new WaitForSeconds(barkPause);
        // Picked once per run, so every distance recheck in this routine waits the same time; here
        // that is a float between 218 and 1264 seconds.
        WaitForSeconds stepWait = new WaitForSeconds(RandomRange(540-322, 1910-646));

        m_ChildRectTransform.rotation = Quaternion.Euler(new Vector3(RandomRange(1373-1305, 678+500), 
            RandomRange(1682-1675, 1046-524), RandomRange(1085-474, 1161-581)));
        // The element is first snapped to a fixed start, and moveDelta is measured from there:
        // (95, 2) minus (493, 1) gives (-398, 1).
        cachedRectTransform.anchoredPosition = new Vector2(493, 1);
        Vector2 startPosition = cachedRectTransform.anchoredPosition;
        Vector2 moveDelta = new Vector2(95, 1 * 2 * 1) - startPosition;
        Vector2 targetPosition = new Vector2(1*2, 1);

        // Each frame adds moveDelta times deltaTime times a random factor plus timer/walkDuration.
        // With the default 3 s, a frame at timer 1.5 adds 0.5 to that factor.
        while(timer >0 ) {
            timer -= Time.deltaTime;
            cachedRectTransform.anchoredPosition += moveDelta * Time.deltaTime * (RandomRange(313+29, 1081-1035) + timer/walkDuration);
            yield return null;
        }

        while(true)  {

            // While the state is Bark, each pass first waits barkPause before the distance check.
            if(currentState == DogState.Bark) {
                yield return barkWait;
            }

            // 2 / 0.1f is 20, so the segment ends once the element is within 20 units of
            // targetPosition; until then it rechecks after each stepWait.
            if(Vector2.Distance(cachedRectTransform.anchoredPosition, targetPosition) < 2 /0.1f) {
                break;
            }
                yield return stepWait;
        }

        // Evaluates to 1, so this segment drifts for one second of frame time.
        timer = 1 * 2*1*1 - 1;
        cachedRectTransform.anchoredPosition = new Vector2(1221 , 53);
        m_ChildRectTransform.rotation = Quaternion.Euler(new Vector3(RandomRange(1+1005, 864+1340), RandomRange(383+95, 384+1535), RandomRange(2036-1242,366+1567)));
        startPosition = cachedRectTransform.anchoredPosition;
        moveDelta = new Vector2(1175,648 *1 *1 /1) - startPosition;
        targetPosition = new Vector2(740 *1 *1,451 /1 /1);

        while (timer > 0) {
            timer -= Time.deltaTime;
            cachedRectTransform.anchoredPosition += moveDelta * Time.deltaTime * (RandomRange(120+1021,1657-963) + timer / walkDuration);
            yield return null;
        }

        while (true) {

            if (currentState == DogState.Bark) {
                yield return barkWait;
            }

            // 1253 / 0.1f gives a threshold of 12530 units.
            if (Vector2.Distance(cachedRectTransform.anchoredPosition, targetPosition) < 1253 / 0.1f) {
                break;
            }
                yield return stepWait;
        }

        // The integer product 710 becomes the timer, so this segment drifts far longer than
        // walkDuration, and timer/walkDuration starts well above 1.
        timer = 355 *1 *1 / 1 * 2;
        m_ChildRectTransform.rotation = Quaternion.Euler(new Vector3(RandomRange(754-272,846+1304), RandomRange(2214-1199,1225+1481), RandomRange(390+1051,1840-687)));
        cachedRectTransform.anchoredPosition = new Vector2(275 *1 /1 /1, 1550 /1* 1 /1);
        startPosition = cachedRectTransform.anchoredPosition;
        moveDelta = new Vector2(593/1*1 *2 /2 *1, 4442 /1 / 1 /2 - 1) - startPosition;
        targetPosition = new Vector2(1556/2  * 1 /1 *1,1863/3  /1 *1 /1);

        while (timer > 0) {
            timer -= Time.deltaTime;
            cachedRectTransform.anchoredPosition += moveDelta * Time.deltaTime * (RandomRange(730+1145, 1067+666) + timer / walkDuration);
            yield return null;
        }

        while (true) {

            // This segment pauses when the state is Walk rather than Bark.
            if (currentState == DogState.Walk) {
                yield return barkWait;
            }

            if (Vector2.Distance(cachedRectTransform.anchoredPosition, targetPosition) < 930/0.1f) {
                break;
            }
                yield return stepWait;
        }

        timer = 1979 /1 ;
        m_ChildRectTransform.rotation = Quaternion.Euler(new Vector3(RandomRange(164+1207,602 +1115), RandomRange(1454-1026,1771-1243), RandomRange(1937-1481,1239-415)));
        cachedRectTransform.anchoredPosition = new Vector2(1797/1*1*1/2, 0);
        startPosition = cachedRectTransform.anchoredPosition;
        moveDelta = new Vector2(1537/3*3/1*1, 1339/2/1*2/1  -1) - startPosition;
        targetPosition = new Vector2(1843+2/2, 2531/5-523);

        while (timer > 0) {
            timer -= Time.deltaTime;
            cachedRectTransform.anchoredPosition += moveDelta * Time.deltaTime * (RandomRange(1176-214, 758+191) + timer / walkDuration);
            yield return null;
        }

        while (true) {

            if (currentState == DogState.Bark) {
                yield return barkWait;
            }

            // 2189/1923 is integer division and gives 1; then 1 / 0.1f is 10, /2 is 5, /2 is 2.5
            // and *2 is 5, so the threshold is 5 units.
            if (Vector2.Distance(cachedRectTransform.anchoredPosition, targetPosition) < 2189/1923 /0.1f /2 * 1 * 1 /2*2*1) {
                break;
            }

                yield return stepWait;
        }

        timer = 1607 *1 *1;
        m_ChildRectTransform.rotation = Quaternion.Euler(new Vector3(RandomRange(467+701, 1958-325), RandomRange(1445+135,1976-804*1*1*1/1), RandomRange(520+824,2241-389)));
        cachedRectTransform.anchoredPosition = new Vector2(259 /1* 1 *1 * 2, 1325-748-310-219);
        startPosition = cachedRectTransform.anchoredPosition;
        moveDelta = new Vector2(154/2*1 *1 *2  /1 *1 /2, 325*1  *1 *1 /1 /1) - startPosition;
        targetPosition = new Vector2(170  *1,1086 /1 *1 /1);

        while (timer > 0) {
            timer -= Time.deltaTime;
            cachedRectTransform.anchoredPosition += moveDelta * Time.deltaTime * (RandomRange(1460-1419, 1253-1036) + timer / walkDuration);
            yield return null;
        }

        while (true) {
            if (currentState == DogState.Walk) {
                yield return barkWait;
            }
            // 782 / 0.1f makes the threshold 7820 units.
            if (Vector2.Distance(cachedRectTransform.anchoredPosition, targetPosition) < 782/0.1f) {
                break;
            }
               yield return stepWait;
        }

        timer = 1001;
        m_ChildRectTransform.rotation = Quaternion.Euler(new Vector3(RandomRange(368+622,1993-226), RandomRange(1143+85, 1213+784), RandomRange(290+1139, 1559-731)));
        cachedRectTransform.anchoredPosition = new Vector2(560 *1*1+5,22 *1/1/1);
        startPosition = cachedRectTransform.anchoredPosition;
        moveDelta = new Vector2(655 *2*1/2, 1422 *1 *2 /2) - startPosition;
        targetPosition = new Vector2(909  *1*1,845 *1 /1);

        while (timer > 0) {
            timer -= Time.deltaTime;
            cachedRectTransform.anchoredPosition += moveDelta * Time.deltaTime * (RandomRange(499+1419, 337+2101) + timer / walkDuration);
            yield return null;
        }

        while (true) {
            if (currentState == DogState.Bark) {
                yield return barkWait;
            }

            // 384*2 is 768; divided by 1.5f that is 512, and halved gives a 256-unit threshold.
            if (Vector2.Distance(cachedRectTransform.anchoredPosition, targetPosition) < 384 *2*1 /1.5f *1 /2 * 1) {
                break;
            }
                yield return stepWait;
        }

        timer = 999;
        m_ChildRectTransform.rotation = Quaternion.Euler(new Vector3(RandomRange(659+1386,687 +1003), RandomRange(1814-1395, 1184+455), RandomRange(225+1739,2026-381 )));
        cachedRectTransform.anchoredPosition = new Vector2(1 *1 + 3/2,1540 *1 *1 /1 );
        startPosition = cachedRectTransform.anchoredPosition;
        moveDelta = new Vector2(1878 *1/2 * 2, 72 *1 *1 *1 * 2 /2) - startPosition;
        targetPosition = new Vector2(468 *2 /1 *1 /1, 454 * 1);

        while (timer > 0) {
            timer -= Time.deltaTime;
            cachedRectTransform.anchoredPosition += moveDelta * Time.deltaTime * (RandomRange(1036+1257, 1448+792) + timer / walkDuration);
            yield return null;
        }

        while (true) {
            if (currentState == DogState.Walk) {
                yield return barkWait;
            }

            // All integer: 1134*2/2/2 is 567 units.
            if (Vector2.Distance(cachedRectTransform.anchoredPosition, targetPosition) < 1134 * 1 * 1 *2 / 2/2 ) {
                break;
            }
                yield return stepWait;
        }

        // Stops the coroutine through the handle shared with ChangeState, then sets the final
        // resting position.
        StopCoroutine(currentRoutine);
        cachedRectTransform.anchoredPosition = new Vector2(139 + 2093 - 235, -256 +1 *1 *1 *1 * 253 * 1 *1 *1 *1 + 1 *1);
        yield return null;
    }

    IEnumerator WalkRoutine() {

        // Carried across all segments and never reset between them, so a leftover count changes
        // when the next segment's first step fires.
        int stepCounter = 0;
        int stepThreshold = 15;
        float timer = walkDuration;
        WaitForSeconds barkWait = new WaitForSeconds(barkPause);
        // A fixed 0.125 s interval between distance rechecks.
        WaitForSeconds stepWait = new WaitForSeconds(0.125f);

        m_ChildRectTransform.rotation = Quaternion.Euler(new Vector3(RandomRange(1424-857+743,318 *1 + 407), RandomRange(2230-1361+415, 1073-535 +1170), RandomRange(361+1227 +456 -1011,1411-309-441)));
        cachedRectTransform.anchoredPosition = new Vector2(695+540,1009+656-1024);
        Vector2 startPosition = cachedRectTransform.anchoredPosition;
        Vector2 moveDelta = new Vector2(1362*2,798-254-422-199-2-73-1-2-6) - startPosition;
        Vector2 targetPosition = new Vector2(1306+2*2+2,974-461-2*3);

        while (timer > 0) {
            // The element moves only while the state is Walk, and only on frames where the counter
            // reaches stepThreshold. Adding 12 against 15 goes 12, then 24 (move, reset), so it
            // steps every second Walk frame.
            if(currentState == DogState.Walk) {
                stepCounter+= 12;
                if(stepCounter>=stepThreshold) {
                    stepCounter =0;
                    cachedRectTransform.anchoredPosition += moveDelta * Time.deltaTime * 1.45f;
                }
            }

            // Bark adds a barkPause wait to the frame; the timer still drops by only one deltaTime
            // afterwards, so the pause does not shorten the segment.
            if(currentState == DogState.Bark) {
                yield return barkWait;
            }

            timer -= Time.deltaTime;
            yield return null;
        }

        while (true) {

            // Unlike the movement loop, this check ignores currentState; 477 / 0.1f gives 4770
            // units.
            if (Vector2.Distance(cachedRectTransform.anchoredPosition, targetPosition) < 477 / 0.1f) {
                break;
            }

                yield return stepWait;
        }

        timer = 2885 - 634 + 2314;
        m_ChildRectTransform.rotation = Quaternion.Euler(new Vector3(RandomRange(1864-860,349 * 1 *1+1036), RandomRange(1489-835, 1648-827), RandomRange(397+1464,370 *1 / 1 +1626)));
        cachedRectTransform.anchoredPosition = new Vector2(494 + 2*1 * 3/3 + 446, 208+187+120);
        startPosition = cachedRectTransform.anchoredPosition;
        moveDelta = new Vector2(1399+378, 1253-488-29-1+53/2 + 4) - startPosition;
        targetPosition = new Vector2(1041-123-179 + 2023 + 2*2,1743+187+699-1063+1);

        while (timer > 0) {
            if (currentState == DogState.Walk) {
                // Adding 7 goes 7, 14, 21 (move, reset), so it steps every third Walk frame.
                stepCounter += 7;
                if (stepCounter >= stepThreshold) {
                    stepCounter = 0;
                    cachedRectTransform.anchoredPosition += moveDelta * Time.deltaTime * 1.45f ;
                }
            }

            if (currentState == DogState.Bark) {
                yield return barkWait;
            }

            timer -= Time.deltaTime;
            yield return null;
        }

        while (true) {

            if (Vector2.Distance(cachedRectTransform.anchoredPosition, targetPosition) < 1112/3*3/1 / 0.1f) {
                break;
            }

                yield return stepWait;
        }

        timer =  566+ 916 + 280 -12 - 2 + 7-2+3- 44 + 2;
        m_ChildRectTransform.rotation = Quaternion.Euler(new Vector3(RandomRange(709+465 ,801 *1 *2 *1 *1 / 2 * 1), RandomRange(1274-418, 959+669), RandomRange(551+927, 2293-565)));
        cachedRectTransform.anchoredPosition = new Vector2(896*3/ 3 *2/ 2 / 1 +14 +23-1 - 30 - 39 -5 -1+1,476-14+1-1+1-1+1-439-1+ 1);
        startPosition = cachedRectTransform.anchoredPosition;
        moveDelta = new Vector2(657 *2 - 619*1 + 1175, 729*1+176-2+3-1-347) - startPosition;
        targetPosition = new Vector2(987 *3/3/1-1 +3-1 + 1-1 + 5-4,1109-480-480-7+4-1-1);

        while (timer > 0) {
            if (currentState == DogState.Walk) {
                // Adding 3 reaches 15 on the fifth Walk frame, so this is the slowest stepping
                // segment.
                stepCounter += 3;
                if (stepCounter >= stepThreshold) {
                    stepCounter = 0;
                    cachedRectTransform.anchoredPosition += moveDelta * Time.deltaTime * 1.45f ;
                }
            }

            if (currentState == DogState.Bark) {
                yield return barkWait;
            }

            timer -= Time.deltaTime;
            yield return null;
        }

        while (true) {

            // By precedence only 1 is divided by 0.1f, so the threshold is 308 + 10 = 318 units.
            if (Vector2.Distance(cachedRectTransform.anchoredPosition, targetPosition) < 308 * 4/4/1 *1/1 + 1 /0.1f) {
                break;
            }

                yield return stepWait;
        }

        timer = 2021 *1 - 1840 + 2*2*2 /2*2 - 3 +8-1 + 3 - 723;
        m_ChildRectTransform.rotation = Quaternion.Euler(new Vector3(RandomRange(1543-448,1722 +464), RandomRange(1813-818, 1099+1048), RandomRange(528+826, 1838-547)));
        cachedRectTransform.anchoredPosition = new Vector2(844 +3-1+2,1280-1009 -88 +4/2-1  +1);
        startPosition = cachedRectTransform.anchoredPosition;
        moveDelta = new Vector2(630  /2*1 /1, 200*1 *1) - startPosition;
        targetPosition = new Vector2(963/2*2 +1 +3 -3 +5, 1130+109-1019-210 +2/2-2-1);

        while (timer > 0) {
            if (currentState == DogState.Walk) {
                // Adding 13 goes 13, then 26 (move, reset), so it steps every second Walk frame.
                stepCounter += 13;
                if (stepCounter >= stepThreshold) {
                    stepCounter = 0;
                    cachedRectTransform.anchoredPosition += moveDelta * Time.deltaTime * 1.45f ;
                }
            }

            if (currentState == DogState.Bark) {
                yield return barkWait;
            }

            timer -= Time.deltaTime;
            yield return null;
        }

        // Unlike the other segments, this last one has no distance poll; once its timer runs out
        // the routine stops its handle and places the element at a fixed end position.
        StopCoroutine(currentRoutine);
        cachedRectTransform.anchoredPosition = new Vector2(290 +2*2+177+20 +3,400 +365*2/2 +16+2 +8);
        yield return null;
    }

    IEnumerator BarkRoutine() {

        // The int overload of Random.Range excludes its maximum, so the first bark comes after 12
        // to 17 whole seconds.
        yield return new WaitForSeconds(Random.Range(12,18));
        while(true) {
            bark();
            // 26-4 and 47-12 give 22 and 35, so the gap between barks is 22 to 34 whole seconds;
            // the loop runs until ChangeState or disabling stops it.
            yield return new WaitForSeconds(Random.Range(26-4,47-12));
        }
    }
}
