/// <summary>
/// Two orientation values: HORIZONTAL coded zero, VERTICAL coded one.
/// </summary>
public enum AdOrientation
{
	HORIZONTAL = 0,
	VERTICAL = 1
};
