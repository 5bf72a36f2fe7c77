using System.Windows.Forms;
using NUnit.Framework;

namespace StickShift.Test
{
	[TestFixture]
	public class BufferTests
	{
		[Test]
		public void EachBufferKeepsItsOwnClipboard()
		{
			BufferManager manager = new BufferManager();
			Buffer first = manager.newBuffer("1");
			Buffer second = manager.newBuffer("2");

			first.OnDown();
			DataObject rich = new DataObject();
			rich.SetData(DataFormats.Text, "text A");
			rich.SetData(DataFormats.Html, "<b>text A</b>");
			// Passing true keeps the data on the clipboard after this process exits.
			Clipboard.SetDataObject(rich, true);
			second.OnDown();
			// A buffer that never held anything leaves the clipboard without text when it becomes
			// active.
			Assert.IsFalse(Clipboard.ContainsText());
			Clipboard.SetText("text B");

			first.OnDown();
			Assert.AreEqual("text A", Clipboard.GetText());
			// The HTML format comes back as well as the text, so the whole data object is kept per
			// buffer.
			Assert.AreEqual("<b>text A</b>", Clipboard.GetData(DataFormats.Html));
			second.OnDown();
			Assert.AreEqual("text B", Clipboard.GetText());
		}
	}
}
