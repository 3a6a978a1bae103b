/// <summary>
/// Blurriness values skip 3: Low is 1, High 2, VeryHigh 4.
/// </summary>
public enum DofBlurriness
{
	Low = 1,
	High,
	VeryHigh = 4
}
