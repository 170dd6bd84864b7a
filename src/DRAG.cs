/*
 * Drag direction values, where NONE means no drag is in progress.
 */
using UnityEngine;

public enum DRAG {
	LEFT,  // 0 index
	RIGHT, // 1 index
	NONE   // 2 index
};
