// A plain stand-in for the few Unity engine types the project calls; Unity does not run here.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;
		public static readonly Vector2 zero;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
		public float width;
		public float height;
	}

	public class RectTransform
	{
		public enum Edge { Left, Right, Top, Bottom }

		public Rect rect;

		public float inset;

		/// <summary>
		/// Unity moves the anchors and position; here only the inset field and rect's size change.
		/// </summary>
		public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
		{
			this.inset = inset;
			if (edge == Edge.Left || edge == Edge.Right)
				rect.width = size;
			else
				rect.height = size;
		}
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler { }

	public interface IInitializePotentialDragHandler : IEventSystemHandler { void OnInitializePotentialDrag(PointerEventData eventData); }

	public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }

	public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }

	public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

	public interface IScrollHandler : IEventSystemHandler { void OnScroll(PointerEventData eventData); }

	/// <summary>
	/// Unity's constructor needs an EventSystem; this one takes none.
	/// </summary>
	public class PointerEventData
	{
		public Vector2 position;
		public Vector2 delta;
		public Vector2 scrollDelta;
	}
}
