/*
 * Counts a 60-unit timer down once GameOn starts it, shrinking a gauge and updating the localized
 * seconds text each tick; at zero it calls GameOver, and disabling restores both.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

	[SerializeField]RectTransform m_GageX;
	[SerializeField]Text m_Timertxt;

	IEnumerator m_TimerRoutine;

	public void GameOn()
	{
		m_TimerRoutine = timer ();
		StartCoroutine (m_TimerRoutine);
	}

	private IEnumerator timer()
	{
		// Each tick waits 0.05 s and subtracts 0.06, so reaching zero takes about 1000 ticks,
		// roughly 50 seconds of scaled time.
		WaitForSeconds Wfs = new WaitForSeconds(0.05f );

		float i = 60;

		while( true){

			if( i < 1  && 0 < i){
				m_Timertxt.text = "0 " + UnitLabels.SecondLabels[Localization.CurrentLanguageIndex];
			}else if( i <= 0){
				m_Timertxt.text = "0 " + UnitLabels.SecondLabels[Localization.CurrentLanguageIndex];
				m_GageX.sizeDelta = new Vector2(0,m_GageX.sizeDelta.y);
				FishingGameMgr.Instance.GameOver();
				yield return null;
				yield break;
			}else {
				// The "##" pattern rounds to a whole number, so 59.94 shows as "60 ".
				m_Timertxt.text = string.Format("{0:## }",i) + UnitLabels.SecondLabels[Localization.CurrentLanguageIndex];
			}
		

			// Over about 1000 ticks this removes about 585 of the gauge's width.
			m_GageX.sizeDelta -= new Vector2( 0.585f ,0);
			i = i - 0.06f;

			yield return Wfs;
		}

	}

	void OnDisable()
	{
		StopCoroutine (m_TimerRoutine);
		m_GageX.sizeDelta = new Vector2(595,m_GageX.sizeDelta.y);
		m_Timertxt.text = "60 " + UnitLabels.SecondLabels[Localization.CurrentLanguageIndex];

	}
}
