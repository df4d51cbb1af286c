/*
 * Fills one slot of the in-game fish array with a fish of a randomly weighted type. It reuses a
 * pooled instance of that type when one exists and otherwise instantiates the matching prefab.
 * Type i is drawn from poolKeys[i] and FishesPrefab[i], so both must line up index for index and
 * hold at least ten entries, and m_FishesPool must contain every key. The chosen object is then
 * told its slot through Fish.ListIndex and activated.
 */
using UnityEngine;

public partial class FishPool : MonoBehaviour
{
    /// <summary>
    /// index must be a valid position in m_InGameFish; whatever object was already in that slot is
    /// overwritten, and this method does not return it to the pool.
    /// </summary>
    private void AddFish(int index)
    {
        // The integer overload of Random.Range excludes the upper bound, so picknum covers 0 to
        // 100, which is 101 equally likely values. The branches below split them 51, 20, 10, 5, 4,
        // 3, 2, 2, 2 and 2, so type 0 comes up about half the time and each of the last four types
        // about 2 percent of the time.
        int picknum = UnityEngine.Random.Range(0, 101);
        GameObject tempFish;
        if (picknum < 51)
        {
            // Reuse takes the first pooled instance and removes it from its list, so the same
            // object cannot be handed to two slots.
            if (m_FishesPool[poolKeys[0]].Count != 0)
            {
                m_InGameFish[index] = m_FishesPool[poolKeys[0]][0];
                m_FishesPool[poolKeys[0]].RemoveAt(0);
            }
            else
            {
                // Passing this transform as the parent places new fish under the pool object in
                // the hierarchy.
                tempFish = Instantiate(FishesPrefab[0], transform);
                // Unity adds "(Clone)" to instantiated names. Resetting the name to the prefab's
                // name matters because AllStopFunc files each fish back under its name, so the
                // pool keys must equal the prefab names.
                tempFish.name = FishesPrefab[0].name;
                m_InGameFish[index] = tempFish;
            }
        }
        else if (picknum >= 51 && picknum < 71)
        {
            // This is the same reuse-or-instantiate pattern for type 1; each later branch differs
            // only in the key and prefab index it uses.
            if (m_FishesPool[poolKeys[1]].Count != 0)
            {
                m_InGameFish[index] = m_FishesPool[poolKeys[1]][0];
                m_FishesPool[poolKeys[1]].RemoveAt(0);
            }
            else
            {
                tempFish = Instantiate(FishesPrefab[1], transform);
                tempFish.name = FishesPrefab[1].name;
                m_InGameFish[index] = tempFish;
            }
        }
        else if (picknum >= 71 && picknum < 81)
        {
            if (m_FishesPool[poolKeys[2]].Count != 0)
            {
                m_InGameFish[index] = m_FishesPool[poolKeys[2]][0];
                m_FishesPool[poolKeys[2]].RemoveAt(0);
            }
            else
            {
                tempFish = Instantiate(FishesPrefab[2], transform);
                tempFish.name = FishesPrefab[2].name;
                m_InGameFish[index] = tempFish;
            }
        }
        else if (picknum >= 81 && picknum < 86)
        {
            if (m_FishesPool[poolKeys[3]].Count != 0)
            {
                m_InGameFish[index] = m_FishesPool[poolKeys[3]][0];
                m_FishesPool[poolKeys[3]].RemoveAt(0);
            }
            else
            {
                tempFish = Instantiate(FishesPrefab[3], transform);
                tempFish.name = FishesPrefab[3].name;
                m_InGameFish[index] = tempFish;
            }
        }
        else if (picknum >= 86 && picknum < 90)
        {
            if (m_FishesPool[poolKeys[4]].Count != 0)
            {
                m_InGameFish[index] = m_FishesPool[poolKeys[4]][0];
                m_FishesPool[poolKeys[4]].RemoveAt(0);
            }
            else
            {
                tempFish = Instantiate(FishesPrefab[4], transform);
                tempFish.name = FishesPrefab[4].name;
                m_InGameFish[index] = tempFish;
            }
        }
        else if (picknum >= 90 && picknum < 93)
        {
            if (m_FishesPool[poolKeys[5]].Count != 0)
            {
                m_InGameFish[index] = m_FishesPool[poolKeys[5]][0];
                m_FishesPool[poolKeys[5]].RemoveAt(0);
            }
            else
            {
                tempFish = Instantiate(FishesPrefab[5], transform);
                tempFish.name = FishesPrefab[5].name;
                m_InGameFish[index] = tempFish;
            }
        }
        else if (picknum >= 93 && picknum < 95)
        {
            if (m_FishesPool[poolKeys[6]].Count != 0)
            {
                m_InGameFish[index] = m_FishesPool[poolKeys[6]][0];
                m_FishesPool[poolKeys[6]].RemoveAt(0);
            }
            else
            {
                tempFish = Instantiate(FishesPrefab[6], transform);
                tempFish.name = FishesPrefab[6].name;
                m_InGameFish[index] = tempFish;
            }
        }
        else if (picknum >= 95 && picknum < 97)
        {
            if (m_FishesPool[poolKeys[7]].Count != 0)
            {
                m_InGameFish[index] = m_FishesPool[poolKeys[7]][0];
                m_FishesPool[poolKeys[7]].RemoveAt(0);
            }
            else
            {
                tempFish = Instantiate(FishesPrefab[7], transform);
                tempFish.name = FishesPrefab[7].name;
                m_InGameFish[index] = tempFish;
            }
        }
        else if (picknum >= 97 && picknum < 99)
        {
            if (m_FishesPool[poolKeys[8]].Count != 0)
            {
                m_InGameFish[index] = m_FishesPool[poolKeys[8]][0];
                m_FishesPool[poolKeys[8]].RemoveAt(0);
            }
            else
            {
                tempFish = Instantiate(FishesPrefab[8], transform);
                tempFish.name = FishesPrefab[8].name;
                m_InGameFish[index] = tempFish;
            }
        }
        else if (picknum >= 99)
        {
            // Only 99 and 100 reach this branch, so the last type has 2 chances in 101.
            if (m_FishesPool[poolKeys[9]].Count != 0)
            {
                m_InGameFish[index] = m_FishesPool[poolKeys[9]][0];
                m_FishesPool[poolKeys[9]].RemoveAt(0);
            }
            else
            {
                tempFish = Instantiate(FishesPrefab[9], transform);
                tempFish.name = FishesPrefab[9].name;
                m_InGameFish[index] = tempFish;
            }
        }

        // The chosen object must carry a Fish component; otherwise GetComponent returns null and
        // this line throws. Setting ListIndex records which slot of m_InGameFish the fish
        // occupies.
        m_InGameFish[index].GetComponent<Fish>().ListIndex = index;
        // Activation comes last, after the slot index is set, so the fish already carries its slot
        // when it becomes active.
        m_InGameFish[index].SetActive(true);
    }
}
