/*
 * Runs a dog sprite's random outing on a UI canvas. Serif decides whether the dog goes out at all,
 * waits a random delay and checks the town weather, then starts the bark routine and one of three
 * walking courses together. Course1 moves the dog along four straight legs between fixed anchored
 * positions. It pauses while the shared state is Bark and resumes after ChangeState sets Walk. The
 * bark routine is kept in currentRoutine so the course can stop it when the walk ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Dog : MonoBehaviour
{

    private IEnumerator Serif()
    {
        // The delay is 3 to 15 seconds; it is drawn first but only used on the walking branch.
        float Now_Time = UnityEngine.Random.Range(3f, 15f);
        // Integer Range excludes its max, so draws 5 to 9, half of them, skip the outing and leave
        // the animator off.
        if (UnityEngine.Random.Range(0, 10) > 4)
        {
            m_ChildAnimator.enabled = false;
        }
        else
        {
            yield return new WaitForSeconds(Now_Time);

            // A weather value of 1 keeps the animator off and starts no course.
            if (SceneTown_Sky.Instance.m_todayWeather == 1)
            {
                m_ChildAnimator.enabled = false;
            }
            else
            {
                m_ChildAnimator.enabled = true;

                // Range(1, 4) yields 1, 2 or 3, one for each course below.
                int One = UnityEngine.Random.Range(1, 4);

                // This is stored before the course starts so the course can later stop this same
                // bark routine.
                currentRoutine = RandBark();
                StartCoroutine(currentRoutine);

                switch (One)
                {
                    case 1:
                        StartCoroutine(Course1());
                        break;
                    case 2:
                        StartCoroutine(Course2());
                        break;
                    case 3:
                        StartCoroutine(Course3());
                        break;
                }

                yield return null;
            }
        }
    }

    //犬１のアニメーション
    private IEnumerator Course1()
    {

        float Now_Time = 0;

        // Both waits are cached and reused each tick. At 0.03 s per tick, a step of 0.006 finishes
        // leg one in about 167 ticks, roughly 5 s.
        WaitForSeconds Wait = new WaitForSeconds(0.03f);
        WaitForSeconds Wait2 = new WaitForSeconds(2.2f);

        m_ChildRectTransform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));


        cachedRectTransform.anchoredPosition = new Vector2(-964f, 432f);

        //初期移動y軸座標
        float Ans_PosY1 = 432;
        float Ans_PosX1 = -964;

        Vector2 VecFirst_1 = new Vector2(Ans_PosX1, Ans_PosY1);
        // The leg offset is (-216, -307); position is start plus offset times Now_Time, so
        // Now_Time runs from 0 to 1 along the leg.
        Vector2 VecLast_1 = (new Vector2(-1180f, 125f) - VecFirst_1);

        //最後の位置
        Vector2 LastPos1 = new Vector2(-1180f, 125f);

        while (true)
        {
            /*------------------------右方向へ-------------------------------------*/
            switch (currentState)
            {
                case DogState.Walk:
                    Now_Time += 0.006f;
                    cachedRectTransform.anchoredPosition = VecFirst_1 + VecLast_1 * Now_Time;

                    break;
                // Now_Time does not advance while barking, so the dog stands still for 2.2 s and
                // then walks on from the same point.
                case DogState.Bark:
                    yield return Wait2;
                    ChangeState(DogState.Walk);
                    break;
                default:
                    break;
            }
            // The 2-unit tolerance ends the leg. Each tick moves about 2.25 units here, so some
            // tick lands inside the 4-unit-wide window around the target.
            if (UnityEngine.Vector2.Distance(cachedRectTransform.anchoredPosition, LastPos1) < 2f)
            {
                break;
            }

            yield return Wait;

        }

        /*------------------------右方向から左方向へ-------------------------------------*/

        //移動時間リセット
        Now_Time = 0;

        //左下座標
        cachedRectTransform.anchoredPosition = new Vector2(-1180, 125);
        // A Y rotation of 180 mirrors the child image; legs heading toward +x use it and legs
        // toward -x use 0.
        m_ChildRectTransform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));

        // Snapping to the exact corner first removes the previous leg's miss of up to 2 units.
        // This leg's offset is (1418, 0), about 3.5 units per tick over 400 ticks.
        Vector2 VecFirst_2 = cachedRectTransform.anchoredPosition;
        Vector2 VecLast_2 = (new Vector2(238f, 125f) - VecFirst_2);

        //最後の位置
        Vector2 LastPos2 = new Vector2(238, 125f);

        while (true)
        {
            switch (currentState)
            {
                case DogState.Walk:
                    Now_Time += 0.0025f;
                    cachedRectTransform.anchoredPosition = VecFirst_2 + VecLast_2 * Now_Time;
                    break;
                case DogState.Bark:
                    yield return Wait2;
                    ChangeState(DogState.Walk);
                    break;
                default:
                    break;
            }
            if (UnityEngine.Vector2.Distance(cachedRectTransform.anchoredPosition, LastPos2) < 2f)
            {
                break;
            }
            yield return Wait;
        }

        Now_Time = 0f;

        m_ChildRectTransform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));

        cachedRectTransform.anchoredPosition = new Vector2(238f, 125f);

        Vector2 VecFirst_3 = cachedRectTransform.anchoredPosition;
        // The offset is (-198, -300), about 2.5 units per tick over roughly 143 ticks.
        Vector2 VecLast_3 = (new Vector2(40f, -175f) - VecFirst_3);

        //最後の位置
        Vector2 LastPos3 = new Vector2(40, -175);

        while (true)
        {
            switch (currentState)
            {
                case DogState.Walk:
                    Now_Time += 0.007f;
                    cachedRectTransform.anchoredPosition = VecFirst_3 + VecLast_3 * Now_Time;
                    break;
                case DogState.Bark:
                    yield return Wait2;
                    ChangeState(DogState.Walk);
                    break;
                default:
                    break;
            }
            if (UnityEngine.Vector2.Distance(cachedRectTransform.anchoredPosition, LastPos3) < 2f)
            {
                break;
            }
            yield return Wait;
        }

        Now_Time = 0f;


        m_ChildRectTransform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
        cachedRectTransform.anchoredPosition = new Vector2(40f, -175f);

        Vector2 VecFirst_4 = cachedRectTransform.anchoredPosition;
        Vector2 VecLast_4 = (new Vector2(1300, -175f) - VecFirst_4);


        //最後の位置
        Vector2 LastPos4 = new Vector2(1300, -175);

        while (true)
        {
            switch (currentState)
            {
                case DogState.Walk:
                    Now_Time += 0.0025f;
                    cachedRectTransform.anchoredPosition = VecFirst_4 + VecLast_4 * Now_Time;
                    break;
                case DogState.Bark:
                    yield return Wait2;
                    ChangeState(DogState.Walk);
                    break;
                default:
                    break;
            }

            if (UnityEngine.Vector2.Distance(cachedRectTransform.anchoredPosition, LastPos4) < 2f)
            {
                break;
            }



            yield return Wait;

        }

        // This stops the bark routine Serif started so barking ends with the walk; it relies on
        // currentRoutine having been set before this course began.
        StopCoroutine(currentRoutine);

        yield return null;
    }
}
