using System.Collections.Concurrent;
using System.Threading;

class Diagnostics
{
	private static Thread worker = new Thread(Run);

	/// <summary>
	/// Timings are passed to the worker thread so the key hook never waits on file I/O.
	/// </summary>
	private static BlockingCollection<long> mailbox = new BlockingCollection<long>(new ConcurrentQueue<long>());

	private static void Run()
	{
		Logger.Info("Diagnostics Worker is Running");
		while (true)
		{
			long item;
			// The one-second timeout lets the loop poll rather than block forever.
			if (mailbox.TryTake(out item, 1000))
			{
				System.IO.File.AppendAllText("processing.txt", item + "\n");
			}
		}
	}

	public static void Start()
	{
		// The log is cleared on every start, even when diagnostics stay disabled.
		if (System.IO.File.Exists("processing.txt")) System.IO.File.Delete("processing.txt");
		if (Config.InDev)
		{
			worker.IsBackground = true;
			worker.Start();
		}
	}

	public static void Record(long millis)
	{
		// Outside the dev environment timings are dropped, since no worker would drain the queue.
		if (Config.InDev) mailbox.Add(millis);
	}
}
