/// <summary>
/// Bokeh targets start at 1, so BackgroundAndForeground equals 3.
/// </summary>
public enum BokehDestination
{
	Background = 1,
	Foreground,
	BackgroundAndForeground
}
