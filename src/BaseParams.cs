using UnityEngine;
using UnityEngine.EventSystems;

namespace Com.TheFallenGames.OSA.Core
{
	public class BaseParams
	{
		public RectTransform Viewport;

		public bool IsHorizontal;

		public bool Loop;

		public double DefaultItemSize = 100;

		/// <summary>
		/// Items keep the default size while MaxItemSize is not above MinItemSize.
		/// </summary>
		public double MinItemSize;

		public double MaxItemSize;

		public bool Snapping;

		/// <summary>
		/// The enclosing receiver of the pointer events this list does not take.
		/// </summary>
		public IEventSystemHandler Parent;
	}
}
