/*
 * Drives a test subclass of the adapter through the pointer events in host order and checks, from
 * each holder's ItemIndex and inset and from the layout's offset, where items land. The expected
 * values assume items are 100 long by default, so the 250-high viewport shows items 0 to 2 and the
 * maximum offset is 5000 − 250 = 4750.
 */
using System.Collections.Generic;
using System.Linq;
using Com.TheFallenGames.OSA.Core;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class TestList : OSA<BaseParams, BaseItemViewsHolder>
{
	/// <summary>
	/// When set, UpdateViewsHolder copies Sizes[ItemIndex] into the holder's height, so it needs an
	/// entry for every index the list shows.
	/// </summary>
	public float[] Sizes;
	/// <summary>
	/// Every index passed to UpdateViewsHolder, in call order, repeats included.
	/// </summary>
	public List<int> Updated = new List<int>();

	public TestList(BaseParams parameters) : base(parameters) { }

	protected internal override BaseItemViewsHolder CreateViewsHolder(int itemIndex)
	{
		return new BaseItemViewsHolder();
	}

	protected internal override void UpdateViewsHolder(BaseItemViewsHolder holder)
	{
		Updated.Add(holder.ItemIndex);
		if (Sizes != null)
			holder.root.rect.height = Sizes[holder.ItemIndex];
	}
}

public class Receiver : IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler
{
	public List<string> Events = new List<string>();
	public void OnInitializePotentialDrag(PointerEventData eventData) { Events.Add("init"); }
	public void OnBeginDrag(PointerEventData eventData) { Events.Add("begin"); }
	public void OnDrag(PointerEventData eventData) { Events.Add("drag"); }
	public void OnEndDrag(PointerEventData eventData) { Events.Add("end"); }
	public void OnScroll(PointerEventData eventData) { Events.Add("scroll"); }
}

// One class, so the tests that change ScrollLayoutDefaults never run beside another.
public class ListTests
{
	static TestList Make(int count, BaseParams parameters = null)
	{
		parameters = parameters ?? new BaseParams();
		// Always replaces any given Viewport with 450 by 250, so a horizontal list shows five
		// items and a vertical one three.
		parameters.Viewport = new RectTransform { rect = new Rect { width = 450, height = 250 } };
		TestList list = new TestList(parameters);
		list.ResetItems(count);
		return list;
	}

	static string Shown(TestList list)
	{
		return string.Join(" ", list.VisibleItems.Select(h => h.ItemIndex + "@" + h.root.inset));
	}

	/// <summary>
	/// pointerY goes only on the begin event, and passing end as false leaves the drag open so a
	/// test can inspect the list mid-drag.
	/// </summary>
	static void Drag(TestList list, float y, float x = 0, float pointerY = 0, bool end = true)
	{
		list.OnInitializePotentialDrag(new PointerEventData());
		list.OnBeginDrag(new PointerEventData { position = new Vector2(0, pointerY) });
		list.OnDrag(new PointerEventData { delta = new Vector2(x, y) });
		if (end)
			list.OnEndDrag(new PointerEventData());
	}

	[Fact]
	public void ShowsTheItemsInTheViewportAlongEitherAxis()
	{
		TestList list = Make(50);
		Assert.Equal("0@0 1@100 2@200", Shown(list));
		Assert.Equal(100, list.VisibleItems[0].root.rect.height);
		TestList horizontal = Make(50, new BaseParams { IsHorizontal = true });
		Assert.Equal("0@0 1@100 2@200 3@300 4@400", Shown(horizontal));
		Assert.Equal(100, horizontal.VisibleItems[0].root.rect.width);
		Assert.Empty(Make(0).VisibleItems);
	}

	[Fact]
	public void PaddingAndSpacingPlaceTheItems()
	{
		ScrollLayoutDefaults.PaddingStart = 10;
		ScrollLayoutDefaults.DefaultSpacing = 5;
		ScrollLayoutDefaults.PaddingEnd = 10;
		try
		{
			TestList list = Make(50);
			// Traced: item 0 starts after the padding at 10, item 1 at 10 + 100 + 5 = 115, and the
			// length is 10 + 50×100 + 49×5 + 10 = 5265.
			Assert.Equal("0@10 1@115 2@220", Shown(list));
			Assert.Equal(5265, list.Layout.ContentLength);
		}
		finally
		{
			ScrollLayoutDefaults.PaddingStart = ScrollLayoutDefaults.DefaultSpacing = ScrollLayoutDefaults.PaddingEnd = 0;
		}
	}

	[Fact]
	public void DragAndWheelScrollTheContentAndStopAtBothEnds()
	{
		TestList list = Make(50);
		Drag(list, 130);
		Assert.Equal("1@-30 2@70 3@170", Shown(list));
		// The first three updates come from ResetItems; the drag updates all three visible holders
		// again, not just the newly shown item 3.
		Assert.Equal(new[] { 0, 1, 2, 1, 2, 3 }, list.Updated);
		list.OnScroll(new PointerEventData { scrollDelta = new Vector2(0, -1000) });
		Assert.Equal(1130, list.Layout.CurrentOffset);
		Drag(list, 9000);
		Assert.Equal(4750, list.Layout.CurrentOffset);
		Drag(list, -9000);
		Assert.Equal(0, list.Layout.CurrentOffset);
		TestList horizontal = Make(50, new BaseParams { IsHorizontal = true });
		// On the horizontal axis a negative x delta moves the offset forward, the opposite sign
		// from a vertical drag.
		Drag(horizontal, 0, -130);
		Assert.Equal(130, horizontal.Layout.CurrentOffset);
	}

	[Fact]
	public void ReportsNormalizedPositionAndVelocity()
	{
		TestList list = Make(50);
		Drag(list, 130);
		Assert.Equal(130.0 / 4750, list.GetNormalizedPosition());
		Assert.Equal(130, list.GetScrollVelocity());
		Assert.Equal(0, Make(0).GetNormalizedPosition());
	}

	[Fact]
	public void HandsEventsOnToTheParent()
	{
		Receiver parent = new Receiver();
		TestList list = Make(50, new BaseParams { Parent = parent });
		list.SetInteractable(false);
		Drag(list, 130);
		list.OnScroll(new PointerEventData());
		Assert.Equal(new[] { "init", "begin", "drag", "end", "scroll" }, parent.Events);
		list.SetInteractable(true);
		// The begin-drag and wheel pointers sit at y 300, past the 250-high viewport; these five
		// events are expected to reach the parent too, and the content not to move.
		Drag(list, 130, 0, 300);
		list.OnScroll(new PointerEventData { position = new Vector2(0, 300), scrollDelta = new Vector2(0, -1000) });
		Assert.Equal(10, parent.Events.Count);
		Assert.Equal(0, list.Layout.CurrentOffset);
	}

	[Fact]
	public void SettlesInsideTheBoundsAndOnAnItemOnRelease()
	{
		ScrollLayoutDefaults.AllowOverscroll = true;
		try
		{
			TestList list = Make(10);
			Drag(list, -80, 0, 0, false);
			Assert.Equal("0@80 1@180", Shown(list));
			list.OnEndDrag(new PointerEventData());
			Assert.Equal("0@0 1@100 2@200", Shown(list));
		}
		finally
		{
			ScrollLayoutDefaults.AllowOverscroll = false;
		}
		TestList snapping = Make(50);
		snapping.SetSnapping(true);
		Drag(snapping, 130);
		Assert.Equal("2@0 3@100 4@200", Shown(snapping));
	}

	[Fact]
	public void LoopingWrapsPastEitherEnd()
	{
		TestList list = Make(5, new BaseParams { Loop = true });
		Drag(list, -130);
		// Five items loop over 500, so offset −130 acts as 370 and item 3, starting at 300, sits
		// at −70.
		Assert.Equal("3@-70 4@30 0@130 1@230", Shown(list));
		Drag(list, 200);
		Assert.Equal("0@-70 1@30 2@130 3@230", Shown(list));
	}

	[Fact]
	public void ItemsTakeTheirHoldersSizeWithinTheRange()
	{
		TestList list = Make(0, new BaseParams { MinItemSize = 20, MaxItemSize = 200 });
		list.Sizes = new float[] { 50, 500, 5, 100 };
		// Sizes is set before ResetItems so that UpdateViewsHolder writes the heights during the
		// reset that places the items.
		list.ResetItems(4);
		Assert.Equal(new float[] { 50, 200, 20 }, list.VisibleItems.Select(h => h.root.rect.height));
		// Heights 50, 500 and 5 are clamped to 50, 200 and 20, putting item 2 at 50 + 200 = 250
		// and item 3 at 270, past the viewport.
		Assert.Equal("0@0 1@50 2@250", Shown(list));
	}

	[Fact]
	public void SnapTargetGoesForwardOrBackAndNeedsItems()
	{
		TestList list = Make(50);
		list.Layout.ApplyOffset(130, true);
		double velocity = 130;
		double? target;
		// At offset 130 the forward target is the next item start, 200, with velocity set to 0;
		// backward gives 100, and a bound of 150 clamps 200 to 150.
		list.Layout.ResolveSnapTarget(true, out target, ref velocity, 0, 4750);
		Assert.Equal((200.0, 0.0), (target.Value, velocity));
		list.Layout.ResolveSnapTarget(false, out target, ref velocity, 0, 4750);
		Assert.Equal(100, target);
		list.Layout.ResolveSnapTarget(true, out target, ref velocity, 0, 150);
		Assert.Equal(150, target);
		Make(0).Layout.ResolveSnapTarget(true, out target, ref velocity, 0, 4750);
		Assert.Null(target);
	}

	[Fact]
	public void ComputesByteDiffs()
	{
		Assert.Null(BytesDiffUtility.ComputeBytesDiff(new byte[] { 1, 2 }, new byte[] { 1, 2 }));
		// Each differing index is listed as hex old -> new, with -- for a byte the first array
		// lacks; equal arrays give null.
		Assert.Equal("1: 02 -> FF\n2: -- -> 04", BytesDiffUtility.ComputeBytesDiff(new byte[] { 1, 2 }, new byte[] { 1, 255, 4 }));
	}
}
