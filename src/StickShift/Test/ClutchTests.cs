using System.Windows.Forms;
using NUnit.Framework;

namespace StickShift.Test
{
	[TestFixture]
	public class ClutchTests
	{
		[Test]
		public void CapsLockAndJSendDown()
		{
			Engine engine = new Engine(Bindings.Mappings, 100, new DisabledCapsLock());

			// True means the engine swallowed the key. CapsLock acts as the clutch.
			Assert.IsTrue(engine.HandleKeyDown(Keys.CapsLock));
			Assert.IsTrue(engine.HandleKeyDown(Keys.J));
			Assert.IsTrue(Keyboard.IsKeyPressed(VirtualKeys.Down));
			Assert.IsTrue(engine.HandleKeyUp(Keys.J));
			// Releasing J must also release the Down it sent, or Down would stay held.
			Assert.IsFalse(Keyboard.IsKeyPressed(VirtualKeys.Down));
			engine.HandleKeyUp(Keys.CapsLock);
		}

		[Test]
		public void UnmappedKeyIsSwallowedOnlyWhileClutched()
		{
			Engine engine = new Engine(Bindings.Mappings, 100, new DisabledCapsLock());

			// Without the clutch, keys pass through to other applications.
			Assert.IsFalse(engine.HandleKeyDown(Keys.J));
			Assert.IsFalse(engine.HandleKeyUp(Keys.J));
			engine.HandleKeyDown(Keys.CapsLock);
			// F5 has no mapping but is still swallowed while the clutch is held.
			Assert.IsTrue(engine.HandleKeyDown(Keys.F5));
			Assert.IsTrue(engine.HandleKeyUp(Keys.F5));
			engine.HandleKeyUp(Keys.CapsLock);
		}

		[Test]
		public void ReleasingCapsLockReleasesHeldModifier()
		{
			Engine engine = new Engine(Bindings.Mappings, 100, new DisabledCapsLock());

			engine.HandleKeyDown(Keys.CapsLock);
			engine.HandleKeyDown(Keys.D);
			Assert.IsTrue(Keyboard.IsKeyPressed(VirtualKeys.Shift));
			// Letting go of the clutch first must still release the Shift that D pressed.
			engine.HandleKeyUp(Keys.CapsLock);
			Assert.IsFalse(Keyboard.IsKeyPressed(VirtualKeys.Shift));
		}
	}
}
