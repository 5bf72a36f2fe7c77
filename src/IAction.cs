/// <summary>
/// What a key fires while the clutch is held: pressed with the key and released with it.
/// </summary>
interface IAction
{
	void OnDown();

	void OnUp();

	string Description { get; }
}
