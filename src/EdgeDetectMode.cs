/// <summary>
/// Five edge detection choices, valued 0 through 4 in order.
/// </summary>
public enum EdgeDetectMode
{
	TriangleDepthNormals,
	RobertsCrossDepthNormals,
	SobelDepth,
	SobelDepthThin,
	TriangleLuminance
}
