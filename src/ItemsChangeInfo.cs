/*
 * Carries the new item count from ResetItems to the layout and core.
 */
namespace Com.TheFallenGames.OSA.Core
{
	public class ItemsChangeInfo
	{
		public readonly int ItemsCount;

		public ItemsChangeInfo(int itemsCount)
		{
			ItemsCount = itemsCount;
		}
	}
}
