/*
 * Hooks at most one fish at a time, only while the rods are not idle, by parenting it to the hook.
 * IsCatched returns the fish to the pool and records the catch, while GameOverSet only returns it.
 */
using UnityEngine;

public class HookOfRods : MonoBehaviour
{
	Fish m_TargetFish;

	[SerializeField]
	GameObject FishPoolObj;
	[SerializeField]
	FishPool m_FishPool;
	[SerializeField]
	Rods m_Rods;
	[SerializeField]
	Animator m_BeggarKingAnimator;
	[SerializeField]
	CountingGetFish m_CountingGetFish;

	void OnTriggerEnter2D(Collider2D col)
	{
		// A held fish blocks further grabs until one of the release methods clears it.
		if (m_TargetFish != null)
			return;

		if (m_Rods.m_State == (int)Rods.FishingState.Idle)
			return;

		m_TargetFish = col.GetComponent<Fish>();
		col.transform.SetParent(gameObject.transform);
		m_TargetFish.Catched();
	}

	public void GameOverSet()
	{
		if (m_TargetFish == null)
			return;

		m_TargetFish.transform.SetParent(FishPoolObj.transform);
		m_TargetFish.ResetFish();
		m_TargetFish = null;
	}

	public void IsCatched()
	{
		if (m_TargetFish != null)
		{
			m_TargetFish.transform.SetParent(FishPoolObj.transform);
			m_TargetFish.ResetFish();
			// The pool slot is reset by the fish's ListIndex.
			m_FishPool.ResetFish(m_TargetFish.ListIndex);
			m_BeggarKingAnimator.SetTrigger("SuccessFishing");
			m_CountingGetFish.increaseCount();
			SoundMgr.Instance.FishingGetPlay();
			FishingGameMgr.Instance.CatchedFish(m_TargetFish.FishNumber);
			// This is cleared last because the calls above still read the fish.
			m_TargetFish = null;
		}
	}
}
