/// <summary>
/// Three bloom choices: Auto is 0, On 1, Off 2.
/// </summary>
public enum HDRBloomMode
{
	Auto,
	On,
	Off
}
