using System;
using System.Configuration;

/// <summary>
/// The licence the program runs under.
/// </summary>
internal interface ProductVersion
{
	string Version { get; }
	string Name { get; }
	bool Expired { get; }
	bool IsTrial { get; }
	bool IsFull { get; }
}

/// <summary>
/// Where the program runs; diagnostics are recorded only in Dev.
/// </summary>
enum Environment { Dev, Prod }

/// <summary>
/// Trial licence measured from the last write time of a marker file created on first check.
/// </summary>
internal class TrialVersion : ProductVersion
{
	private static readonly string TRIAL_FINGERPRINT_FILE = "resources.dll";
	private static readonly TimeSpan LifeSpan = new TimeSpan(30, 00, 00, 00);

	public string Version { get { return System.IO.File.ReadAllText("VERSION"); } }
	public string Name { get { return "Stick Shift Trial - " + Version; } }
	public bool Expired {
		get {
			if (!System.IO.File.Exists(TRIAL_FINGERPRINT_FILE)) {
				// The first check creates the marker and stamps it with the current time, which
				// starts the trial clock.
				System.IO.File.Copy("res/LICENSE", TRIAL_FINGERPRINT_FILE);
				System.IO.File.SetLastWriteTime(TRIAL_FINGERPRINT_FILE, DateTime.Now);
			}
			DateTime end   = DateTime.Now;
			DateTime start = System.IO.File.GetLastWriteTime(TRIAL_FINGERPRINT_FILE);
			TimeSpan span  = end - start;
			// Expires only once more than 30 days have passed; deleting the marker starts a new
			// trial.
			return span > LifeSpan;
		}
	}
	public bool IsTrial { get { return true; } }
	public bool IsFull { get { return false; } }
}

internal class FullVersion : ProductVersion
{
	public string Version { get { return System.IO.File.ReadAllText("VERSION"); } }
	public string Name { get { return "Stick Shift - " + Version; } }
	public bool Expired { get { return false; } }
	public bool IsTrial { get { return false; } }
	public bool IsFull { get { return true; } }
}

internal class Config
{
	/// <summary>
	/// Trial or full is fixed here at build time, as is the environment below.
	/// </summary>
	private static readonly ProductVersion product = new TrialVersion();
	private const Environment env = Environment.Prod;
	public static bool InDev {get{return env == Environment.Dev;}}
	public static bool InProd {get{return env == Environment.Prod;}}
	public static Environment Env {get{return env;}}
	public static ProductVersion Product {get{return product;}}
}

class StateSection : ConfigurationSection
{
	[ConfigurationProperty ("sticky")]
	public bool Sticky
	{
		// Convert.ToBoolean returns false when the property holds null.
		get {return Convert.ToBoolean(this ["sticky"]);}
		set {this ["sticky"] = value;}
	}
}
