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
			Clipboard.SetText("text A");
			second.OnDown();
			Assert.IsFalse(Clipboard.ContainsText());
			Clipboard.SetText("text B");

			first.OnDown();
			Assert.AreEqual("text A", Clipboard.GetText());
			second.OnDown();
			Assert.AreEqual("text B", Clipboard.GetText());
		}
	}
}
