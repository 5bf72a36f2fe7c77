/// <summary>
/// Action that consumes the key while the clutch is held but injects nothing.
/// </summary>
class NoOp : IAction
{
	public void OnDown() {}

	public void OnUp() {}

	public string Description { get { return "Do nothing"; } }
}
