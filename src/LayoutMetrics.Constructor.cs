using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;

internal partial class LayoutMetrics<TItemViewsHolder> where TItemViewsHolder : BaseItemViewsHolder
{
	private LayoutMetrics(BaseParams parameters, ItemsChangeInfo changeInfo)
	{
		this.parameters = parameters;
		this.changeInfo = changeInfo;
		IsHorizontal = parameters.IsHorizontal;
		IsLooping = parameters.Loop;
		IsFixedSize = parameters.MaxItemSize <= parameters.MinItemSize;
		ItemSize = parameters.DefaultItemSize;
		ItemBounds = new ScrollItemLayout(parameters, changeInfo.ItemsCount);
	}

	// The layout cache: the measured size of each item.
	private readonly Dictionary<int, double> measuredSizes = new Dictionary<int, double>();

	/// <summary>
	/// The item covering a content position (wrapped first when looping), between 0 and count - 1.
	/// </summary>
	internal int GetIndexAt(double position)
	{
		if (IsLooping)
			position = ClampToBounds(position);
		int index = 0;
		double end = LeadingPadding;
		while (index < changeInfo.ItemsCount - 1 && (end += GetItemSpacing(index)) <= position)
			index++;
		return index;
	}
}
