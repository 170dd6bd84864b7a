/*
 * The two solo play modes and the fifteen-ball two-player mode.
 */
using UnityEngine;

public enum GAME_MODE {
	SINGLE_PLAYER_TIME_TRIAL,  // 0 index
	SINGLE_PLAYER_CHALLENGE, // 1 index
	TWO_PLAYER_15_BALL   // 2 index
};
