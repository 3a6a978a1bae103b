/// <summary>
/// Two tweak modes: Basic is 0 and Complex is 1.
/// </summary>
public enum TweakMode34
{
	Basic,
	Complex
}
