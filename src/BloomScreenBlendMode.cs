/// <summary>
/// Two bloom blending choices: Screen is 0 and Add is 1.
/// </summary>
public enum BloomScreenBlendMode
{
	Screen,
	Add
}
