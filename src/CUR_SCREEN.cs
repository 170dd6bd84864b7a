/*
 * Identifiers for the menu screens, numbered from zero in the order they are declared.
 */
using UnityEngine;

public enum CUR_SCREEN {
	MAIN_MENU,				// 0 index
	TWO_PLAYER_ENTER_NAME, 	// 1 index
	CHALLNEGE_SELECT,		// 2 index
	SETTINGS,				// 3 index
	STATS,					// 4 index
	ABOUT,					// 5 index
	INSTRUCTIONS			// 6 index
}
