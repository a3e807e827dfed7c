using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Com.TheFallenGames.OSA.Core;
using UnityEngine;
using UnityEngine.EventSystems;

internal partial class LayoutMetrics<TItemViewsHolder> where TItemViewsHolder : BaseItemViewsHolder
{
	internal double ViewportLength
	{
		get
		{
			return 0.0;
		}
	}

	internal double ViewportSize
	{
		get
		{
			return 0.0;
		}
	}

	internal double LeadingPadding
	{
		get
		{
			return 0.0;
		}
	}

	internal double TrailingPadding
	{
		get
		{
			return 0.0;
		}
	}

	internal double ContentSpacing
	{
		get
		{
			return 0.0;
		}
	}

	internal double MinItemSize
	{
		get
		{
			return 0.0;
		}
	}

	internal double MaxItemSize
	{
		get
		{
			return 0.0;
		}
	}

	/// <summary>
	/// Start, end and anchor edges all return Left as written, so every edge-based placement
	/// currently resolves to the same side.
	/// </summary>
	internal RectTransform.Edge StartEdge
	{
		get
		{
			return RectTransform.Edge.Left;
		}
	}

	internal RectTransform.Edge EndEdge
	{
		get
		{
			return RectTransform.Edge.Left;
		}
	}

	internal RectTransform.Edge AnchorEdge
	{
		get
		{
			return RectTransform.Edge.Left;
		}
	}

	internal int FirstIndex
	{
		get
		{
			return 0;
		}
	}

	internal int LastIndex
	{
		get
		{
			return 0;
		}
	}

	/// <summary>
	/// Only this class can change the offset; outside code reads it but must go through its methods
	/// to move it.
	/// </summary>
	internal double CurrentOffset { get; private set; }

	internal Vector2 PivotOffset
	{
		get
		{
			return Vector2.zero;
		}
	}

	internal bool IsReady
	{
		get
		{
			return false;
		}
	}

	internal double TargetPosition
	{
		get
		{
			return 0.0;
		}
	}

	internal double ScrollDelta
	{
		get
		{
			return 0.0;
		}
	}

	internal double ScrollLimit
	{
		get
		{
			return 0.0;
		}
	}

	/// <summary>
	/// Factory that forwards both arguments unchanged to the constructor; no validation happens
	/// here.
	/// </summary>
	internal static LayoutMetrics<TItemViewsHolder> Create(BaseParams parameters, ItemsChangeInfo changeInfo)
	{
		return new LayoutMetrics<TItemViewsHolder>(parameters, changeInfo);
	}

	internal void Reset()
	{
	}

	public Vector2 GetPointerPosition(PointerEventData eventData)
	{
		return Vector2.zero;
	}

	public double ProjectOntoAxis(Vector2 vector)
	{
		return 0.0;
	}

	internal double ComputeContentLength()
	{
		return 0.0;
	}

	internal void RebindHolders(List<TItemViewsHolder> holders, bool force)
	{
	}

	internal void ClearLayoutCache()
	{
	}

	/// <summary>
	/// Always returns zero as written, so any size derived from it, and any ratio divided by it,
	/// must handle a zero total.
	/// </summary>
	internal double CalculateTotalSize()
	{
		return 0.0;
	}

	internal void ApplyOffset(double delta, bool clamp)
	{
	}

	internal double GetItemSize(int index)
	{
		return 0.0;
	}

	internal double GetItemOffset(int index)
	{
		return 0.0;
	}

	internal double GetItemPadding(int index)
	{
		return 0.0;
	}

	internal double GetItemSpacing(int index)
	{
		return 0.0;
	}

	internal double GetHolderSize(TItemViewsHolder holder)
	{
		return 0.0;
	}

	internal double GetHolderOffset(TItemViewsHolder holder)
	{
		return 0.0;
	}

	/// <summary>
	/// Returns zero for every input as written, rather than the given position limited to a range.
	/// </summary>
	internal double ClampToBounds(double position)
	{
		return 0.0;
	}

	internal double GetRemainingSpace()
	{
		return 0.0;
	}

	/// <summary>
	/// Overload of the parameterless version that takes an explicit position instead of the current
	/// one.
	/// </summary>
	internal double GetRemainingSpace(double position)
	{
		return 0.0;
	}

	/// <summary>
	/// Edges come back as float through out parameters, while offsets elsewhere in this class are
	/// double.
	/// </summary>
	internal void GetHolderEdges(TItemViewsHolder holder, out float start, out float end)
	{
		start = 0f;
		end = 0f;
	}

	/// <summary>
	/// A null target means no snap point was resolved; velocity is passed by ref so the caller's
	/// value can be adjusted in place.
	/// </summary>
	internal void ResolveSnapTarget(bool forward, out double? target, ref double velocity, double minPosition, double maxPosition)
	{
		target = null;
	}

	internal void AttachToViewport(RectTransform viewport)
	{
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
