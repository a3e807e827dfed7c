/*
 * Pairs the item index a holder shows with the RectTransform placed for it.
 */
using UnityEngine;

namespace Com.TheFallenGames.OSA.Core
{
	public class BaseItemViewsHolder
	{
		public RectTransform root = new RectTransform();

		public int ItemIndex;
	}
}
