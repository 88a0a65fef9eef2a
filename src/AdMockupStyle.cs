/*
 * Two style values: DARK is coded zero and LIGHT one.
 */
using UnityEngine;

public enum AdMockupStyle
{
	DARK = 0,
	LIGHT = 1
};
