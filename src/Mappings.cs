/// <summary>
/// Consumes the key while the clutch is held, sending nothing.
/// </summary>
class Ignore : IAction
{
	public void OnDown() {}

	public void OnUp() {}

	public string Description { get { return "Ignored"; } }
}

/// <summary>
/// Sends the same key, so it acts as though there were no clutch.
/// </summary>
class PassThrough : Chord
{
	public PassThrough(string name, VirtualKeys vk) : base(name, vk) {}
}
class Stroke : Chord
{
	public Stroke(string description, VirtualKeys vk) : base(description, vk) {}
	public Stroke(VirtualKeys vk) : base("", vk) {}
}
