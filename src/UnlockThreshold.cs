/*
 * Lists achievement conditions; declaration order sets each achievement's ID and the Send() loop
 * range.
 */
using UnityEngine;
using SA.Common.Pattern;

public enum UnlockThreshold
{
    beggarLevel_100,
    beggarLevel_200,
    beggarLevel_300,
    beggarLevel_400,
    beggarLevel_500,
    mana_50,
    mana_100,
    mana_200,
    mana_300,
    mana_500,
    town_10,
    town_50,
    town_100,
    town_300,
    town_500,
}
