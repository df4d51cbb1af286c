/*
 * Moves a dog UI element along six fixed straight legs as a hand-written resumable iterator.
 * MoveNext stores both the leg and the resume point in State: an odd value resumes after a bark
 * wait, an even value after a short idle wait, and 13 ends the walk. SetupLeg places the element
 * at the start of each leg and sets its target. While the owner is in Walk, ReadOwnerState and
 * LegStep advance Progress toward that target. After the last leg, the owner's current routine is
 * stopped and the element is parked off-screen.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class Dog : MonoBehaviour
{
	private sealed partial class PatrolRoutine3 : IEnumerator, IDisposable, IEnumerator<object>
	{
		public bool MoveNext()
		{
			int resumeState = State;
			State = -1;
			// State is set to -1 before this check, so a call that does not set a new State later
			// returns false.
			if (resumeState < 0 || resumeState >= 13)
			{
				return false;
			}

			int leg;
			bool resumedFromBark;
			if (resumeState == 0)
			{
				IdleWait = new WaitForSeconds(0.03f);
				BarkWait = new WaitForSeconds(2.2f);
				SetupLeg(0);
				leg = 0;
				resumedFromBark = false;
			}
			else
			{
				// Example: State 4 gives leg (4-1)/2 = 1 and is even, so it resumes after an idle
				// wait; State 3 is the same leg resumed after a bark.
				leg = (resumeState - 1) / 2;
				resumedFromBark = resumeState % 2 == 1;
				if (resumedFromBark)
				{
					// After a bark wait, the owner is put back into Walk and this pass skips
					// movement.
					Owner.ChangeState(DogState.Walk);
				}
			}

			while (true)
			{
				if (!resumedFromBark)
				{
					DogState observed = ReadOwnerState(leg);
					if (observed == DogState.Walk)
					{
						// Progress is a fraction of MoveDelta; on leg 0, a step of 0.01 over a
						// delta of 360 moves 3.6 units per tick.
						Progress += LegStep(leg);
						Owner.cachedRectTransform.anchoredPosition = StartPosition + MoveDelta * Progress;
					}
					else if (observed == DogState.Bark)
					{
						Current = BarkWait;
						// A disposed iterator keeps State at -1, so the next call stops.
						if (!Disposed)
						{
							State = leg * 2 + 1;
						}
						return true;
					}
				}
				resumedFromBark = false;

				// Coming within 2 units of the target counts as arriving.
				if (!(Vector2.Distance(Owner.cachedRectTransform.anchoredPosition, TargetPosition) < 2f))
				{
					Current = IdleWait;
					if (!Disposed)
					{
						State = leg * 2 + 2;
					}
					return true;
				}

				if (leg == 5)
				{
					Owner.StopCoroutine(Owner.currentRoutine);
					Owner.cachedRectTransform.anchoredPosition = new Vector2(-1000f, 1000f);
					Current = null;
					if (!Disposed)
					{
						// 13 is past the valid range, so the next call returns false.
						State = 13;
					}
					return true;
				}

				leg++;
				SetupLeg(leg);
			}
		}

		private DogState ReadOwnerState(int leg)
		{
			switch (leg)
			{
			case 0:
				StateCheck1 = Owner.currentState;
				return StateCheck1;
			case 1:
				StateCheck2 = Owner.currentState;
				return StateCheck2;
			case 2:
				StateCheck3 = Owner.currentState;
				return StateCheck3;
			case 3:
				StateCheck4 = Owner.currentState;
				return StateCheck4;
			case 4:
				StateCheck5 = Owner.currentState;
				return StateCheck5;
			default:
				StateCheck6 = Owner.currentState;
				return StateCheck6;
			}
		}

		/// <summary>
		/// Returns the fraction of the leg added per walking tick; unknown legs add nothing.
		/// </summary>
		private static float LegStep(int leg)
		{
			switch (leg)
			{
			case 0:
				return 0.01f;
			case 1:
				return 0.005f;
			case 2:
				return 0.0035f;
			case 3:
				return 0.005f;
			case 4:
				return 0.01f;
			case 5:
				return 0.007f;
			default:
				return 0f;
			}
		}

		private void SetupLeg(int leg)
		{
			Progress = 0f;
			switch (leg)
			{
			case 0:
				Owner.m_ChildRectTransform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
				Owner.cachedRectTransform.anchoredPosition = new Vector2(-1200f, 125f);
				TargetPosition = new Vector2(-840f, 125f);
				break;
			case 1:
				Owner.cachedRectTransform.anchoredPosition = new Vector2(-840f, 125f);
				// Leg 1 uses Y rotation 0, while every other leg uses 180.
				Owner.m_ChildRectTransform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
				TargetPosition = new Vector2(-1240f, -410f);
				break;
			case 2:
				Owner.m_ChildRectTransform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
				Owner.cachedRectTransform.anchoredPosition = new Vector2(-1240f, -410f);
				TargetPosition = new Vector2(-130f, -410f);
				break;
			case 3:
				Owner.m_ChildRectTransform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
				Owner.cachedRectTransform.anchoredPosition = new Vector2(-130f, -410f);
				TargetPosition = new Vector2(245f, 125f);
				break;
			case 4:
				Owner.m_ChildRectTransform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
				Owner.cachedRectTransform.anchoredPosition = new Vector2(245f, 125f);
				TargetPosition = new Vector2(625f, 125f);
				break;
			case 5:
				Owner.m_ChildRectTransform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
				Owner.cachedRectTransform.anchoredPosition = new Vector2(625f, 125f);
				TargetPosition = new Vector2(740f, 410f);
				break;
			}
			// The start is read back after placement, so MoveDelta spans the whole leg.
			StartPosition = Owner.cachedRectTransform.anchoredPosition;
			MoveDelta = TargetPosition - StartPosition;
		}
	}
}
