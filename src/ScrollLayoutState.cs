using Com.TheFallenGames.OSA.Core;
using UnityEngine;

/// <summary>
/// Read-only view of scroll state for callers; the getters currently always return zero.
/// </summary>
internal class ScrollLayoutState<TParams, TItemViewsHolder> where TParams : BaseParams where TItemViewsHolder : BaseItemViewsHolder
{
	public double GetNormalizedPosition()
	{
		return 0.0;
	}

	public double GetScrollVelocity()
	{
		return 0.0;
	}

	public void SetInteractable(bool value)
	{
	}

	public void SetSnapping(bool value)
	{
	}

	/// <summary>
	/// Public field, so callers can write it directly without any change notification.
	/// </summary>
	public bool IsEnabled;

	public double ContentSize;

	private OSA<TParams, TItemViewsHolder> adapter;

	private InsetInfo insets;
}
