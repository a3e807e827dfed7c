/*
 * Ties a list's layout, scroll core, scroll state and pointer handling together for a subclass
 * that makes and fills item holders. The constructor stores the parameters, makes the scroll state
 * once, and calls ResetItems(0), so a layout, handler and core exist before any event arrives.
 * Each ResetItems builds a new layout for the count, attaches it to the parameters' viewport, and
 * replaces the input handler and core, while the state object is kept. Queries and settings go to
 * the state and pointer events go to the handler.
 */
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace Com.TheFallenGames.OSA.Core
{
	/// <summary>
	/// The adapter; the host hands it the pointer events, which it passes to its drag handler.
	/// </summary>
	public abstract class OSA<TParams, TItemViewsHolder> : IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler where TParams : BaseParams where TItemViewsHolder : BaseItemViewsHolder
	{
		protected OSA(TParams parameters)
		{
			Parameters = parameters;
			State = new ScrollLayoutState<TParams, TItemViewsHolder>(this);
			ResetItems(0);
		}

		public TParams Parameters { get; private set; }

		/// <summary>
		/// Holders in display order; with looping, the tests expect the indexes to wrap, as in 3,
		/// 4, 0, 1.
		/// </summary>
		public readonly List<TItemViewsHolder> VisibleItems = new List<TItemViewsHolder>();

		internal LayoutMetrics<TItemViewsHolder> Layout;

		internal ScrollCoreBase<TParams, TItemViewsHolder> Core;

		internal ScrollLayoutState<TParams, TItemViewsHolder> State;

		internal DragEventHandler<TParams, TItemViewsHolder> Input;

		public void ResetItems(int count)
		{
			ItemsChangeInfo changeInfo = new ItemsChangeInfo(count);
			Layout = LayoutMetrics<TItemViewsHolder>.Create(Parameters, changeInfo);
			Layout.AttachToViewport(Parameters.Viewport);
			Input = new DragEventHandler<TParams, TItemViewsHolder>(this);
			Core = new ScrollCoreBase<TParams, TItemViewsHolder>(this, changeInfo);
		}

		public double GetNormalizedPosition()
		{
			return State.GetNormalizedPosition();
		}

		public double GetScrollVelocity()
		{
			return State.GetScrollVelocity();
		}

		public void SetInteractable(bool value)
		{
			State.SetInteractable(value);
		}

		public void SetSnapping(bool value)
		{
			State.SetSnapping(value);
		}

		public void OnInitializePotentialDrag(PointerEventData eventData)
		{
			Input.OnInitializePotentialDrag(eventData);
		}

		public void OnBeginDrag(PointerEventData eventData)
		{
			Input.OnBeginDrag(eventData);
		}

		public void OnDrag(PointerEventData eventData)
		{
			Input.OnDrag(eventData);
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			Input.OnEndDrag(eventData);
		}

		public void OnScroll(PointerEventData eventData)
		{
			Input.OnScroll(eventData);
		}

		protected internal abstract TItemViewsHolder CreateViewsHolder(int itemIndex);

		protected internal abstract void UpdateViewsHolder(TItemViewsHolder holder);
	}
}
