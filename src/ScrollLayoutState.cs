/*
 * Exposes scroll state to callers, namely normalized position and velocity, along with switches
 * for interaction and snapping.
 */
using Com.TheFallenGames.OSA.Core;
using UnityEngine;

/// <summary>
/// Read-only view of scroll state for callers.
/// </summary>
internal class ScrollLayoutState<TParams, TItemViewsHolder> where TParams : BaseParams where TItemViewsHolder : BaseItemViewsHolder
{
	internal ScrollLayoutState(OSA<TParams, TItemViewsHolder> adapter)
	{
		this.adapter = adapter;
		IsEnabled = true;
	}

	public double GetNormalizedPosition()
	{
		insets.Start = adapter.Layout.CurrentOffset;
		insets.End = adapter.Layout.GetRemainingSpace();
		ContentSize = adapter.Layout.ContentLength;
		double total = insets.Start + insets.End;
		// With no scrollable range the result is 0. Otherwise, an offset of 150 with 450 remaining
		// gives 0.25.
		if (total == 0.0)
			return 0.0;
		return insets.Start / total;
	}

	public double GetScrollVelocity()
	{
		return adapter.Core.Velocity;
	}

	public void SetInteractable(bool value)
	{
		IsEnabled = value;
		// Clearing the drag flags stops a gesture claimed while enabled from moving content any
		// further.
		adapter.Input.ResetDragState();
	}

	public void SetSnapping(bool value)
	{
		adapter.Parameters.Snapping = value;
	}

	public bool IsEnabled;

	public double ContentSize;

	private OSA<TParams, TItemViewsHolder> adapter;

	private InsetInfo insets;
}
