/// <summary>
/// Global padding, spacing and overscroll settings read by the layout and the scroll core.
/// </summary>
public static class ScrollLayoutDefaults
{
	public static float PaddingStart;

	public static float PaddingEnd;

	public static float DefaultSpacing;

	public static bool AllowOverscroll;
}
