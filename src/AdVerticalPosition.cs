/// <summary>
/// Three vertical placement values coded zero to two, centre first.
/// </summary>
public enum AdVerticalPosition
{
	CENTER_VERTICAL = 0,
	TOP = 1,
	BOTTOM = 2
};
