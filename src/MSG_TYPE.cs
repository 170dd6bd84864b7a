/*
 * Message box kinds: a single OK, a yes/no choice, or a purchase.
 */
using UnityEngine;

public enum MSG_TYPE {
	OK,    // 0 index
	YES_NO,   // 1 index
	PURCHASE    // 2 index
};
