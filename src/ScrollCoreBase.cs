using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using UnityEngine;

/// <summary>
/// Generic over the same parameter and views-holder types as the adapter it references, so it can
/// hold that adapter and its metrics without casts.
/// </summary>
internal class ScrollCoreBase<TParams, TItemViewsHolder> where TParams : BaseParams where TItemViewsHolder : BaseItemViewsHolder
{
	internal ScrollCoreBase(OSA<TParams, TItemViewsHolder> adapter, ItemsChangeInfo changeInfo)
	{
		this.adapter = adapter;
		this.changeInfo = changeInfo;
		parameters = adapter.Parameters;
		layoutMetrics = adapter.Layout;
		isLooping = layoutMetrics.IsLooping;
		adapter.VisibleItems.Clear();
		Refresh();
	}

	internal double Velocity
	{
		get
		{
			return velocity;
		}
	}

	public void ApplyScrollDelta(double delta)
	{
		velocity = delta;
		layoutMetrics.ApplyOffset(delta, isLooping || !ScrollLayoutDefaults.AllowOverscroll);
		Refresh();
	}

	/// <summary>
	/// After the pointer lets go: rests on the snap target when snapping, else back within bounds.
	/// </summary>
	internal void Settle()
	{
		double? target = null;
		if (parameters.Snapping)
			layoutMetrics.ResolveSnapTarget(velocity > 0.0, out target, ref velocity, 0.0, layoutMetrics.ScrollLimit);
		layoutMetrics.ApplyOffset((target ?? layoutMetrics.TargetPosition) - layoutMetrics.CurrentOffset, true);
		Refresh();
	}

	/// <summary>
	/// True when the window may hold the index and that item starts before the viewport's end.
	/// </summary>
	private bool CanAdvanceTo(int index)
	{
		int count = changeInfo.ItemsCount;
		if (index - windowStart >= count || (index >= count && !isLooping))
			return false;
		double start = layoutMetrics.GetItemOffset(index % count) + index / count * layoutMetrics.ContentLength;
		return start - layoutMetrics.CurrentOffset < layoutMetrics.ViewportLength;
	}

	private void GetTargetIndex(out int index)
	{
		index = windowStart + windowSize - 1;
	}

	/// <summary>
	/// The start index is passed by ref so a shift can move it in place: it is set to the item at the
	/// offset, and false is returned when it was already there.
	/// </summary>
	private bool TryShiftWindow(ref int startIndex, double offset)
	{
		int previous = startIndex;
		startIndex = layoutMetrics.GetIndexAt(offset);
		return startIndex != previous;
	}

	private void Refresh()
	{
		bool shifted = TryShiftWindow(ref windowStart, layoutMetrics.CurrentOffset);
		windowSize = 0;
		while (CanAdvanceTo(windowStart + windowSize))
			windowSize++;
		List<TItemViewsHolder> holders = adapter.VisibleItems;
		if (holders.Count > windowSize)
			holders.RemoveRange(windowSize, holders.Count - windowSize);
		int kept = holders.Count;
		while (holders.Count < windowSize)
			holders.Add(adapter.CreateViewsHolder((windowStart + holders.Count) % changeInfo.ItemsCount));
		for (int i = 0; i < windowSize; i++)
		{
			int itemIndex = (windowStart + i) % changeInfo.ItemsCount;
			if (i < kept && holders[i].ItemIndex == itemIndex)
				continue;
			holders[i].ItemIndex = itemIndex;
			adapter.UpdateViewsHolder(holders[i]);
		}
		firstVisibleIndex = windowStart;
		GetTargetIndex(out lastVisibleIndex);
		layoutMetrics.RebindHolders(holders, shifted);
	}

	private OSA<TParams, TItemViewsHolder> adapter;

	private TParams parameters;

	private LayoutMetrics<TItemViewsHolder> layoutMetrics;

	private ItemsChangeInfo changeInfo;

	private string pendingDirection;

	private bool rebuildRequested;

	/// <summary>
	/// Kept as double rather than float so long lists keep sub-pixel precision far from the start.
	/// </summary>
	private double currentPosition;

	private RectTransform.Edge startEdge;

	private TItemViewsHolder activeHolder;

	private int lastVisibleIndex;

	private int firstVisibleIndex;

	private int windowStart;

	private int windowSize;

	private double totalDistance;

	private int stepCount;

	private bool isLooping;

	private double windowOffset;

	private bool isTracking;

	private TItemViewsHolder trackedHolder;

	private double trackedPosition;

	private int trackedIndex;

	private double velocity;

	private double acceleration;

	private double elapsed;
}
