using System.Linq;

/// <summary>
/// Short factory helpers that keep the bindings table readable.
/// </summary>
class kb
{
	public static IAction chord(params VirtualKeys[] vks)
		{ return new Chord("", vks); }

	/// <summary>
	/// This two-key overload gives an empty description, as used for the steps inside sequences.
	/// </summary>
	public static IAction chord(VirtualKeys vk1, VirtualKeys vk2)
		{ return new Chord("", vk1, vk2); }

	public static IAction chord(string description, params VirtualKeys[] vks)
		{ return new Chord(description, vks); }

	public static IAction stroke(string description, VirtualKeys vk)
		{ return new Stroke(description, vk); }

	public static IAction stroke(VirtualKeys vk)
		{ return new Stroke("", vk); }

	public static IAction seq(string description, params IAction[] actions)
		{ return new Sequence(description, actions); }

	/// <summary>
	/// Every key here becomes an individual down-and-up stroke, pressed in order.
	/// </summary>
	public static IAction seq(string description, params VirtualKeys[] vks)
		{ return new Sequence(description, vks.Select((vk) => new Stroke (vk)).ToArray ()); }

	public static IAction ignore()
		{ return new Ignore(); }

	public static IAction pass(string name, VirtualKeys vk)
		{ return new PassThrough (name, vk); }
}
