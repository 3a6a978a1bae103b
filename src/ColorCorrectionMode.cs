/// <summary>
/// Two color correction choices: Simple is 0, Advanced is 1.
/// </summary>
public enum ColorCorrectionMode
{
	Simple,
	Advanced
}
