using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using NUnit.Framework;

namespace StickShift.Test
{
	/// <summary>
	/// Records how many times the engine pressed and released the mapped action, so tests can
	/// assert that a stroke reached it exactly once or not at all.
	/// </summary>
	public class CountingAction : IAction
	{
	    public int Ups, Downs;
        public void OnDown() { Downs++; }
	    public void OnUp() { Ups++; }
	    public string Description { get { return "counter"; } }
	}

	public class MuteAction : IAction
	{
	    public void OnDown() { }
	    public void OnUp() { }
	    public string Description { get { return "no-op"; } }
	}

	/// <summary>
	/// Counts double-tap callbacks. Every test asserts zero before any key event, so later counts
	/// start from a known baseline.
	/// </summary>
	public class CountingDoubleTap : IDoubleTapHandler
	{
        public int Count;
        public void HandleDoubleTap() { Count++; }
	}

	public class MuteDoubleTap : IDoubleTapHandler
	{
        public void HandleDoubleTap() { }
	}

	[TestFixture]
	public class DoubleTapTests
	{
        /// <summary>
        /// Writes a blank line, the test name and a dash underline of equal length, separating each
        /// test's entries in the log.
        /// </summary>
        [SetUp]
        public void LogTestName()
        {
            Logger.Debug("");
            Logger.Debug(TestContext.CurrentContext.Test.Name);
            Logger.Debug(new string('-', TestContext.CurrentContext.Test.Name.Length));
        }

	    [Test]
	    public void DoubleTap()
	    {
            Dictionary<Keys, IAction> cursorMap = new Dictionary<Keys, IAction>();
            cursorMap[Keys.T] = new CountingAction();
            CountingDoubleTap doubleTap = new CountingDoubleTap();
            // CapsLock is the clutch here. Two press-release pairs on it must fire the handler
            // exactly once.
            Engine engine = new Engine(cursorMap, 100, doubleTap);
            
            Assert.AreEqual(0, doubleTap.Count);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            Assert.AreEqual(1, doubleTap.Count);
	    }

	    [Test]
	    public void DoubleTapThenSingleTapIsNotSecondDoubleTap()
	    {
            Dictionary<Keys, IAction> cursorMap = new Dictionary<Keys, IAction>();
            cursorMap[Keys.T] = new CountingAction();
            CountingDoubleTap doubleTap = new CountingDoubleTap();
            Engine engine = new Engine(cursorMap, 100, doubleTap);
            
            Assert.AreEqual(0, doubleTap.Count);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            Assert.AreEqual(1, doubleTap.Count);

            // A third tap must not pair with the second; detection starts over after it fires.
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            Assert.AreEqual(1, doubleTap.Count);
	    }

	    [Test]
	    public void DoubleTapThenClutchIsNotSecondDoubleTap()
	    {
            CountingAction countingAction = new CountingAction();
            Dictionary<Keys, IAction> cursorMap = new Dictionary<Keys, IAction>();
            cursorMap[Keys.T] = countingAction;
            CountingDoubleTap doubleTap = new CountingDoubleTap();
            Engine engine = new Engine(cursorMap, 100, doubleTap);
            
            Assert.AreEqual(0, doubleTap.Count);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            Assert.AreEqual(1, doubleTap.Count);

            // Holding CapsLock while striking T is clutch use: the action gets one down and one
            // up, and no double tap fires.
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyDown(Keys.T);
            engine.HandleKeyUp(Keys.T);
            engine.HandleKeyUp(Keys.CapsLock);
            Assert.AreEqual(1, doubleTap.Count);
            Assert.AreEqual(1, countingAction.Downs);
            Assert.AreEqual(1, countingAction.Ups);
	    }

	    [Test]
	    public void ClutchStrokeReleaseSingleTapIsNotDoubleTap()
	    {
            Dictionary<Keys, IAction> cursorMap = new Dictionary<Keys, IAction>();
            cursorMap[Keys.T] = new MuteAction();
            CountingDoubleTap doubleTap = new CountingDoubleTap();
            Engine engine = new Engine(cursorMap, 100, doubleTap);
            
            Assert.AreEqual(0, doubleTap.Count);
            // A clutch use is not the first half of a double tap, so the single tap that follows
            // counts alone.
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyDown(Keys.T);
            engine.HandleKeyUp(Keys.T);
            engine.HandleKeyUp(Keys.CapsLock);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            Assert.AreEqual(0, doubleTap.Count);
	    }

	    [Test]
	    public void TwoSingleTaps()
	    {
            Dictionary<Keys, IAction> cursorMap = new Dictionary<Keys, IAction>();
            cursorMap[Keys.T] = new CountingAction();
            CountingDoubleTap doubleTap = new CountingDoubleTap();
            Engine engine = new Engine(cursorMap, 100, doubleTap);
            
            Assert.AreEqual(0, doubleTap.Count);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            // 200 ms exceeds the 100 passed to Engine, so the first tap has expired before the
            // second begins.
            Thread.Sleep(200);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            Assert.AreEqual(0, doubleTap.Count);
	    }

	    [Test]
	    public void IntermediateKeyKillsDoubleTap()
	    {
            CountingAction countingAction = new CountingAction();
            Dictionary<Keys, IAction> cursorMap = new Dictionary<Keys, IAction>();
            cursorMap[Keys.T] = countingAction;
            CountingDoubleTap doubleTap = new CountingDoubleTap();
            Engine engine = new Engine(cursorMap, 100, doubleTap);
            
            Assert.AreEqual(0, doubleTap.Count);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            // T without CapsLock held reaches no action and breaks the tap sequence, so the later
            // tap stands alone.
            engine.HandleKeyDown(Keys.T);
            engine.HandleKeyUp(Keys.T);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            Assert.AreEqual(0, doubleTap.Count);
            Assert.AreEqual(0, countingAction.Downs);
            Assert.AreEqual(0, countingAction.Ups);
	    }

	    [Test]
	    public void ResetAfterFirstDown()
	    {
            Dictionary<Keys, IAction> cursorMap = new Dictionary<Keys, IAction>();
            cursorMap[Keys.T] = new MuteAction();
            CountingDoubleTap doubleTap = new CountingDoubleTap();
            Engine engine = new Engine(cursorMap, 100, doubleTap);
            
            Assert.AreEqual(0, doubleTap.Count);
            engine.HandleKeyDown(Keys.CapsLock);
            // Reset between the first press and release must not lose the tap; the double tap
            // still fires once.
            engine.Reset();
            engine.HandleKeyUp(Keys.CapsLock);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            Assert.AreEqual(1, doubleTap.Count);
	    }

	    [Test]
	    public void ResetAfterFirstUp()
	    {
            Dictionary<Keys, IAction> cursorMap = new Dictionary<Keys, IAction>();
            cursorMap[Keys.T] = new MuteAction();
            CountingDoubleTap doubleTap = new CountingDoubleTap();
            Engine engine = new Engine(cursorMap, 100, doubleTap);
            
            Assert.AreEqual(0, doubleTap.Count);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            // Reset after the first release keeps that tap pending for the next one.
            engine.Reset();
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            Assert.AreEqual(1, doubleTap.Count);
	    }

	    [Test]
	    public void ResetAfterSecondDown()
	    {
            Dictionary<Keys, IAction> cursorMap = new Dictionary<Keys, IAction>();
            cursorMap[Keys.T] = new MuteAction();
            CountingDoubleTap doubleTap = new CountingDoubleTap();
            Engine engine = new Engine(cursorMap, 100, doubleTap);
            
            Assert.AreEqual(0, doubleTap.Count);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            engine.HandleKeyDown(Keys.CapsLock);
            // Reset between the second press and release still lets the release complete the
            // double tap.
            engine.Reset();
            engine.HandleKeyUp(Keys.CapsLock);
            Assert.AreEqual(1, doubleTap.Count);
	    }

	    [Test]
	    public void ResetAfterSecondUp()
	    {
            Dictionary<Keys, IAction> cursorMap = new Dictionary<Keys, IAction>();
            cursorMap[Keys.T] = new MuteAction();
            CountingDoubleTap doubleTap = new CountingDoubleTap();
            Engine engine = new Engine(cursorMap, 100, doubleTap);
            
            Assert.AreEqual(0, doubleTap.Count);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            engine.HandleKeyDown(Keys.CapsLock);
            engine.HandleKeyUp(Keys.CapsLock);
            // Reset after detection must neither undo nor repeat the callback.
            engine.Reset();
            Assert.AreEqual(1, doubleTap.Count);
	    }
	}
}
