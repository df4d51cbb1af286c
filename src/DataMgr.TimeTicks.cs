/*
 * Endless coroutines: one adds the total tax to pending cash every tickDelay, one grows the gym
 * interest rate every oneSecondDelay, and one saves every 30 seconds unless a mini game runs;
 * paused ticks still wait.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public partial class DataMgr : MonoBehaviour
{
    IEnumerator TimeTickDonut()
    {
        yield return tickDelay;

        while (true)
        {
            if (!GameMgr.Instance.isGamePause)
            {
                main.Donations.PendingCash += main.Donations.TotalTax;

                UIManager.Instance.sceneMain.SetText();
            }

            yield return tickDelay;
        }
    }

    IEnumerator TimeTickClearPass()
    {
        yield return oneSecondDelay;

        while (true)
        {
            if (!GameMgr.Instance.isGamePause)
            {
                // Adds one millionth of the deposit, rounded to a whole number, so deposits below
                // 500,000 add nothing; 3,400,000 adds 3.
                town.Gym.InterestRate += Mathf.Round((float)(double)town.Gym.TotalDeposit * 1.0E-06f);
                UIManager.Instance.sceneTown.SetText();
            }

            yield return oneSecondDelay;
        }
    }

    IEnumerator IESave()
    {
        while (true)
        {
            // Waiting first means no save in the first 30 seconds, and a save skipped for a mini
            // game isn't retried early.
            yield return new WaitForSeconds(30f);

            if (!InputMgr.Instance.isMiniGame)
            {
                Save();
            }
        }
    }
}
