using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// One clipboard slot; it saves every clipboard format when it is left and restores them when it is
/// selected again.
/// </summary>
class Buffer : IAction
{
	private readonly string id;
	private readonly BufferManager manager;

	private Dictionary<string,object> contents;

	public Buffer(BufferManager manager, string id)
	{
		this.manager = manager;
		this.id = id;
	}

	public void OnDown()
	{
		manager.Activate(this);
	}

	public void OnUp() {}

	public string Description { get { return "Select clipboard buffer " + id; } }

	public void OnActivate()
	{
		Logger.Debug("Activating Buffer " + id);
		// The clipboard is emptied first, so a buffer that was never filled comes up empty and
		// does not inherit the previous buffer's data.
		Clipboard.Clear();
		if (contents != null)
		{
			// Every format goes into one data object, since each SetData call replaces the whole
			// clipboard.
			DataObject data = new DataObject();
			foreach (KeyValuePair<string,object> pair in contents)
			{
				Logger.Debug(" " + pair.Key + " : " + pair.Value);
				data.SetData(pair.Key, pair.Value);
			}
			Clipboard.SetDataObject(data, true);
		}
		else
		{
			Logger.Debug(" clearing clipboard");
		}
	}

	public void OnDeactivate()
	{
		Logger.Debug("Deactivating Buffer " + id);
		// Replaces rather than merges, so this buffer holds only what was on the clipboard when it
		// was left.
		contents = new Dictionary<string, object>();
		IDataObject dataObject = Clipboard.GetDataObject();
		string[] formats = dataObject.GetFormats();
		foreach (var format in formats)
		{
			Logger.Debug(" " + format + " : " + dataObject.GetData(format));
			contents.Add(format, dataObject.GetData(format));
		}
	}
}

class BufferManager
{
	private Buffer active = null;

	public void Activate(Buffer buffer)
	{
		// Selecting the active buffer again does nothing, so its contents are neither saved nor
		// reloaded.
		if (buffer == active) return;
		if (active != null) active.OnDeactivate();
		active = buffer;
		if (active != null) active.OnActivate();
	}

	public Buffer newBuffer(string id)
	{
		return new Buffer(this, id);
	}
}
