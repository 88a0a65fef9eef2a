/*
 * Three horizontal placement values coded zero to two, centre first.
 */
using UnityEngine;

public enum AdHorizontalPosition
{
	CENTER_HORIZONTAL = 0,
	LEFT = 1,
	RIGHT = 2
};
