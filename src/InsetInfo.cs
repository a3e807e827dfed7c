namespace Com.TheFallenGames.OSA.Core
{
	/// <summary>
	/// How much content lies before the viewport's start and after its end.
	/// </summary>
	public struct InsetInfo
	{
		public double Start;

		public double End;
	}
}
