/*
 * Three gender values with explicit codes, UNKNOWN being zero.
 */
using UnityEngine;

public enum AdGender
{
	UNKNOWN = 0,
	MALE = 1,
	FEMALE = 2
};
