// Plays the host's part: a viewport, a list over it, and the pointer events Unity would send.
using System;
using Com.TheFallenGames.OSA.Core;
using UnityEngine;
using UnityEngine.EventSystems;

RectTransform viewport = new RectTransform { rect = new Rect { width = 300, height = 250 } };
ExampleList list = new ExampleList(new BaseParams { Viewport = viewport });
list.ResetItems(args.Length > 0 ? int.Parse(args[0]) : 30);
Print("after ResetItems");
// Events go in the order Unity sends them: initialize, begin, drag, end.
list.OnInitializePotentialDrag(new PointerEventData());
list.OnBeginDrag(new PointerEventData());
// Positive y on a vertical list scrolls forward; the tests expect a drag of 130 to leave the
// offset at 130.
list.OnDrag(new PointerEventData { delta = new Vector2(0, 130) });
list.OnEndDrag(new PointerEventData());
Print("after a drag by (0, 130)");
// A negative wheel y also scrolls forward; the tests expect it to move the offset by 1000, from
// 130 to 1130.
list.OnScroll(new PointerEventData { scrollDelta = new Vector2(0, -1000) });
Print("after a wheel by (0, -1000)");

void Print(string step)
{
	Console.WriteLine(step + ": normalized position " + list.GetNormalizedPosition());
	foreach (BaseItemViewsHolder holder in list.VisibleItems)
		Console.WriteLine("  item " + holder.ItemIndex + " at " + holder.root.inset);
}

class ExampleList : OSA<BaseParams, BaseItemViewsHolder>
{
	public ExampleList(BaseParams parameters) : base(parameters) { }

	protected override BaseItemViewsHolder CreateViewsHolder(int itemIndex)
	{
		return new BaseItemViewsHolder();
	}

	protected override void UpdateViewsHolder(BaseItemViewsHolder holder)
	{
		Console.WriteLine("  shows item " + holder.ItemIndex);
	}
}
