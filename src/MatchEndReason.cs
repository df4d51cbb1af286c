/*
 * Ways a match ends, with NONE at -1 below the other values 0 to 3.
 */
using UnityEngine;

public enum MatchEndReason
{
	NONE = -1,
	NOT = 0,
	END = 1,
	MY_GIVE_UP = 2,
	ENEMY_GIVE_UP = 3,
}
