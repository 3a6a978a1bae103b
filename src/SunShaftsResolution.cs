/// <summary>
/// Three sun shaft resolutions: Low 0, Normal 1, High 2.
/// </summary>
public enum SunShaftsResolution
{
	Low,
	Normal,
	High
}
