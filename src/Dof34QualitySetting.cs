/// <summary>
/// Two quality choices starting at 1, so BackgroundAndForeground equals 2.
/// </summary>
public enum Dof34QualitySetting
{
	OnlyBackground = 1,
	BackgroundAndForeground
}
