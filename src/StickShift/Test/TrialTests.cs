using System;
using System.IO;
using NUnit.Framework;

namespace StickShift.Test
{
	[TestFixture]
	public class TrialTests
	{
		[Test]
		public void TrialExpiresThirtyDaysAfterFirstCheck()
		{
			string previous = Directory.GetCurrentDirectory();
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(dir, "res"));
			File.WriteAllText(Path.Combine(dir, "res/LICENSE"), "trial");
			// TrialVersion uses paths relative to the working directory.
			Directory.SetCurrentDirectory(dir);
			try
			{
				TrialVersion trial = new TrialVersion();
				Assert.IsFalse(trial.Expired);
				// The first check creates this file. Its write time marks the trial start.
				Assert.IsTrue(File.Exists("resources.dll"));
				// 31 days back is past the 30-day window.
				File.SetLastWriteTime("resources.dll", DateTime.Now.AddDays(-31));
				Assert.IsTrue(trial.Expired);
			}
			finally
			{
				Directory.SetCurrentDirectory(previous);
				Directory.Delete(dir, true);
			}
		}
	}
}
