/// <summary>
/// Four jump movement transfer choices, valued 0 through 3 in order.
/// </summary>
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked
}
