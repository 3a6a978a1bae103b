/// <summary>
/// Member order sets the stored integer values, so new modes go last.
/// </summary>
public enum AAMode
{
	FXAA2,
	FXAA3Console,
	FXAA1PresetA,
	FXAA1PresetB,
	NFAA,
	SSAA,
	DLAA
}
