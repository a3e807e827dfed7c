using Com.TheFallenGames.OSA.Core;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Implements the EventSystems drag and scroll interfaces so it can receive pointer events
/// directly.
/// </summary>
internal class DragEventHandler<TParams, TItemViewsHolder> : IInitializePotentialDragHandler, IEventSystemHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler where TParams : BaseParams where TItemViewsHolder : BaseItemViewsHolder
{
	public bool CanDrag
	{
		get
		{
			return false;
		}
	}

	public bool CanScroll
	{
		get
		{
			return false;
		}
	}

	public bool IsPointerOverContent
	{
		get
		{
			return false;
		}
	}

	public void ResetDragState()
	{
	}

	public void OnInitializePotentialDrag(PointerEventData eventData)
	{
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
	}

	public void OnDrag(PointerEventData eventData)
	{
	}

	public void OnEndDrag(PointerEventData eventData)
	{
	}

	public void OnScroll(PointerEventData eventData)
	{
	}

	private bool IsPointerBlocked(Vector2 position)
	{
		return false;
	}

	private OSA<TParams, TItemViewsHolder> adapter;

	private LayoutMetrics<TItemViewsHolder> layoutMetrics;

	/// <summary>
	/// Separate handler references, one per event interface, so each event can be passed on to its
	/// own receiver.
	/// </summary>
	private IInitializePotentialDragHandler initializePotentialDragHandler;

	private IBeginDragHandler beginDragHandler;

	private IDragHandler dragHandler;

	private IEndDragHandler endDragHandler;

	private IScrollHandler scrollHandler;

	/// <summary>
	/// Three flags so a drag that has started, a drag still under way and a wheel scroll can be
	/// told apart.
	/// </summary>
	private bool dragStarted;

	private bool dragInProgress;

	private bool scrollInProgress;
}
