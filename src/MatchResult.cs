/*
 * Match outcomes: NONE is -1, WIN 0, LOSE 1, DRAW 2, DISCONNECTED 3.
 */
using UnityEngine;

public enum MatchResult
{
	NONE = -1, WIN, LOSE, DRAW,	
	DISCONNECTED,
}
