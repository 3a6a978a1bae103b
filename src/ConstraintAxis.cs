/// <summary>
/// Names three axes, X through Z, valued 0, 1 and 2.
/// </summary>
public enum ConstraintAxis
{
	X,
	Y,
	Z
}
