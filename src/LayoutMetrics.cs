/*
 * Computes scroll geometry along one axis: viewport length, content length built from padding,
 * per-item sizes and spacing, and the current offset with its clamping or wrapping. Item sizes
 * measured from holders are cached by item index and clamped to the item bounds. With IsFixedSize
 * set, ItemSize is used for every item. RebindHolders measures the holders, recomputes
 * ContentLength, and then lays the holders out one after another, starting from the first holder's
 * offset.
 */
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using UnityEngine;
using UnityEngine.EventSystems;

internal partial class LayoutMetrics<TItemViewsHolder> where TItemViewsHolder : BaseItemViewsHolder
{
	internal double ViewportLength
	{
		get
		{
			return IsHorizontal ? parameters.Viewport.rect.width : parameters.Viewport.rect.height;
		}
	}

	/// <summary>
	/// This is the cross-axis extent, the opposite of ViewportLength.
	/// </summary>
	internal double ViewportSize
	{
		get
		{
			return IsHorizontal ? parameters.Viewport.rect.height : parameters.Viewport.rect.width;
		}
	}

	internal double LeadingPadding
	{
		get
		{
			return ScrollLayoutDefaults.PaddingStart;
		}
	}

	internal double TrailingPadding
	{
		get
		{
			return ScrollLayoutDefaults.PaddingEnd;
		}
	}

	internal double ContentSpacing
	{
		get
		{
			return ScrollLayoutDefaults.DefaultSpacing;
		}
	}

	internal double MinItemSize
	{
		get
		{
			return IsHorizontal ? ItemBounds.MinWidth : ItemBounds.MinHeight;
		}
	}

	internal double MaxItemSize
	{
		get
		{
			return IsHorizontal ? ItemBounds.MaxWidth : ItemBounds.MaxHeight;
		}
	}

	/// <summary>
	/// Start, end and anchor edges come from the item bounds, so each may name its own side.
	/// </summary>
	internal RectTransform.Edge StartEdge
	{
		get
		{
			return ItemBounds.StartEdge;
		}
	}

	internal RectTransform.Edge EndEdge
	{
		get
		{
			return ItemBounds.EndEdge;
		}
	}

	internal RectTransform.Edge AnchorEdge
	{
		get
		{
			return ItemBounds.ContentEdge;
		}
	}

	internal int FirstIndex
	{
		get
		{
			return GetIndexAt(CurrentOffset);
		}
	}

	/// <summary>
	/// This is the index at the viewport's far edge.
	/// </summary>
	internal int LastIndex
	{
		get
		{
			return GetIndexAt(CurrentOffset + ViewportLength);
		}
	}

	internal double CurrentOffset { get; private set; }

	internal Vector2 PivotOffset
	{
		get
		{
			// For vertical layouts the pointer is shifted by the viewport length, so
			// ProjectOntoAxis measures from the top edge.
			return IsHorizontal ? Vector2.zero : new Vector2(0f, (float)ViewportLength);
		}
	}

	internal bool IsReady
	{
		get
		{
			// Both a viewport and at least one item are required before dragging is allowed.
			return parameters.Viewport != null && changeInfo.ItemsCount > 0;
		}
	}

	internal double TargetPosition
	{
		get
		{
			return ClampToBounds(CurrentOffset);
		}
	}

	internal double ScrollDelta
	{
		get
		{
			return TargetPosition - CurrentOffset;
		}
	}

	internal double ScrollLimit
	{
		get
		{
			// For example, content of 1000 with a viewport of 400 gives 600, and content of 300
			// gives 0. When looping, the full content length of 1000 is the period.
			return IsLooping ? ContentLength : System.Math.Max(0.0, ContentLength - ViewportLength);
		}
	}

	internal static LayoutMetrics<TItemViewsHolder> Create(BaseParams parameters, ItemsChangeInfo changeInfo)
	{
		return new LayoutMetrics<TItemViewsHolder>(parameters, changeInfo);
	}

	internal void Reset()
	{
		CurrentOffset = 0.0;
		ClearLayoutCache();
		// The cache is cleared first, so ContentLength is computed from ItemSize alone.
		ContentLength = ComputeContentLength();
	}

	public Vector2 GetPointerPosition(PointerEventData eventData)
	{
		Vector2 pivot = PivotOffset;
		return new Vector2(eventData.position.x - pivot.x, eventData.position.y - pivot.y);
	}

	public double ProjectOntoAxis(Vector2 vector)
	{
		// The y value is negated so that a downward pointer movement becomes a forward distance.
		return IsHorizontal ? vector.x : -vector.y;
	}

	internal double ComputeContentLength()
	{
		return LeadingPadding + CalculateTotalSize() + TrailingPadding;
	}

	internal void RebindHolders(List<TItemViewsHolder> holders, bool force)
	{
		// Cached sizes are kept unless force is set, so only newly seen indices get measured.
		if (!IsFixedSize)
			foreach (TItemViewsHolder holder in holders)
				if (force || !measuredSizes.ContainsKey(holder.ItemIndex))
					measuredSizes[holder.ItemIndex] = GetHolderSize(holder);
		ContentLength = ComputeContentLength();
		// This is the first holder's position relative to the viewport. For example, an item
		// offset of 250 at a current offset of 200 places it at 50. Later holders follow at size
		// plus spacing.
		double inset = holders.Count > 0 ? GetHolderOffset(holders[0]) - CurrentOffset : 0.0;
		foreach (TItemViewsHolder holder in holders)
		{
			double size = GetItemSize(holder.ItemIndex);
			holder.root.SetInsetAndSizeFromParentEdge(StartEdge, (float)inset, (float)size);
			inset += size + ContentSpacing;
		}
	}

	internal void ClearLayoutCache()
	{
		measuredSizes.Clear();
	}

	/// <summary>
	/// The items and the spacing between them; zero with no items, so any ratio divided by it must
	/// handle a zero total.
	/// </summary>
	internal double CalculateTotalSize()
	{
		if (changeInfo.ItemsCount == 0)
			return 0.0;
		double total = 0.0;
		for (int i = 0; i < changeInfo.ItemsCount; i++)
			total += GetItemSpacing(i);
		// The loop adds spacing after every item, so one spacing is subtracted. Three items of 50
		// with a spacing of 10 give 180 - 10 = 170.
		return total - ContentSpacing;
	}

	internal void ApplyOffset(double delta, bool clamp)
	{
		CurrentOffset += delta;
		if (clamp)
			CurrentOffset = ClampToBounds(CurrentOffset);
	}

	internal double GetItemSize(int index)
	{
		double size;
		// Unmeasured or fixed-size items fall back to ItemSize, without clamping.
		if (IsFixedSize || !measuredSizes.TryGetValue(index, out size))
			return ItemSize;
		return System.Math.Clamp(size, MinItemSize, MaxItemSize);
	}

	internal double GetItemOffset(int index)
	{
		double offset = LeadingPadding;
		// This sums every earlier item, so the cost grows linearly with the index.
		for (int i = 0; i < index; i++)
			offset += GetItemSpacing(i);
		return offset;
	}

	internal double GetItemPadding(int index)
	{
		// A single item gets LeadingPadding, because the index 0 test comes first.
		return index == 0 ? LeadingPadding : index == changeInfo.ItemsCount - 1 ? TrailingPadding : 0.0;
	}

	internal double GetItemSpacing(int index)
	{
		return GetItemSize(index) + ContentSpacing;
	}

	internal double GetHolderSize(TItemViewsHolder holder)
	{
		return IsHorizontal ? holder.root.rect.width : holder.root.rect.height;
	}

	internal double GetHolderOffset(TItemViewsHolder holder)
	{
		return GetItemOffset(holder.ItemIndex);
	}

	/// <summary>
	/// The position limited to [0, ScrollLimit], or wrapped into [0, ScrollLimit) when looping.
	/// </summary>
	internal double ClampToBounds(double position)
	{
		if (IsLooping)
			return position - ScrollLimit * System.Math.Floor(position / ScrollLimit);
		return System.Math.Clamp(position, 0.0, ScrollLimit);
	}

	internal double GetRemainingSpace()
	{
		return GetRemainingSpace(CurrentOffset);
	}

	internal double GetRemainingSpace(double position)
	{
		return ScrollLimit - position;
	}

	internal void GetHolderEdges(TItemViewsHolder holder, out float start, out float end)
	{
		start = (float)(GetHolderOffset(holder) - CurrentOffset);
		// The end uses the holder's measured rect rather than the cached size.
		end = start + (float)GetHolderSize(holder);
	}

	internal void ResolveSnapTarget(bool forward, out double? target, ref double velocity, double minPosition, double maxPosition)
	{
		target = null;
		if (changeInfo.ItemsCount == 0)
			return;
		// The item under the leading-padding-adjusted offset is found. Moving forward advances to
		// the next item when this one starts before the current offset. The target is then
		// clamped, and velocity is zeroed so no momentum remains.
		int index = GetIndexAt(CurrentOffset + LeadingPadding);
		if (forward && GetItemOffset(index) - LeadingPadding < CurrentOffset)
			index++;
		target = System.Math.Clamp(GetItemOffset(index) - LeadingPadding, minPosition, maxPosition);
		velocity = 0.0;
	}

	internal void AttachToViewport(RectTransform viewport)
	{
		parameters.Viewport = viewport;
		// Reset is called so the offset, cache and content length match the new viewport.
		Reset();
	}

	internal ScrollItemLayout ItemBounds;

	internal double ItemSize;

	internal double ContentLength;

	internal bool IsHorizontal;

	internal bool IsLooping;

	internal bool IsFixedSize;

	private ItemsChangeInfo changeInfo;

	private BaseParams parameters;
}
