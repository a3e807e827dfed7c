/// <summary>
/// Three levels for whether removal is allowed: never, only when the outside amount shrinks, or
/// always.
/// </summary>
internal enum ShrinkRemovalPolicy
{
	DO_NOT_ALLOW,
	ALLOW_IF_OUTSIDE_AMOUNT_SHRINKS,
	ALLOW
}
