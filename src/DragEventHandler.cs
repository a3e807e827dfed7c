/*
 * Routes Unity pointer drag and scroll-wheel events either into the adapter's scroll core or on to
 * the matching handlers of the adapter's parent. OnBeginDrag claims a drag by setting dragStarted,
 * and the OnDrag and OnEndDrag calls that follow check that flag to either move and settle the
 * content or keep forwarding. OnInitializePotentialDrag clears all flags before each new gesture.
 */
using Com.TheFallenGames.OSA.Core;
using UnityEngine;
using UnityEngine.EventSystems;

internal class DragEventHandler<TParams, TItemViewsHolder> : IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler where TParams : BaseParams where TItemViewsHolder : BaseItemViewsHolder
{
	internal DragEventHandler(OSA<TParams, TItemViewsHolder> adapter)
	{
		this.adapter = adapter;
		layoutMetrics = adapter.Layout;
		// Each cast yields null when the parent lacks that interface, and the ?. calls then
		// forward nothing.
		IEventSystemHandler parent = adapter.Parameters.Parent;
		initializePotentialDragHandler = parent as IInitializePotentialDragHandler;
		beginDragHandler = parent as IBeginDragHandler;
		dragHandler = parent as IDragHandler;
		endDragHandler = parent as IEndDragHandler;
		scrollHandler = parent as IScrollHandler;
	}

	public bool CanDrag
	{
		get
		{
			return adapter.State.IsEnabled && layoutMetrics.IsReady;
		}
	}

	public bool CanScroll
	{
		get
		{
			return CanDrag && !dragInProgress;
		}
	}

	public bool IsPointerOverContent
	{
		get
		{
			return dragInProgress || scrollInProgress;
		}
	}

	public void ResetDragState()
	{
		dragStarted = dragInProgress = scrollInProgress = false;
	}

	public void OnInitializePotentialDrag(PointerEventData eventData)
	{
		ResetDragState();
		initializePotentialDragHandler?.OnInitializePotentialDrag(eventData);
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		// When the adapter is disabled or the pointer lies outside the viewport, dragStarted stays
		// false, so the whole gesture goes to the parent.
		if (!CanDrag || IsPointerBlocked(layoutMetrics.GetPointerPosition(eventData)))
			beginDragHandler?.OnBeginDrag(eventData);
		else
			dragStarted = dragInProgress = true;
	}

	public void OnDrag(PointerEventData eventData)
	{
		if (!dragStarted)
			dragHandler?.OnDrag(eventData);
		else
			adapter.Core.ApplyScrollDelta(-layoutMetrics.ProjectOntoAxis(eventData.delta));
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		if (!dragStarted)
		{
			endDragHandler?.OnEndDrag(eventData);
			return;
		}
		ResetDragState();
		adapter.Core.Settle();
	}

	public void OnScroll(PointerEventData eventData)
	{
		if (!CanScroll || IsPointerBlocked(layoutMetrics.GetPointerPosition(eventData)))
		{
			scrollHandler?.OnScroll(eventData);
			return;
		}
		// The flag is set only around the synchronous apply-and-settle, so IsPointerOverContent
		// reports true just while it runs.
		scrollInProgress = true;
		adapter.Core.ApplyScrollDelta(layoutMetrics.ProjectOntoAxis(eventData.scrollDelta));
		adapter.Core.Settle();
		scrollInProgress = false;
	}

	private bool IsPointerBlocked(Vector2 position)
	{
		// For a vertical layout with ViewportLength 400, the pivot-shifted y is negated. A pointer
		// at y 100 gives -(100 - 400) = 300, which is inside. A pointer at y 500 gives -100, which
		// is blocked.
		double distance = layoutMetrics.ProjectOntoAxis(position);
		return distance < 0.0 || distance > layoutMetrics.ViewportLength;
	}

	private OSA<TParams, TItemViewsHolder> adapter;

	private LayoutMetrics<TItemViewsHolder> layoutMetrics;

	private IInitializePotentialDragHandler initializePotentialDragHandler;

	private IBeginDragHandler beginDragHandler;

	private IDragHandler dragHandler;

	private IEndDragHandler endDragHandler;

	private IScrollHandler scrollHandler;

	private bool dragStarted;

	private bool dragInProgress;

	private bool scrollInProgress;
}
