/*
 * Captures a scroll list's layout from OSA's BaseParams at construction, choosing pivot and edges
 * by orientation and copying item sizes. No member of the class changes these values later, so
 * spacing, padding and FirstIndex stay zero.
 */
using Com.TheFallenGames.OSA.Core;
using UnityEngine;

public class ScrollItemLayout
{
	public ScrollItemLayout(BaseParams parameters, int itemCount)
	{
		bool horizontal = parameters.IsHorizontal;
		// Horizontal lists pivot at left-middle (0, 0.5), vertical ones at top-centre (0.5, 1),
		// matching StartEdge below.
		Pivot = horizontal ? new Vector2(0f, 0.5f) : new Vector2(0.5f, 1f);
		Anchor = Pivot;
		StartEdge = horizontal ? RectTransform.Edge.Left : RectTransform.Edge.Top;
		EndEdge = horizontal ? RectTransform.Edge.Right : RectTransform.Edge.Bottom;
		ContentEdge = StartEdge;
		// Width and Height share one default, as do the min and max pairs, whatever the
		// orientation.
		Width = Height = parameters.DefaultItemSize;
		MinWidth = MinHeight = parameters.MinItemSize;
		MaxWidth = MaxHeight = parameters.MaxItemSize;
		ItemCount = itemCount;
	}

	public readonly Vector2 Pivot;

	public Vector2 Anchor { get; private set; }

	public double Width { get; private set; }

	public double Height { get; private set; }

	public double MinWidth { get; private set; }

	public double MaxWidth { get; private set; }

	public double MinHeight { get; private set; }

	public double MaxHeight { get; private set; }

	public double SpacingX { get; private set; }

	public double SpacingY { get; private set; }

	public double PaddingX { get; private set; }

	public double PaddingY { get; private set; }

	public RectTransform.Edge StartEdge { get; private set; }

	public RectTransform.Edge EndEdge { get; private set; }

	public RectTransform.Edge ContentEdge { get; private set; }

	public int ItemCount { get; private set; }

	public int FirstIndex { get; private set; }
}
