using System.Linq;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Opens a window that lists every binding with what it does.
/// </summary>
class ShowCheatSheet : IAction
{
	/// <summary>
	/// The window gets a thread and message loop of its own, so the key hook returns at once.
	/// </summary>
	public void OnDown()
	{
		Thread thread = new Thread(() =>
		{
			Form sheet = new Form { Text = Config.Product.Name, Width = 420, Height = 760 };
			ListBox list = new ListBox { Dock = DockStyle.Fill };
			list.Items.AddRange(Bindings.Mappings.Select(pair => pair.Key + ": " + pair.Value.Description).ToArray());
			sheet.Controls.Add(list);
			Application.Run(sheet);
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
	}

	public void OnUp() {}

	public string Description { get { return "Show this cheat sheet"; } }
}
