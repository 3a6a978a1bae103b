/// <summary>
/// Three lens flare styles: Ghosting 0, Anamorphic 1, Combined 2.
/// </summary>
public enum LensflareStyle34
{
	Ghosting,
	Anamorphic,
	Combined
}
