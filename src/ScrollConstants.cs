/// <summary>
/// Shared constants: item-count limits and thresholds, a scale multiplier and its cap, number
/// format patterns, the message for a misplaced twin-pass scheduling call, and defaults for buffer
/// count, scale and alpha.
/// </summary>
public class ScrollConstants
{
	public const string VersionString = "5.0";

	public const int MaxItemCount = 2147483646;

	public const int LargeThreshold = 800000000;

	public const int ForceRebuildThreshold = 1000000000;

	internal const double ScaleMultiplier = 2.0;

	internal const double ScaleLimit = 10.0;

	internal const string DecimalFormatPattern = "#################0.#";

	internal const string ScheduleTwinPassErrorMessage = "ScheduleComputeVisibilityTwinPass() can only be called during UpdateViewsHolder() or OnItemIndexChangedDueInsertOrRemove() !!!";

	public const int DefaultBufferCount = 5;

	public const float DefaultScale = 1f;

	public const float DefaultAlpha = 1f;

	public const string HighPrecisionFormat = "G17";

	public const string LowPrecisionFormat = "G9";
}
