using System.Runtime.CompilerServices;
using Com.TheFallenGames.OSA.Core;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Generic over the same parameter and views-holder types as the adapter it references, so it can
/// hold that adapter and its metrics without casts.
/// </summary>
internal class ScrollCoreBase<TParams, TItemViewsHolder> where TParams : BaseParams where TItemViewsHolder : BaseItemViewsHolder
{
	public void ApplyScrollDelta(double delta)
	{
	}

	/// <summary>
	/// As written this always returns false, so no index is ever reported as reachable.
	/// </summary>
	private bool CanAdvanceTo(int index)
	{
		return false;
	}

	private void GetTargetIndex(out int index)
	{
		index = 0;
	}

	/// <summary>
	/// The start index is passed by ref so a successful shift can move it in place; as written it
	/// is left unchanged and false is returned.
	/// </summary>
	private bool TryShiftWindow(ref int startIndex, double offset)
	{
		return false;
	}

	private void Refresh()
	{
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
